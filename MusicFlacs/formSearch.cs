/*
 * Lets the user search the entries of Data.listIndex by artist, by title or by either, and shows
 * the hits in an owner-drawn list. On load, the window restores its position, search text,
 * criterion and case setting from Data. The radio buttons and the checkbox write their state back
 * to Data as they change, and the Search button stores the text before running search(). Each hit
 * is split by Data.extractFilename into number, artist and title, both for matching and for
 * drawing. Choosing a hit hands the raw entry to the main window through form.searchTitlesSelect,
 * and closing the window calls form.searchClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusicFlacs
{
    /// <summary>
    /// Search window over Data.listIndex. The text, criterion and case setting live in Data so they
    /// return when the window reopens.
    /// </summary>
    public class formSearch : Form
    {
        private IContainer components = null;
        private Button buttonSearch;
        private TextBox textBoxText;
        private Label labelText;
        private ListBox listBoxSearch;
        private CheckBox checkBoxCaseSensitive;
        private GroupBox groupBoxSort;
        private RadioButton radioButtonTitle;
        private RadioButton radioButtonArtist;
        private RadioButton radioButtonAll;

        /// <summary>
        /// Main window that receives the chosen entry and is notified on close; it is null if the
        /// constructor was given any other kind of Form.
        /// </summary>
        private formMusicFlacs form;
        /// <summary>
        /// Criterion read by search(). radioChecked sets it from Data.searchSort on load, and each
        /// radio handler overwrites it.
        /// </summary>
        private int searchKrit;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSearch));
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.labelText = new System.Windows.Forms.Label();
            this.listBoxSearch = new System.Windows.Forms.ListBox();
            this.checkBoxCaseSensitive = new System.Windows.Forms.CheckBox();
            this.groupBoxSort = new System.Windows.Forms.GroupBox();
            this.radioButtonTitle = new System.Windows.Forms.RadioButton();
            this.radioButtonArtist = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.groupBoxSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(334, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(66, 23);
            this.buttonSearch.TabIndex = 5;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new System.Drawing.Point(40, 12);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new System.Drawing.Size(288, 20);
            this.textBoxText.TabIndex = 4;
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(6, 15);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(28, 13);
            this.labelText.TabIndex = 3;
            this.labelText.Text = "Text";
            // 
            // listBoxSearch
            // 
            this.listBoxSearch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxSearch.FormattingEnabled = true;
            this.listBoxSearch.Location = new System.Drawing.Point(6, 80);
            this.listBoxSearch.Name = "listBoxSearch";
            this.listBoxSearch.Size = new System.Drawing.Size(394, 329);
            this.listBoxSearch.TabIndex = 6;
            this.listBoxSearch.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxSearch_DrawItem);
            this.listBoxSearch.SelectedIndexChanged += new System.EventHandler(this.listBoxSearch_SelectedIndexChanged);
            // 
            // checkBoxCaseSensitive
            // 
            this.checkBoxCaseSensitive.AutoSize = true;
            this.checkBoxCaseSensitive.Location = new System.Drawing.Point(304, 51);
            this.checkBoxCaseSensitive.Name = "checkBoxCaseSensitive";
            this.checkBoxCaseSensitive.Size = new System.Drawing.Size(96, 17);
            this.checkBoxCaseSensitive.TabIndex = 7;
            this.checkBoxCaseSensitive.Text = "Case Sensitive";
            this.checkBoxCaseSensitive.UseVisualStyleBackColor = true;
            this.checkBoxCaseSensitive.CheckedChanged += new System.EventHandler(this.checkBoxCaseSensitive_CheckedChanged);
            // 
            // groupBoxSort
            // 
            this.groupBoxSort.Controls.Add(this.radioButtonTitle);
            this.groupBoxSort.Controls.Add(this.radioButtonArtist);
            this.groupBoxSort.Controls.Add(this.radioButtonAll);
            this.groupBoxSort.Location = new System.Drawing.Point(6, 38);
            this.groupBoxSort.Name = "groupBoxSort";
            this.groupBoxSort.Size = new System.Drawing.Size(172, 36);
            this.groupBoxSort.TabIndex = 8;
            this.groupBoxSort.TabStop = false;
            // 
            // radioButtonTitle
            // 
            this.radioButtonTitle.AutoSize = true;
            this.radioButtonTitle.Location = new System.Drawing.Point(121, 13);
            this.radioButtonTitle.Name = "radioButtonTitle";
            this.radioButtonTitle.Size = new System.Drawing.Size(45, 17);
            this.radioButtonTitle.TabIndex = 10;
            this.radioButtonTitle.TabStop = true;
            this.radioButtonTitle.Text = "Title";
            this.radioButtonTitle.UseVisualStyleBackColor = true;
            this.radioButtonTitle.CheckedChanged += new System.EventHandler(this.radioButtonTitle_CheckedChanged);
            // 
            // radioButtonArtist
            // 
            this.radioButtonArtist.AutoSize = true;
            this.radioButtonArtist.Location = new System.Drawing.Point(56, 13);
            this.radioButtonArtist.Name = "radioButtonArtist";
            this.radioButtonArtist.Size = new System.Drawing.Size(48, 17);
            this.radioButtonArtist.TabIndex = 9;
            this.radioButtonArtist.TabStop = true;
            this.radioButtonArtist.Text = "Artist";
            this.radioButtonArtist.UseVisualStyleBackColor = true;
            this.radioButtonArtist.CheckedChanged += new System.EventHandler(this.radioButtonArtist_CheckedChanged);
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(6, 12);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(36, 17);
            this.radioButtonAll.TabIndex = 0;
            this.radioButtonAll.TabStop = true;
            this.radioButtonAll.Text = "All";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.CheckedChanged += new System.EventHandler(this.radioButtonAll_CheckedChanged);
            // 
            // formSearch
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(406, 414);
            this.Controls.Add(this.groupBoxSort);
            this.Controls.Add(this.checkBoxCaseSensitive);
            this.Controls.Add(this.listBoxSearch);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.labelText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formSearch_FormClosed);
            this.Load += new System.EventHandler(this.formSearch_Load);
            this.groupBoxSort.ResumeLayout(false);
            this.groupBoxSort.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// form must be a formMusicFlacs. Otherwise the cast leaves it null, and closing the window
        /// or choosing a hit throws.
        /// </summary>
        public formSearch(Form form)
        {
            this.form = form as formMusicFlacs;
            this.InitializeComponent();
        }

        private void formSearch_Load(object sender, EventArgs e)
        {
            // Setting Left and Top in Load places the window at the stored position rather than
            // the centred start position set in InitializeComponent.
            this.Left = Data.viewsLeft;
            this.Top = Data.viewsTop;
            this.textBoxText.Text = Data.searchText;
            // Checking a button here raises its CheckedChanged handler, which writes searchKrit
            // and Data.searchSort again.
            radioChecked();
            // Only 1 means case-sensitive. Any other stored value loads as unchecked.
            if (Data.searchCase == 1)
            {
                this.checkBoxCaseSensitive.Checked = true;
            }
            else
            {
                this.checkBoxCaseSensitive.Checked = false;
            }
        }

        private void formSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whatever closed the window.
            form.searchClose();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Stored before searching so the next Load puts the same text back.
            Data.searchText = this.textBoxText.Text;
            search();
        }

        private void listBoxSearch_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can arrive with Index -1, for example when the list is empty; nothing is
            // drawn then.
            if (e.Index != -1)
            {
                string tmp = this.listBoxSearch.Items[e.Index].ToString();
                // Each entry is split again on every repaint; only the raw string is stored in the
                // list.
                Data.structExtract extract = Data.extractFilename(tmp);
                e.DrawBackground();
                StringFormat st = new StringFormat();
                st.Alignment = StringAlignment.Far;
                Rectangle rect = e.Bounds;
                Color color = Color.Black;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // White text stays readable on the highlight background that DrawBackground
                    // paints for a selected row.
                    color = Color.White;
                }
                SolidBrush brush = new SolidBrush(color);
                // Fixed columns across the 394-pixel list: number at 0–18 right-aligned, artist at
                // 20–160, title at 165–385.
                rect.X = 0;
                rect.Width = 18;
                // Leading zeros are dropped, so "07" shows as "7" and "00" shows nothing.
                e.Graphics.DrawString(extract.nummer.TrimStart('0'), e.Font, brush, rect, st);
                rect.X = 20;
                rect.Width = 140;
                e.Graphics.DrawString(extract.artist, e.Font, brush, rect);
                rect.X = 165;
                rect.Width = 220;
                e.Graphics.DrawString(extract.title, e.Font, brush, rect);
                // The brush and the format are created per item, so both are disposed after each
                // draw.
                brush.Dispose();
                st.Dispose();
            }
        }

        private void listBoxSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is the whole index entry of the selected row, not the artist or title shown.
            form.searchTitlesSelect(this.listBoxSearch.Text);
        }

        private void search()
        {
            // Old hits are cleared first, so a search with no matches leaves an empty list with
            // nothing selected.
            this.listBoxSearch.Items.Clear();
            string suchtext = this.textBoxText.Text;
            if (!this.checkBoxCaseSensitive.Checked)
            {
                // When case is ignored, both sides are lowercased with the current culture, so
                // "abba" finds "ABBA".
                suchtext = suchtext.ToLower();
            }
            // Entries are scanned in index order, so the hits keep that order and no sorting
            // happens.
            for (int i = 0; i < Data.listIndex.Count; i++)
            {
                string tmp = Data.listIndex[i];
                // Only entries containing "@2" are searched; all others are skipped.
                if (tmp.Contains("@2"))
                {
                    Data.structExtract extract = Data.extractFilename(tmp);
                    string Artist = extract.artist;
                    string Title = extract.title;
                    // Case handling here must match the lowering of suchtext above; lowering only
                    // one side would make matches fail.
                    if (!this.checkBoxCaseSensitive.Checked)
                    {
                        Artist = Artist.ToLower();
                        Title = Title.ToLower();
                    }
                    // 0 matches artist or title, 1 artist only, 2 title only. Empty text matches
                    // every searched entry, since Contains("") is true.
                    if (this.searchKrit == 0)
                    {
                        if (Artist.Contains(suchtext) || Title.Contains(suchtext))
                        {
                            this.listBoxSearch.Items.Add(tmp);
                        }
                    }
                    if (this.searchKrit == 1)
                    {
                        if (Artist.Contains(suchtext))
                        {
                            this.listBoxSearch.Items.Add(tmp);
                        }
                    }
                    if (this.searchKrit == 2)
                    {
                        if (Title.Contains(suchtext))
                        {
                            this.listBoxSearch.Items.Add(tmp);
                        }
                    }
                }
            }
            // With no hits there is no selection, and the main window is not called.
            if (this.listBoxSearch.Items.Count > 0)
            {
                // Selecting the first hit raises SelectedIndexChanged, so it appears in the main
                // window at once.
                this.listBoxSearch.SelectedIndex = 0;
            }
        }

        private void radioButtonAll_CheckedChanged(object sender, EventArgs e)
        {
            // The radio handlers do not rerun the search. A new criterion takes effect on the next
            // Search click, and storing it in Data lets a reopened window restore it.
            this.searchKrit = 0;
            Data.searchSort = this.searchKrit;
        }

        private void radioButtonArtist_CheckedChanged(object sender, EventArgs e)
        {
            this.searchKrit = 1;
            Data.searchSort = this.searchKrit;
        }

        private void radioButtonTitle_CheckedChanged(object sender, EventArgs e)
        {
            this.searchKrit = 2;
            Data.searchSort = this.searchKrit;
        }

        private void checkBoxCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxCaseSensitive.Checked)
            {
                // The setting is stored as soon as it changes, so it persists even if no search
                // follows.
                Data.searchCase = 1;
            }
            else
            {
                Data.searchCase = 0;
            }
        }

        /// <summary>
        /// A stored criterion outside 0–2 leaves all three buttons unchecked, and search() then
        /// adds nothing.
        /// </summary>
        private void radioChecked()
        {
            radioButtonAll.Checked = false;
            radioButtonArtist.Checked = false;
            radioButtonTitle.Checked = false;
            // All three buttons are cleared first, so at most the one matching the stored
            // criterion ends up checked.
            this.searchKrit = Data.searchSort;
            switch (this.searchKrit)
            {
                case 0:
                    this.radioButtonAll.Checked = true;
                    break;
                case 1:
                    this.radioButtonArtist.Checked = true;
                    break;
                case 2:
                    this.radioButtonTitle.Checked = true;
                    break;
            }
        }
    }
}
