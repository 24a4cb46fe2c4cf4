/*
 * Picks a folder through its path box, which drives everything else. Load fills the box with
 * SelectedPath, or with the user profile folder when SelectedPath is empty. Each change of the
 * text relists the folder if it exists. Double clicks only rewrite the text, so the relisting
 * follows from TextChanged. OK closes the dialog only when the text names an existing folder;
 * Cancel closes it through CancelButton.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MusicFlacs
{
    /// <summary>
    /// Modal folder chooser. The list shows "..", the subfolders (ending in a separator) and the
    /// files of the folder that match Filter; a double click on a folder opens it, and the path box
    /// can be typed into. OK closes with the folder in SelectedPath.
    /// </summary>
    public class FolderDialog : Form
    {
        private IContainer components = null;
        private TextBox textBoxPath;
        private ListBox listBoxFolder;
        private Button buttonOk;
        private Button buttonCancel;

        public string SelectedPath;
        /// <summary>
        /// Filter is read like a file dialog filter: only the text after the first '|' is used, as
        /// ';'-separated patterns. "FLAC|*.flac;*.mp3" lists *.flac and *.mp3 files. An empty
        /// Filter lists no files, and a Filter without '|' is used whole.
        /// </summary>
        public string Filter = "";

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
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.listBoxFolder = new System.Windows.Forms.ListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(12, 12);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(370, 20);
            this.textBoxPath.TabIndex = 0;
            this.textBoxPath.TextChanged += new System.EventHandler(this.textBoxPath_TextChanged);
            // 
            // listBoxFolder
            // 
            this.listBoxFolder.FormattingEnabled = true;
            this.listBoxFolder.Location = new System.Drawing.Point(12, 38);
            this.listBoxFolder.Name = "listBoxFolder";
            this.listBoxFolder.Size = new System.Drawing.Size(370, 238);
            this.listBoxFolder.TabIndex = 1;
            this.listBoxFolder.DoubleClick += new System.EventHandler(this.listBoxFolder_DoubleClick);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(226, 286);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(307, 286);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FolderDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 321);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listBoxFolder);
            this.Controls.Add(this.textBoxPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Folder";
            this.Load += new System.EventHandler(this.FolderDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FolderDialog()
        {
            this.InitializeComponent();
        }

        private void FolderDialog_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SelectedPath))
            {
                SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
            textBoxPath.Text = SelectedPath;
        }

        /// <summary>
        /// Lists the folder in the path box each time it names one that exists.
        /// </summary>
        private void textBoxPath_TextChanged(object sender, EventArgs e)
        {
            string path = textBoxPath.Text;
            if (!Directory.Exists(path))
            {
                // A path that does not exist leaves the previous listing in place, so half-typed
                // text does not empty the list.
                return;
            }
            listBoxFolder.Items.Clear();
            listBoxFolder.Items.Add("..");
            foreach (string dir in Directory.GetDirectories(path))
            {
                listBoxFolder.Items.Add(Path.GetFileName(dir) + Path.DirectorySeparatorChar);
            }
            // Each pattern is searched on its own, so a file that matches two patterns appears
            // twice.
            foreach (string pattern in Filter.Substring(Filter.IndexOf('|') + 1).Split(';'))
            {
                if (pattern == "")
                {
                    continue;
                }
                foreach (string file in Directory.GetFiles(path, pattern))
                {
                    listBoxFolder.Items.Add(Path.GetFileName(file));
                }
            }
        }

        private void listBoxFolder_DoubleClick(object sender, EventArgs e)
        {
            // Text is the selected item. Files, which have no trailing separator, fall through
            // both branches, so double-clicking them does nothing.
            string item = listBoxFolder.Text;
            string path = textBoxPath.Text;
            if (item == "..")
            {
                DirectoryInfo parent = new DirectoryInfo(path).Parent;
                // Parent is null at a drive root, so ".." there keeps the path.
                if (parent != null)
                {
                    textBoxPath.Text = parent.FullName;
                }
            }
            else if (item.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // The separator added when listing is trimmed before the name is joined to the
                // current path.
                textBoxPath.Text = Path.Combine(path, item.TrimEnd(Path.DirectorySeparatorChar));
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // buttonOk has no DialogResult of its own, so Enter (AcceptButton) also passes this
            // check. The dialog stays open while the text names no existing folder.
            if (Directory.Exists(textBoxPath.Text))
            {
                SelectedPath = textBoxPath.Text;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
