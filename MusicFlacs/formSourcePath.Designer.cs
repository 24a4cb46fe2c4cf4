namespace MusicFlacs
{
    partial class formSourcePath
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSourcePath));
            this.buttonNewPath = new System.Windows.Forms.Button();
            this.listBoxPath = new System.Windows.Forms.ListBox();
            this.buttonDeletePath = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBarSourceIndex = new System.Windows.Forms.ProgressBar();
            this.labelPlaylistPath = new System.Windows.Forms.Label();
            this.textBoxPlaylistPath = new System.Windows.Forms.TextBox();
            this.buttonPlaylistPath = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonNewPath
            // 
            this.buttonNewPath.Location = new System.Drawing.Point(12, 12);
            this.buttonNewPath.Name = "buttonNewPath";
            this.buttonNewPath.Size = new System.Drawing.Size(80, 23);
            this.buttonNewPath.TabIndex = 7;
            this.buttonNewPath.Text = "New Path";
            this.buttonNewPath.UseVisualStyleBackColor = true;
            this.buttonNewPath.Click += new System.EventHandler(this.buttonNewPath_Click);
            // 
            // listBoxPath
            // 
            this.listBoxPath.FormattingEnabled = true;
            this.listBoxPath.Location = new System.Drawing.Point(12, 41);
            this.listBoxPath.Name = "listBoxPath";
            this.listBoxPath.Size = new System.Drawing.Size(370, 69);
            this.listBoxPath.TabIndex = 8;
            this.listBoxPath.Click += new System.EventHandler(this.listBoxPath_Click);
            // 
            // buttonDeletePath
            // 
            this.buttonDeletePath.Enabled = false;
            this.buttonDeletePath.Location = new System.Drawing.Point(298, 12);
            this.buttonDeletePath.Name = "buttonDeletePath";
            this.buttonDeletePath.Size = new System.Drawing.Size(84, 23);
            this.buttonDeletePath.TabIndex = 7;
            this.buttonDeletePath.Text = "Delete Path";
            this.buttonDeletePath.UseVisualStyleBackColor = true;
            this.buttonDeletePath.Click += new System.EventHandler(this.buttonDeletePath_Click);
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(12, 195);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(84, 23);
            this.buttonAccept.TabIndex = 9;
            this.buttonAccept.Text = "Accept";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(298, 195);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // progressBarSourceIndex
            // 
            this.progressBarSourceIndex.Location = new System.Drawing.Point(12, 116);
            this.progressBarSourceIndex.Name = "progressBarSourceIndex";
            this.progressBarSourceIndex.Size = new System.Drawing.Size(370, 23);
            this.progressBarSourceIndex.TabIndex = 11;
            // 
            // labelPlaylistPath
            // 
            this.labelPlaylistPath.AutoSize = true;
            this.labelPlaylistPath.Location = new System.Drawing.Point(12, 160);
            this.labelPlaylistPath.Name = "labelPlaylistPath";
            this.labelPlaylistPath.Size = new System.Drawing.Size(64, 13);
            this.labelPlaylistPath.TabIndex = 12;
            this.labelPlaylistPath.Text = "Playlist Path";
            // 
            // textBoxPlaylistPath
            // 
            this.textBoxPlaylistPath.Location = new System.Drawing.Point(102, 157);
            this.textBoxPlaylistPath.Name = "textBoxPlaylistPath";
            this.textBoxPlaylistPath.Size = new System.Drawing.Size(244, 20);
            this.textBoxPlaylistPath.TabIndex = 13;
            // 
            // buttonPlaylistPath
            // 
            this.buttonPlaylistPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPlaylistPath.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlaylistPath.Image")));
            this.buttonPlaylistPath.Location = new System.Drawing.Point(352, 155);
            this.buttonPlaylistPath.Name = "buttonPlaylistPath";
            this.buttonPlaylistPath.Size = new System.Drawing.Size(23, 23);
            this.buttonPlaylistPath.TabIndex = 14;
            this.buttonPlaylistPath.UseVisualStyleBackColor = true;
            this.buttonPlaylistPath.Click += new System.EventHandler(this.buttonPlaylistPath_Click);
            // 
            // formSourcePath
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(394, 231);
            this.Controls.Add(this.buttonPlaylistPath);
            this.Controls.Add(this.textBoxPlaylistPath);
            this.Controls.Add(this.labelPlaylistPath);
            this.Controls.Add(this.progressBarSourceIndex);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.listBoxPath);
            this.Controls.Add(this.buttonDeletePath);
            this.Controls.Add(this.buttonNewPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSourcePath";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Source Path";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonNewPath;
        private System.Windows.Forms.ListBox listBoxPath;
        private System.Windows.Forms.Button buttonDeletePath;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ProgressBar progressBarSourceIndex;
        private System.Windows.Forms.Label labelPlaylistPath;
        private System.Windows.Forms.TextBox textBoxPlaylistPath;
        private System.Windows.Forms.Button buttonPlaylistPath;
    }
}
