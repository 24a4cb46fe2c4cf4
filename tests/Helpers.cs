/*
 * Shared base for the UI tests. Each test instance builds a throwaway folder tree under the temp
 * path, fills it with copies of a sample FLAC and points the app's settings at it through
 * XDG_CONFIG_HOME. Dispose closes every open form and deletes the tree. Tests drive the forms
 * without real clicks: they reach private handlers and control fields by reflection through call,
 * get, menu and tool. For modal dialogs, whenShown is armed before the call that opens them, so a
 * UI-thread timer can act on the dialog from inside its message loop. startIndexed fills Data,
 * runs the source-path dialog's Accept to build the index, and then creates the main window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MusicFlacs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MusicTests
{
    /// <summary>
    /// Each test gets its own settings folder (XDG_CONFIG_HOME) and a collection made of copies of
    /// data/title.flac: source "music" with CD1 (AlbumA: 2 titles, AlbumB: 1) and CD2 (AlbumC: 1
    /// and a text file), source "music2" with Best/AlbumD (1 title, and one in a folder too deep).
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// Reaches private as well as public instance members, so tests can call event handlers and
        /// read designer fields directly.
        /// </summary>
        protected const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Unique per instance. xUnit creates a new instance for each test, so no two tests share
        /// files or settings.
        /// </summary>
        protected readonly string root = Path.Combine(Path.GetTempPath(), "musictest" + Guid.NewGuid().ToString("N"));
        protected readonly string music;
        protected readonly string music2;
        protected readonly string playlistFolder;

        protected FormTest()
        {
            // Set before any form or Data call runs, so settings are read from and written under
            // root/config and vanish with root in Dispose.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            music = Path.Combine(root, "music");
            music2 = Path.Combine(root, "music2");
            playlistFolder = Path.Combine(root, "pl");
            Directory.CreateDirectory(playlistFolder);
            title(music, "CD1", "AlbumA", "01. Abba - Waterloo.flac");
            title(music, "CD1", "AlbumA", "02. Abba - Fernando.flac");
            title(music, "CD1", "AlbumB", "01. Queen - Innuendo.flac");
            title(music, "CD2", "AlbumC", "03. Beatles - Help.flac");
            // A non-FLAC file beside a title; the expected index in the indexing test has no entry
            // for it.
            File.WriteAllText(Path.Combine(music, "CD2", "AlbumC", "cover.txt"), "x");
            title(music2, "Best", "AlbumD", "01. Toto - Africa.flac");
            // A title one folder below album level; the indexing test expects it to be left out of
            // the index.
            title(music2, "Best", "AlbumD", "Deep", "09. Deep - Too.flac");
        }

        /// <summary>
        /// The first part is the source folder and the last is the file name. Missing folders are
        /// created. File.Copy throws if the target already exists, so each name may appear only
        /// once.
        /// </summary>
        private static void title(params string[] parts)
        {
            string file = Path.Combine(parts);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "title.flac"), file);
        }

        protected string entry(string source, string cd, string album, string name)
        {
            return Path.Combine(source, cd, album, name) + "@2";
        }

        /// <summary>
        /// Indexes both sources through the Source Path dialog's Accept, then starts the main window.
        /// </summary>
        protected formMusicFlacs startIndexed()
        {
            // Data is prepared by hand instead of through the dialog's controls. The Accept
            // handler is then invoked directly, without showing the dialog, so no modal loop is
            // needed.
            Data.Init();
            Data.listPath.Add(music);
            Data.listPath.Add(music2);
            Data.pathPlaylist = playlistFolder;
            using (formSourcePath dialog = new formSourcePath())
            {
                call(dialog, "buttonAccept_Click", null, EventArgs.Empty);
            }
            return start();
        }

        protected static formMusicFlacs start()
        {
            // Show, not ShowDialog, so control comes back to the test at once while the window
            // stays open.
            formMusicFlacs main = new formMusicFlacs();
            main.Show();
            return main;
        }

        protected static object call(object o, string name, params object[] args)
        {
            try
            {
                // A misspelled name makes GetMethod return null, and the call then fails with
                // NullReferenceException rather than a clear message.
                return o.GetType().GetMethod(name, All).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so assertions and test failures see the handler's
                // own exception.
                throw e.InnerException;
            }
        }

        protected static T get<T>(object o, string name)
        {
            // Only fields are looked up, not properties. A wrong T fails at the cast.
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        protected static void menu(formMusicFlacs main, string item)
        {
            // The item object itself is passed as sender to the shared menu handler, as a real
            // click would.
            call(main, "MenuItemHandler", get<ToolStripMenuItem>(main, item), EventArgs.Empty);
        }

        protected static void tool(formMusicFlacs main, string button)
        {
            call(main, "ToolItemHandler", get<ToolStripButton>(main, button), EventArgs.Empty);
        }

        /// <summary>
        /// Returns the first open form of type T, or null when none is open. Useful for non-modal
        /// windows the call has just shown.
        /// </summary>
        protected static T open<T>() where T : Form
        {
            foreach (Form form in Application.OpenForms)
                if (form is T) return (T)form;
            return null;
        }

        /// <summary>
        /// Runs act on the first visible open form that fits, from inside the modal loop of the
        /// dialog that the test then opens.
        /// </summary>
        protected static void whenShown(Func<Form, bool> fits, Action<Form> act)
        {
            // A Windows Forms timer ticks through the message loop on the UI thread. While a modal
            // dialog runs its own loop, the tick still fires and can act on that dialog. It polls
            // every 50 ms.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Visible is checked so a form that exists but is not yet shown is not acted
                    // on too early.
                    if (form.Visible && fits(form))
                    {
                        // Stopped before act runs, because act may open another modal dialog, as
                        // chooseFolder does, and a tick inside that loop must not act a second
                        // time.
                        timer.Stop();
                        act(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        protected static List<string> items(System.Collections.IList list)
        {
            List<string> result = new List<string>();
            // Compares lists by their ToString text, which for these list boxes is the stored
            // string entry.
            foreach (object item in list) result.Add(item.ToString());
            return result;
        }

        public void Dispose()
        {
            // Copied first, because closing a form removes it from OpenForms, and that collection
            // cannot change while it is being enumerated.
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms) forms.Add(form);
            foreach (Form form in forms) form.Close();
            // Playback is stopped before deleting, since a title still in play could keep its file
            // from being removed.
            if (Data.player != null) Data.player.StopPlayback();
            Directory.Delete(root, true);
        }
    }
}
