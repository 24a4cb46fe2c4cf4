namespace MusicSaver
{
    partial class MusicSaver
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.PictureBox pictureBoxCdLabel;
        private System.Windows.Forms.Timer timerMusicSaver;
    private System.Windows.Forms.PictureBox pictureBoxFft;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MusicSaver));
            this.pictureBoxCdLabel = new System.Windows.Forms.PictureBox();
            this.timerMusicSaver = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxFft = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCdLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFft)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCdLabel
            // 
            this.pictureBoxCdLabel.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxCdLabel.Name = "pictureBoxCdLabel";
            this.pictureBoxCdLabel.Size = new System.Drawing.Size(92, 83);
            this.pictureBoxCdLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCdLabel.TabIndex = 0;
            this.pictureBoxCdLabel.TabStop = false;
            this.pictureBoxCdLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCdLabel_MouseDown);
            this.pictureBoxCdLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCdLabel_MouseMove);
            // 
            // timerMusicSaver
            // 
            this.timerMusicSaver.Enabled = true;
            this.timerMusicSaver.Tick += new System.EventHandler(this.timerMusicSaver_Tick);
            // 
            // pictureBoxFft
            // 
            this.pictureBoxFft.Location = new System.Drawing.Point(129, 12);
            this.pictureBoxFft.Name = "pictureBoxFft";
            this.pictureBoxFft.Size = new System.Drawing.Size(100, 83);
            this.pictureBoxFft.TabIndex = 1;
            this.pictureBoxFft.TabStop = false;
            this.pictureBoxFft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFft_Paint);
            // 
            // MusicSaver
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.pictureBoxFft);
            this.Controls.Add(this.pictureBoxCdLabel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MusicSaver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MusicSaver";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MusicSaver_FormClosed);
            this.Load += new System.EventHandler(this.MusicSaver_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MusicSaver_Paint);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MusicSaver_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MusicSaver_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MusicSaver_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCdLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
