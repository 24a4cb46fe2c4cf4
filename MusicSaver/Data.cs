/*
 * Reads the Path= and Playlist= lines of the MusicFlacs.ini that MusicFlacs keeps in the
 * application data folder, and builds the full name of playlist.txt from the playlist folder.
 * listPlaylist is only created here, empty. Without a settings file, playListName is just
 * "playlist.txt", a name relative to the current directory.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MusicSaver
{
    /// <summary>
    /// The source paths and the playlist, read from the settings that MusicFlacs writes.
    /// </summary>
    public static class Data
    {
        public static string playListName;
        public static List<string> listPlaylist;
        public static List<string> listPath;

        public static void init()
        {
            listPlaylist = new List<string>();
            listPath = new List<string>();
            string pathPlaylist = "";
            string iniName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MusicFlacs", "MusicFlacs.ini");
            if (File.Exists(iniName))
            {
                foreach (string line in File.ReadAllLines(iniName))
                {
                    if (line.StartsWith("Path="))
                    {
                        // "Path=D:\Music" gives "D:\Music". Path lines add up in file order, which
                        // keeps the "#N" indices of playlist.txt pointing at the same sources.
                        listPath.Add(line.Substring(5));
                    }
                    if (line.StartsWith("Playlist="))
                    {
                        pathPlaylist = line.Substring(9);
                    }
                }
            }
            playListName = Path.Combine(pathPlaylist, "playlist.txt");
        }
    }
}
