namespace MusicFlacs
{
    partial class formInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelFilename;
        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.Label labelNumberCds;
        private System.Windows.Forms.TextBox textBoxNumberCd;
        private System.Windows.Forms.Label labelNumberAlbum;
        private System.Windows.Forms.TextBox textBoxNumberAlbum;
        private System.Windows.Forms.Label labelNumberTitle;
        private System.Windows.Forms.TextBox textBoxNumberTitle;
        private System.Windows.Forms.ListBox listBoxTitles;
        private System.Windows.Forms.Label labelTitles;
        private System.Windows.Forms.GroupBox groupBoxId3;
        private System.Windows.Forms.Label labelId3Track;
        private System.Windows.Forms.Label labelId3Year;
        private System.Windows.Forms.Label labelId3Album;
        private System.Windows.Forms.Label labelId3Artist;
        private System.Windows.Forms.Label labelId3Title;
        private System.Windows.Forms.Label labelId3TrackText;
        private System.Windows.Forms.Label labelId3YearText;
        private System.Windows.Forms.Label labelId3AlbumText;
        private System.Windows.Forms.Label labelId3ArtistText;
        private System.Windows.Forms.Label labelId3TitleText;
        private System.Windows.Forms.TextBox textBoxRefeshList;
        private System.Windows.Forms.Button buttonAccept;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formInfo));
            this.labelFilename = new System.Windows.Forms.Label();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.labelNumberCds = new System.Windows.Forms.Label();
            this.textBoxNumberCd = new System.Windows.Forms.TextBox();
            this.labelNumberAlbum = new System.Windows.Forms.Label();
            this.textBoxNumberAlbum = new System.Windows.Forms.TextBox();
            this.labelNumberTitle = new System.Windows.Forms.Label();
            this.textBoxNumberTitle = new System.Windows.Forms.TextBox();
            this.listBoxTitles = new System.Windows.Forms.ListBox();
            this.labelTitles = new System.Windows.Forms.Label();
            this.groupBoxId3 = new System.Windows.Forms.GroupBox();
            this.textBoxRefeshList = new System.Windows.Forms.TextBox();
            this.labelId3Track = new System.Windows.Forms.Label();
            this.labelId3Year = new System.Windows.Forms.Label();
            this.labelId3Album = new System.Windows.Forms.Label();
            this.labelId3Artist = new System.Windows.Forms.Label();
            this.labelId3Title = new System.Windows.Forms.Label();
            this.labelId3TrackText = new System.Windows.Forms.Label();
            this.labelId3YearText = new System.Windows.Forms.Label();
            this.labelId3AlbumText = new System.Windows.Forms.Label();
            this.labelId3ArtistText = new System.Windows.Forms.Label();
            this.labelId3TitleText = new System.Windows.Forms.Label();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.groupBoxId3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Location = new System.Drawing.Point(6, 9);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(49, 13);
            this.labelFilename.TabIndex = 0;
            this.labelFilename.Text = "Filename";
            // 
            // textBoxFilename
            // 
            this.textBoxFilename.Location = new System.Drawing.Point(6, 25);
            this.textBoxFilename.Multiline = true;
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.ReadOnly = true;
            this.textBoxFilename.Size = new System.Drawing.Size(394, 36);
            this.textBoxFilename.TabIndex = 1;
            // 
            // labelNumberCds
            // 
            this.labelNumberCds.AutoSize = true;
            this.labelNumberCds.Location = new System.Drawing.Point(3, 169);
            this.labelNumberCds.Name = "labelNumberCds";
            this.labelNumberCds.Size = new System.Drawing.Size(70, 13);
            this.labelNumberCds.TabIndex = 0;
            this.labelNumberCds.Text = "Cds Numbers";
            // 
            // textBoxNumberCd
            // 
            this.textBoxNumberCd.Location = new System.Drawing.Point(6, 185);
            this.textBoxNumberCd.Name = "textBoxNumberCd";
            this.textBoxNumberCd.ReadOnly = true;
            this.textBoxNumberCd.Size = new System.Drawing.Size(92, 20);
            this.textBoxNumberCd.TabIndex = 1;
            this.textBoxNumberCd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNumberAlbum
            // 
            this.labelNumberAlbum.AutoSize = true;
            this.labelNumberAlbum.Location = new System.Drawing.Point(101, 169);
            this.labelNumberAlbum.Name = "labelNumberAlbum";
            this.labelNumberAlbum.Size = new System.Drawing.Size(81, 13);
            this.labelNumberAlbum.TabIndex = 0;
            this.labelNumberAlbum.Text = "Album Numbers";
            // 
            // textBoxNumberAlbum
            // 
            this.textBoxNumberAlbum.Location = new System.Drawing.Point(104, 185);
            this.textBoxNumberAlbum.Name = "textBoxNumberAlbum";
            this.textBoxNumberAlbum.ReadOnly = true;
            this.textBoxNumberAlbum.Size = new System.Drawing.Size(92, 20);
            this.textBoxNumberAlbum.TabIndex = 1;
            this.textBoxNumberAlbum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNumberTitle
            // 
            this.labelNumberTitle.AutoSize = true;
            this.labelNumberTitle.Location = new System.Drawing.Point(199, 169);
            this.labelNumberTitle.Name = "labelNumberTitle";
            this.labelNumberTitle.Size = new System.Drawing.Size(72, 13);
            this.labelNumberTitle.TabIndex = 0;
            this.labelNumberTitle.Text = "Title Numbers";
            // 
            // textBoxNumberTitle
            // 
            this.textBoxNumberTitle.Location = new System.Drawing.Point(202, 185);
            this.textBoxNumberTitle.Name = "textBoxNumberTitle";
            this.textBoxNumberTitle.ReadOnly = true;
            this.textBoxNumberTitle.Size = new System.Drawing.Size(92, 20);
            this.textBoxNumberTitle.TabIndex = 1;
            this.textBoxNumberTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listBoxTitles
            // 
            this.listBoxTitles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxTitles.FormattingEnabled = true;
            this.listBoxTitles.Location = new System.Drawing.Point(6, 228);
            this.listBoxTitles.Name = "listBoxTitles";
            this.listBoxTitles.Size = new System.Drawing.Size(394, 173);
            this.listBoxTitles.Sorted = true;
            this.listBoxTitles.TabIndex = 0;
            this.listBoxTitles.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxTitles_DrawItem);
            this.listBoxTitles.SelectedIndexChanged += new System.EventHandler(this.listBoxTitles_SelectedIndexChanged);
            this.listBoxTitles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxTitles_KeyPress);
            // 
            // labelTitles
            // 
            this.labelTitles.AutoSize = true;
            this.labelTitles.Location = new System.Drawing.Point(3, 212);
            this.labelTitles.Name = "labelTitles";
            this.labelTitles.Size = new System.Drawing.Size(92, 13);
            this.labelTitles.TabIndex = 4;
            this.labelTitles.Text = "Titles from Albums";
            // 
            // groupBoxId3
            // 
            this.groupBoxId3.Controls.Add(this.textBoxRefeshList);
            this.groupBoxId3.Controls.Add(this.labelId3Track);
            this.groupBoxId3.Controls.Add(this.labelId3Year);
            this.groupBoxId3.Controls.Add(this.labelId3Album);
            this.groupBoxId3.Controls.Add(this.labelId3Artist);
            this.groupBoxId3.Controls.Add(this.labelId3Title);
            this.groupBoxId3.Controls.Add(this.labelId3TrackText);
            this.groupBoxId3.Controls.Add(this.labelId3YearText);
            this.groupBoxId3.Controls.Add(this.labelId3AlbumText);
            this.groupBoxId3.Controls.Add(this.labelId3ArtistText);
            this.groupBoxId3.Controls.Add(this.labelId3TitleText);
            this.groupBoxId3.Location = new System.Drawing.Point(6, 71);
            this.groupBoxId3.Name = "groupBoxId3";
            this.groupBoxId3.Size = new System.Drawing.Size(394, 91);
            this.groupBoxId3.TabIndex = 14;
            this.groupBoxId3.TabStop = false;
            this.groupBoxId3.Text = "Id3";
            // 
            // textBoxRefeshList
            // 
            this.textBoxRefeshList.Location = new System.Drawing.Point(201, -4);
            this.textBoxRefeshList.Name = "textBoxRefeshList";
            this.textBoxRefeshList.Size = new System.Drawing.Size(100, 20);
            this.textBoxRefeshList.TabIndex = 15;
            this.textBoxRefeshList.Visible = false;
            this.textBoxRefeshList.TextChanged += new System.EventHandler(this.textBoxRefeshList_TextChanged);
            // 
            // labelId3Track
            // 
            this.labelId3Track.AutoSize = true;
            this.labelId3Track.Location = new System.Drawing.Point(52, 72);
            this.labelId3Track.Name = "labelId3Track";
            this.labelId3Track.Size = new System.Drawing.Size(14, 13);
            this.labelId3Track.TabIndex = 1;
            this.labelId3Track.Text = "#";
            // 
            // labelId3Year
            // 
            this.labelId3Year.AutoSize = true;
            this.labelId3Year.Location = new System.Drawing.Point(52, 58);
            this.labelId3Year.Name = "labelId3Year";
            this.labelId3Year.Size = new System.Drawing.Size(14, 13);
            this.labelId3Year.TabIndex = 1;
            this.labelId3Year.Text = "#";
            // 
            // labelId3Album
            // 
            this.labelId3Album.AutoSize = true;
            this.labelId3Album.Location = new System.Drawing.Point(52, 44);
            this.labelId3Album.Name = "labelId3Album";
            this.labelId3Album.Size = new System.Drawing.Size(14, 13);
            this.labelId3Album.TabIndex = 1;
            this.labelId3Album.Text = "#";
            // 
            // labelId3Artist
            // 
            this.labelId3Artist.AutoSize = true;
            this.labelId3Artist.Location = new System.Drawing.Point(52, 30);
            this.labelId3Artist.Name = "labelId3Artist";
            this.labelId3Artist.Size = new System.Drawing.Size(14, 13);
            this.labelId3Artist.TabIndex = 1;
            this.labelId3Artist.Text = "#";
            // 
            // labelId3Title
            // 
            this.labelId3Title.AutoSize = true;
            this.labelId3Title.Location = new System.Drawing.Point(52, 16);
            this.labelId3Title.Name = "labelId3Title";
            this.labelId3Title.Size = new System.Drawing.Size(14, 13);
            this.labelId3Title.TabIndex = 1;
            this.labelId3Title.Text = "#";
            // 
            // labelId3TrackText
            // 
            this.labelId3TrackText.AutoSize = true;
            this.labelId3TrackText.Location = new System.Drawing.Point(6, 72);
            this.labelId3TrackText.Name = "labelId3TrackText";
            this.labelId3TrackText.Size = new System.Drawing.Size(38, 13);
            this.labelId3TrackText.TabIndex = 0;
            this.labelId3TrackText.Text = "Track:";
            // 
            // labelId3YearText
            // 
            this.labelId3YearText.AutoSize = true;
            this.labelId3YearText.Location = new System.Drawing.Point(6, 58);
            this.labelId3YearText.Name = "labelId3YearText";
            this.labelId3YearText.Size = new System.Drawing.Size(32, 13);
            this.labelId3YearText.TabIndex = 0;
            this.labelId3YearText.Text = "Year:";
            // 
            // labelId3AlbumText
            // 
            this.labelId3AlbumText.AutoSize = true;
            this.labelId3AlbumText.Location = new System.Drawing.Point(6, 44);
            this.labelId3AlbumText.Name = "labelId3AlbumText";
            this.labelId3AlbumText.Size = new System.Drawing.Size(39, 13);
            this.labelId3AlbumText.TabIndex = 0;
            this.labelId3AlbumText.Text = "Album:";
            // 
            // labelId3ArtistText
            // 
            this.labelId3ArtistText.AutoSize = true;
            this.labelId3ArtistText.Location = new System.Drawing.Point(6, 30);
            this.labelId3ArtistText.Name = "labelId3ArtistText";
            this.labelId3ArtistText.Size = new System.Drawing.Size(33, 13);
            this.labelId3ArtistText.TabIndex = 0;
            this.labelId3ArtistText.Text = "Artist:";
            // 
            // labelId3TitleText
            // 
            this.labelId3TitleText.AutoSize = true;
            this.labelId3TitleText.Location = new System.Drawing.Point(6, 16);
            this.labelId3TitleText.Name = "labelId3TitleText";
            this.labelId3TitleText.Size = new System.Drawing.Size(30, 13);
            this.labelId3TitleText.TabIndex = 0;
            this.labelId3TitleText.Text = "Title:";
            // 
            // buttonAccept
            // 
            this.buttonAccept.Location = new System.Drawing.Point(325, 183);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 15;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // formInfo
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(406, 414);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.groupBoxId3);
            this.Controls.Add(this.labelTitles);
            this.Controls.Add(this.listBoxTitles);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.textBoxNumberTitle);
            this.Controls.Add(this.textBoxNumberAlbum);
            this.Controls.Add(this.textBoxNumberCd);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.labelNumberTitle);
            this.Controls.Add(this.labelNumberAlbum);
            this.Controls.Add(this.labelNumberCds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formInfo_FormClosed);
            this.Load += new System.EventHandler(this.formInfo_Load);
            this.groupBoxId3.ResumeLayout(false);
            this.groupBoxId3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private MusicFlacs.formMusicFlacs form;
        private int numberCd;
        private int numberAlbum;
        private int numberTitle;

        #endregion
    }
}
