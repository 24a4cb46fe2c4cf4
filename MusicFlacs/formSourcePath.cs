/*
 * Edits the list of source folders and the playlist folder, then rebuilds the music index from
 * those folders. The constructor copies Data.listPath and Data.pathPlaylist into the controls.
 * Edits stay local until Accept writes them back, saves settings through Files.saveInit and runs
 * CalcIndex. CalcIndex walks each source folder with ParsePath into foundPaths, then CalcPath tags
 * each found entry by depth and adds it to Data.listIndex. Cancel has no handler, so Data is left
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace MusicFlacs
{
    public partial class formSourcePath : Form
    {
        public formSourcePath()
        {
            InitializeComponent();
            listBoxPath.Items.Clear();
            for (int i = 0; i < Data.listPath.Count; i++)
            {
                listBoxPath.Items.Add(Data.listPath[i]);
            }
            textBoxPlaylistPath.Text = Data.pathPlaylist;
        }

        private void buttonNewPath_Click(object sender, EventArgs e)
        {
            FolderDialog dlg = new FolderDialog();
            dlg.SelectedPath = "";
            dlg.Filter = "Flacs(*.flac)|*.flac;";
            // Only an OK result adds the chosen folder, and only to the list box; Data changes on
            // Accept.
            if (dlg.ShowDialog() == DialogResult.OK) listBoxPath.Items.Add(dlg.SelectedPath);
        }

        private void buttonDeletePath_Click(object sender, EventArgs e)
        {
            if (listBoxPath.SelectedIndex != -1) listBoxPath.Items.RemoveAt(listBoxPath.SelectedIndex);
        }

        private void listBoxPath_Click(object sender, EventArgs e)
        {
            // The delete button becomes usable only after a row is clicked.
            if(listBoxPath.SelectedIndex!=-1)buttonDeletePath.Enabled = true;
        }

        private void buttonPlaylistPath_Click(object sender, EventArgs e)
        {
            FolderDialog dlg = new FolderDialog();
            dlg.SelectedPath = "";
            dlg.Filter = "Playlist(*.txt)|*.txt;";
            if (dlg.ShowDialog() == DialogResult.OK) textBoxPlaylistPath.Text = dlg.SelectedPath;
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // Data.listPath is rebuilt from the list box, so deletions carry over as well as
            // additions.
            Data.listPath.Clear();
            for (int i = 0; i < listBoxPath.Items.Count; i++)
            {
                Data.listPath.Add(listBoxPath.Items[i].ToString());
            }
            Data.pathPlaylist = textBoxPlaylistPath.Text;
            Files.saveInit();
            CalcIndex();
        }
        
        /// <summary>
        /// Number of top-level folders passed so far in the current source path; CalcIndex resets
        /// it for each source path.
        /// </summary>
        int progress;
        #region Calc
        void CalcIndex()
        {
            // The index is rebuilt from scratch rather than merged with earlier entries.
            Data.listIndex.Clear();
            foundPaths = new List<string>();
            for (int i = 0; i < Data.listPath.Count; i++)
            {
                // Each source path is collected afresh, and entries are classified relative to
                // sourcePath.
                foundPaths.Clear();
                progress = 0;

                sourcePath = Data.listPath[i];
                // The bar's range is the number of top-level folders, which matches how ParsePath
                // advances it. A source path that is gone or denied adds nothing to the index.
                try
                {
                    progressBarSourceIndex.Maximum = Directory.GetDirectories(sourcePath).Length;
                    ParsePath(sourcePath);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }

                foreach (string item in foundPaths)
                {
                    CalcPath(item);
                }
            }
            // The finished index is written with Files.saveIndex and then read back with
            // Files.openIndex.
            Files.saveIndex();
            Files.openIndex();
        }

        /// <summary>
        /// Absolute paths of every folder and file found under the current source path, filled by
        /// ParsePath and read by CalcIndex.
        /// </summary>
        static List<string> foundPaths = new List<string>();
        /// <summary>
        /// The source folder being indexed; ParsePath and CalcPath strip it to get relative paths,
        /// so it must be set before either runs.
        /// </summary>
        string sourcePath;
        /// <summary>
        /// Gathers every folder and file below path, with each folder listed before its contents.
        /// The bar moves only for folders directly under sourcePath.
        /// </summary>
        void ParsePath(string path)
        {
            // For a folder holding Cd1, Cd2 and a file, the list gets Cd1, Cd2, the file, then the
            // recursive contents of Cd1 and of Cd2.
            string[] dirs = Directory.GetDirectories(path);
            foundPaths.AddRange(dirs);
            foundPaths.AddRange(Directory.GetFiles(path));

            foreach (string item in dirs)
            {
                string relativePath = item.Replace(sourcePath + Path.DirectorySeparatorChar, "");
                // A relative path with no separator is a direct child of sourcePath.
                if (!relativePath.Contains(Path.DirectorySeparatorChar.ToString()))
                {
                    // Value is set before the increment, so over the top-level folders it runs
                    // from 0 to Maximum minus one.
                    progressBarSourceIndex.Value = progress;
                    progress++;
                }
                // A subfolder that denies access is skipped with its contents.
                try { ParsePath(item); }
                catch (UnauthorizedAccessException) { }
            }
        }

        void CalcPath(string item)
        {
            string relativePath = item.Replace(sourcePath + Path.DirectorySeparatorChar, "");
            string[] pathArray = relativePath.Split(Path.DirectorySeparatorChar);

            if (pathArray.Length == 1 && Directory.Exists(item)) 
            {
                item += "@0"; Data.listIndex.Add(item);
            }
            if (pathArray.Length == 2 && Directory.Exists(item))
            {
                item += "@1"; Data.listIndex.Add(item);
            }
            if (pathArray.Length == 3 && item.Contains(".flac"))
            {
                item += "@2"; Data.listIndex.Add(item);
            }
        }

        #endregion
    }
}
