/*
 * Reads and writes two files in a MusicFlacs folder under the application data folder; folder()
 * creates that folder whenever a file name is built. openInit and saveInit move listPath,
 * pathPlaylist, selection and lastSong between Data and key=value lines. openIndex reloads
 * Data.listIndex, filtered by Data.selection, and saveIndex writes out whatever listIndex holds.
 * All of these use Data's lists, so Data.Init has to run first.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MusicFlacs
{
    /// <summary>
    /// The settings file (MusicFlacs.ini, one key=value a line) and the index file (MusicFlacs.idx,
    /// one entry a line) in the user's application data folder.
    /// </summary>
    public static class Files
    {
        static string folder()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MusicFlacs");
            // CreateDirectory does nothing when the folder already exists, so the folder is there
            // before any write.
            Directory.CreateDirectory(path);
            return path;
        }

        static string iniName()
        {
            return Path.Combine(folder(), "MusicFlacs.ini");
        }

        static string idxName()
        {
            return Path.Combine(folder(), "MusicFlacs.idx");
        }

        public static void openInit()
        {
            string name = iniName();
            // Without a settings file, the current values are kept, and listPath is not cleared.
            if (!File.Exists(name))
                return;
            Data.listPath.Clear();
            foreach (string line in File.ReadAllLines(name))
            {
                int i = line.IndexOf('=');
                if (i < 0)
                    continue;
                // The value is everything after the first '=', so a value may itself contain '='.
                // Path lines add to the list; for the other keys, the last line wins.
                string value = line.Substring(i + 1);
                switch (line.Substring(0, i))
                {
                    case "Path":
                        Data.listPath.Add(value);
                        break;
                    case "Playlist":
                        Data.pathPlaylist = value;
                        break;
                    case "Selection":
                        // A Selection value that is not a number makes Convert throw.
                        Data.selection = Convert.ToInt32(value);
                        break;
                    case "LastSong":
                        Data.lastSong = value;
                        break;
                }
            }
        }

        public static void saveInit()
        {
            List<string> lines = new List<string>();
            foreach (string path in Data.listPath)
                lines.Add("Path=" + path);
            lines.Add("Playlist=" + Data.pathPlaylist);
            lines.Add("Selection=" + Data.selection);
            lines.Add("LastSong=" + Data.lastSong);
            File.WriteAllLines(iniName(), lines);
        }

        public static void saveIndex()
        {
            // After a filtered openIndex, this writes only that source's entries.
            File.WriteAllLines(idxName(), Data.listIndex);
        }

        /// <summary>
        /// Loads every entry for selection 0 ("All"), else only those of source path selection - 1.
        /// </summary>
        public static void openIndex()
        {
            Data.listIndex.Clear();
            string name = idxName();
            if (!File.Exists(name))
                return;
            // A separator is appended so that a source such as "D:\Music" does not also match
            // entries under "D:\Music2". With selection 0 the prefix is "", which every entry
            // matches. A selection above listPath.Count throws.
            string source = Data.selection > 0 ? Data.listPath[Data.selection - 1] + Path.DirectorySeparatorChar : "";
            foreach (string entry in File.ReadAllLines(name))
            {
                if (entry.StartsWith(source))
                    Data.listIndex.Add(entry);
            }
        }
    }
}
