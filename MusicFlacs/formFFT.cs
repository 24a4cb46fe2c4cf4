/*
 * Draws a spectrum in a tool window. A timer that starts enabled forces a repaint every 100 ms,
 * and each Paint hands the picture box's device context to Data.player for drawing. The window
 * places itself at Data.viewsLeft and Data.viewsTop as they stand when it loads. On closing, it
 * calls fftClose on the main window it was given.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MusicFlacs
{
    /// <summary>
    /// The spectrum of the playing song, drawn by the player onto the picture box at each tick.
    /// </summary>
    public class formFFT : Form
    {
        private IContainer components = null;
        private PictureBox pictureBoxFft;
        private Timer timerFft;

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
            this.components = new System.ComponentModel.Container();
            this.pictureBoxFft = new System.Windows.Forms.PictureBox();
            this.timerFft = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFft)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxFft
            // 
            this.pictureBoxFft.Location = new System.Drawing.Point(6, 6);
            this.pictureBoxFft.Name = "pictureBoxFft";
            this.pictureBoxFft.Size = new System.Drawing.Size(394, 200);
            this.pictureBoxFft.TabIndex = 0;
            this.pictureBoxFft.TabStop = false;
            this.pictureBoxFft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxFft_Paint);
            // 
            // timerFft
            // 
            this.timerFft.Enabled = true;
            this.timerFft.Interval = 100;
            this.timerFft.Tick += new System.EventHandler(this.timerFft_Tick);
            // 
            // formFFT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(406, 212);
            this.Controls.Add(this.pictureBoxFft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formFFT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FFT";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formFFT_FormClosed);
            this.Load += new System.EventHandler(this.formFFT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFft)).EndInit();
            this.ResumeLayout(false);

        }

        public formFFT(Form form)
        {
            // Any form other than formMusicFlacs gives null here, and fftClose would then throw
            // when the window closes.
            this.form = form as formMusicFlacs;
            this.InitializeComponent();
        }

        private void formFFT_Load(object sender, EventArgs e)
        {
            this.Left = Data.viewsLeft;
            this.Top = Data.viewsTop;
        }

        private void formFFT_FormClosed(object sender, FormClosedEventArgs e)
        {
            form.fftClose();
        }

        private void timerFft_Tick(object sender, EventArgs e)
        {
            // Refresh invalidates the box and paints it at once, so each tick runs
            // pictureBoxFft_Paint.
            pictureBoxFft.Refresh();
        }

        private void pictureBoxFft_Paint(object sender, PaintEventArgs e)
        {
            // The player draws straight onto the device context, which is released before the
            // Graphics object is used again.
            IntPtr hdc = e.Graphics.GetHdc();
            Data.player.DrawFFTGraphOnHDC(hdc, 0, 0, pictureBoxFft.Width, pictureBoxFft.Height);
            e.Graphics.ReleaseHdc(hdc);
        }
    }
}
