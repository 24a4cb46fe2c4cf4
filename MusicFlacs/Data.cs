/*
 * Holds the program-wide state as static fields that every window reads and writes. Init must run
 * before any of them is used, because listPath, listIndex and player stay null until it does;
 * viewsLeft, viewsTop and the text boxes are not set by it. Files then fills the paths, the
 * selection and the index. extractFilename turns a stored entry into the columns that the playlist
 * draws.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using libZPlay;

namespace MusicFlacs
{
    /// <summary>
    /// State shared by every MusicFlacs window: the player, the source paths, the index and what is
    /// selected.
    /// </summary>
    public static class Data
    {
        public static ZPlay player;
        public static List<string> listPath;
        public static List<string> listIndex;
        public static string pathPlaylist;
        /// <summary>
        /// 0 stands for all sources and n for listPath[n - 1]; Files.openIndex filters the index by
        /// this value.
        /// </summary>
        public static int selection;
        public static string lastSong;
        public static string cd;
        public static string album;
        public static string title;
        public static string selectPlaylist;
        /// <summary>
        /// formFFT and formPlaylist move to viewsLeft and viewsTop when they load.
        /// </summary>
        public static int viewsLeft;
        public static int viewsTop;
        public static TextBox infoTextBoxFilename;
        public static TextBox infoTextBoxRefeshList;
        public static string searchText;
        public static int searchCase;
        public static int searchSort;

        public struct structExtract
        {
            public string cd;
            public string album;
            public string nummer;
            public string artist;
            public string title;
            public string filename;
        }

        public static void Init()
        {
            player = new ZPlay();
            listPath = new List<string>();
            listIndex = new List<string>();
            pathPlaylist = "";
            selection = 0;
            lastSong = "";
            cd = "";
            album = "";
            title = "";
            selectPlaylist = "";
            searchText = "";
            searchCase = 0;
            searchSort = 0;
        }

        /// <summary>
        /// Splits an index entry "source/CD/Album/NN. Artist - Title.flac@2" into its parts. A name
        /// without " - " throws.
        /// </summary>
        public static structExtract extractFilename(string entry)
        {
            structExtract extract = new structExtract();
            // The last two characters of the entry are dropped, whatever they are. The CD and
            // album come from the third and second path parts from the end, so a path with fewer
            // than three parts throws.
            extract.filename = entry.Substring(0, entry.Length - 2);
            string[] parts = extract.filename.Split(Path.DirectorySeparatorChar);
            string name = parts[parts.Length - 1];
            extract.cd = parts[parts.Length - 3];
            extract.album = parts[parts.Length - 2];
            extract.nummer = name.Substring(0, 2);
            // Substring(4) skips "NN. ". Splitting into at most two parts keeps any later " - " in
            // the title. For example, "03. Abba - Waterloo.flac" gives nummer "03", artist "Abba"
            // and title "Waterloo".
            string[] artistTitle = Path.GetFileNameWithoutExtension(name).Substring(4).Split(new string[] { " - " }, 2, System.StringSplitOptions.None);
            extract.artist = artistTitle[0];
            extract.title = artistTitle[1];
            return extract;
        }
    }
}
