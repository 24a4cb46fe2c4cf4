using System;
using System.Windows.Forms;

namespace MusicSaver
{
    static class Program
    {
        /// <summary>
        /// Screen-saver arguments: "/p handle" shows the preview inside that window, "/c" (the
        /// settings) ends at once, since the paths and the playlist come from MusicFlacs, and
        /// anything else ("/s" or none) runs the saver full screen.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string arg = args.Length > 0 ? args[0].ToLower().Trim() : "";
            if (arg.StartsWith("/c"))
            {
                return;
            }
            if (arg.StartsWith("/p"))
            {
                Application.Run(new MusicSaver(new IntPtr(long.Parse(args[1]))));
                return;
            }
            Application.Run(new MusicSaver(Screen.PrimaryScreen.Bounds));
        }
    }
}
