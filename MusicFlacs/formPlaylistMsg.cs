/*
 * A fixed yes/no dialog asking whether to insert a song that already exists. Each button sets
 * DialogResult to Yes or No, which closes the dialog when it is shown modally and becomes
 * ShowDialog's return value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusicFlacs
{
    public class formPlaylistMsg : Form
    {
        private IContainer components = null;
        private Label labelSongExist;
        private Button buttonPlaylistYes;
        private Button buttonPlaylistNo;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formPlaylistMsg));
            this.labelSongExist = new System.Windows.Forms.Label();
            this.buttonPlaylistYes = new System.Windows.Forms.Button();
            this.buttonPlaylistNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSongExist
            // 
            this.labelSongExist.AutoSize = true;
            this.labelSongExist.Location = new System.Drawing.Point(41, 19);
            this.labelSongExist.Name = "labelSongExist";
            this.labelSongExist.Size = new System.Drawing.Size(98, 13);
            this.labelSongExist.TabIndex = 0;
            this.labelSongExist.Text = "Song exists, insert?";
            // 
            // buttonPlaylistYes
            // 
            this.buttonPlaylistYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonPlaylistYes.Location = new System.Drawing.Point(12, 51);
            this.buttonPlaylistYes.Name = "buttonPlaylistYes";
            this.buttonPlaylistYes.Size = new System.Drawing.Size(75, 23);
            this.buttonPlaylistYes.TabIndex = 1;
            this.buttonPlaylistYes.Text = "&Yes";
            this.buttonPlaylistYes.UseVisualStyleBackColor = true;
            // 
            // buttonPlaylistNo
            // 
            this.buttonPlaylistNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonPlaylistNo.Location = new System.Drawing.Point(93, 51);
            this.buttonPlaylistNo.Name = "buttonPlaylistNo";
            this.buttonPlaylistNo.Size = new System.Drawing.Size(75, 23);
            this.buttonPlaylistNo.TabIndex = 2;
            this.buttonPlaylistNo.Text = "&No";
            this.buttonPlaylistNo.UseVisualStyleBackColor = true;
            // 
            // formPlaylistMsg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(180, 86);
            this.Controls.Add(this.buttonPlaylistNo);
            this.Controls.Add(this.buttonPlaylistYes);
            this.Controls.Add(this.labelSongExist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formPlaylistMsg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Playlist";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public formPlaylistMsg()
        {
            this.InitializeComponent();
        }
    }
}
