/*
 * Loads playlist.txt into an owner-drawn list of full entries on Load, turning each stored line
 * back into a full path. Add and Delete change the list and then rewrite the whole file through
 * savePlaylist. Each row is drawn as number, artist and title through Data.extractFilename. A new
 * selection calls searchTitlesSelect on the main window, and songEnd moves the selection and calls
 * Play. Data.listPath and Data.pathPlaylist must be loaded before the window opens, and the form
 * passed in must be a formMusicFlacs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MusicFlacs
{
    /// <summary>
    /// The playlist, kept in playlist.txt of Data.pathPlaylist. A line is "#", the index of its
    /// source path in Data.listPath, and the rest of the index entry after that path.
    /// </summary>
    public class formPlaylist : Form
    {
        private IContainer components = null;
        private ListBox listBoxPlaylist;
        private Button buttonAdd;
        private Button buttonDelete;

        private formMusicFlacs form;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxPlaylist = new System.Windows.Forms.ListBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxPlaylist
            // 
            this.listBoxPlaylist.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxPlaylist.FormattingEnabled = true;
            this.listBoxPlaylist.Location = new System.Drawing.Point(6, 6);
            this.listBoxPlaylist.Name = "listBoxPlaylist";
            this.listBoxPlaylist.Size = new System.Drawing.Size(394, 368);
            this.listBoxPlaylist.TabIndex = 0;
            this.listBoxPlaylist.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxPlaylist_DrawItem);
            this.listBoxPlaylist.SelectedIndexChanged += new System.EventHandler(this.listBoxPlaylist_SelectedIndexChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(244, 382);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(325, 382);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // formPlaylist
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(406, 414);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxPlaylist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formPlaylist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Playlist";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formPlaylist_FormClosed);
            this.Load += new System.EventHandler(this.formPlaylist_Load);
            this.ResumeLayout(false);

        }

        public formPlaylist(Form form)
        {
            this.form = form as formMusicFlacs;
            this.InitializeComponent();
        }

        private string playlistName()
        {
            return Path.Combine(Data.pathPlaylist, "playlist.txt");
        }

        private void formPlaylist_Load(object sender, EventArgs e)
        {
            this.Left = Data.viewsLeft;
            this.Top = Data.viewsTop;
            if (File.Exists(playlistName()))
            {
                // The file is read and written with the same Encoding.Default, so names come back
                // as they were saved.
                StreamReader sr = new StreamReader(playlistName(), Encoding.Default);
                string zeile;
                while ((zeile = sr.ReadLine()) != null)
                {
                    try
                    {
                        // Only the one character after '#' is read as the index, which limits the
                        // format to sources 0 to 9. "#1\CD1\Best\03. A - B.flac@2" with
                        // listPath[1] = "E:\Music" gives "E:\Music\CD1\Best\03. A - B.flac@2". A
                        // line that is too short, is not a number or names a missing source throws
                        // and is skipped, so it also leaves the file at the next save.
                        listBoxPlaylist.Items.Add(Data.listPath[Convert.ToInt32(zeile.Substring(1, 1))] + zeile.Substring(2));
                    }
                    catch { }
                }
                sr.Close();
            }
        }

        private void savePlaylist()
        {
            // false overwrites the file, so the file always mirrors the list.
            StreamWriter sw = new StreamWriter(playlistName(), false, Encoding.Default);
            foreach (object item in listBoxPlaylist.Items)
            {
                string entry = item.ToString();
                for (int i = 0; i < Data.listPath.Count; i++)
                {
                    // The separator keeps one source from matching entries of another whose path
                    // starts the same. The first matching source wins, and an entry under no
                    // listed source is not written.
                    if (entry.StartsWith(Data.listPath[i] + Path.DirectorySeparatorChar))
                    {
                        // listPath[0] = "D:\Music" and the entry "D:\Music\CD1\x" give "#0\CD1\x";
                        // the rest keeps its leading separator.
                        sw.WriteLine("#" + i + entry.Substring(Data.listPath[i].Length));
                        break;
                    }
                }
            }
            sw.Close();
        }

        private void formPlaylist_FormClosed(object sender, FormClosedEventArgs e)
        {
            form.playlistClose();
        }

        private void listBoxPlaylist_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can fire with index -1, for example for an empty list, so there is nothing
            // to draw then.
            if (e.Index != -1)
            {
                Data.structExtract extract = Data.extractFilename(listBoxPlaylist.Items[e.Index].ToString());
                e.DrawBackground();
                StringFormat st = new StringFormat();
                st.Alignment = StringAlignment.Far;
                Rectangle rect = e.Bounds;
                Color color = Color.Black;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // White text on the highlight background that DrawBackground paints for a
                    // selected row.
                    color = Color.White;
                }
                SolidBrush brush = new SolidBrush(color);
                // Three columns share the row's Y and height. The number is right-aligned in the
                // first 18 px with its leading zeros trimmed ("03" becomes "3"), the artist starts
                // at 20 px and the title at 165 px.
                rect.X = 0;
                rect.Width = 18;
                e.Graphics.DrawString(extract.nummer.TrimStart('0'), e.Font, brush, rect, st);
                rect.X = 20;
                rect.Width = 140;
                e.Graphics.DrawString(extract.artist, e.Font, brush, rect);
                rect.X = 165;
                rect.Width = 220;
                e.Graphics.DrawString(extract.title, e.Font, brush, rect);
            }
        }

        private void listBoxPlaylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxPlaylist.SelectedIndex != -1)
            {
                // Text is the full entry. songEnd's change of SelectedIndex also lands here, so
                // the main window selects the title before Play runs.
                form.searchTitlesSelect(listBoxPlaylist.Text);
            }
        }

        /// <summary>
        /// Adds the title selected in the main window; one already listed is added again only when
        /// the user answers Yes.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Nothing is added while Data.selectPlaylist is empty.
            if (Data.selectPlaylist == "")
            {
                return;
            }
            // Contains compares whole strings, so only the identical entry counts as already
            // listed.
            if (listBoxPlaylist.Items.Contains(Data.selectPlaylist))
            {
                formPlaylistMsg msg = new formPlaylistMsg();
                if (msg.ShowDialog(this) != DialogResult.Yes)
                {
                    return;
                }
            }
            listBoxPlaylist.Items.Add(Data.selectPlaylist);
            savePlaylist();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxPlaylist.SelectedIndex != -1)
            {
                // Each removal is saved at once, keeping the file in step with the list.
                listBoxPlaylist.Items.RemoveAt(listBoxPlaylist.SelectedIndex);
                savePlaylist();
            }
        }

        /// <summary>
        /// Called near the end of a song: selects the next entry (after the last, the first) in the
        /// main window and plays it.
        /// </summary>
        public void songEnd()
        {
            if (listBoxPlaylist.Items.Count == 0)
            {
                return;
            }
            // With nothing selected, SelectedIndex is -1, so playback starts at the first entry.
            // With 5 entries and the last one selected, next is 5 and wraps to 0.
            int next = listBoxPlaylist.SelectedIndex + 1;
            if (next >= listBoxPlaylist.Items.Count)
            {
                next = 0;
            }
            listBoxPlaylist.SelectedIndex = next;
            form.Play();
        }
    }
}
