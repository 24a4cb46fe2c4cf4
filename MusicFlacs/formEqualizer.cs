/*
 * Shows a small always-on-top window with a check box and eleven vertical scroll bars that drive
 * the equalizer of the shared player in Data.player. The first bar sets the preamp gain, and the
 * other ten set bands 0 through 9, all with the same linear mapping. Each handler does nothing
 * while Data.player is null, and this form never resends earlier settings. Closing the window
 * calls back into the form that opened it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusicFlacs
{
    public class formEqualizer : Form
    {
        /// <summary>
        /// The owner given to the constructor, cast with as; it is used only when this window
        /// closes.
        /// </summary>
        private formMusicFlacs form;

        private IContainer components;
        internal VScrollBar VScrollBarEqualizer11;
        internal VScrollBar VScrollBarEqualizer10;
        internal VScrollBar VScrollBarEqualizer9;
        internal VScrollBar VScrollBarEqualizer8;
        internal VScrollBar VScrollBarEqualizer7;
        internal VScrollBar VScrollBarEqualizer6;
        internal VScrollBar VScrollBarEqualizer5;
        internal VScrollBar VScrollBarEqualizer4;
        internal VScrollBar VScrollBarEqualizer3;
        internal VScrollBar VScrollBarEqualizer2;
        internal VScrollBar VScrollBarEqualizer1;
        internal CheckBox CheckBoxEqualizer;

        public formEqualizer(Form form)
        {
            this.form = form as formMusicFlacs;
            this.InitializeComponent();
        }

        private void CheckBoxEqualizer_CheckedChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                // Passes the check box state straight through, so toggling enables or disables the
                // equalizer without resending any gains.
                Data.player.EnableEqualizer(((CheckBox)sender).Checked);
            }
        }

        private void VScrollBarEqualizer1_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                // Each bar can reach 0 to 40 (Maximum 40, LargeChange 1), and a vertical bar's top
                // is its minimum, so the gain is 20000 - Value*1000: top 0 gives 20000, centre 20
                // gives 0, bottom 40 gives -20000.
                Data.player.SetEqualizerPreampGain(20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer2_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                // Bar 2 maps to band index 0, so each bar N from 2 to 11 drives band N-2 with the
                // same mapping as the preamp.
                Data.player.SetEqualizerBandGain(0, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer3_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(1, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer4_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(2, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer5_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(3, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer6_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(4, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer7_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(5, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer8_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(6, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer9_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(7, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer10_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(8, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void VScrollBarEqualizer11_ValueChanged(object sender, EventArgs e)
        {
            if (Data.player != null)
            {
                Data.player.SetEqualizerBandGain(9, 20000 - ((VScrollBar)sender).Value * 1000);
            }
        }

        private void formEqualizer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the owning form react to this window closing, through the reference stored by
            // the constructor.
            form.equalizerClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each bar's Value of 20 is set before its ValueChanged handler is attached, so building
        /// the form sends nothing to the player. The equalizer is touched only when the user moves
        /// a bar or toggles the check box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formEqualizer));
            this.VScrollBarEqualizer11 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer10 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer9 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer8 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer7 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer6 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer5 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer4 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer3 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer2 = new System.Windows.Forms.VScrollBar();
            this.VScrollBarEqualizer1 = new System.Windows.Forms.VScrollBar();
            this.CheckBoxEqualizer = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // VScrollBarEqualizer11
            // 
            this.VScrollBarEqualizer11.LargeChange = 1;
            this.VScrollBarEqualizer11.Location = new System.Drawing.Point(273, 31);
            this.VScrollBarEqualizer11.Maximum = 40;
            this.VScrollBarEqualizer11.Name = "VScrollBarEqualizer11";
            this.VScrollBarEqualizer11.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer11.TabIndex = 23;
            this.VScrollBarEqualizer11.Value = 20;
            this.VScrollBarEqualizer11.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer11_ValueChanged);
            // 
            // VScrollBarEqualizer10
            // 
            this.VScrollBarEqualizer10.LargeChange = 1;
            this.VScrollBarEqualizer10.Location = new System.Drawing.Point(247, 31);
            this.VScrollBarEqualizer10.Maximum = 40;
            this.VScrollBarEqualizer10.Name = "VScrollBarEqualizer10";
            this.VScrollBarEqualizer10.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer10.TabIndex = 22;
            this.VScrollBarEqualizer10.Value = 20;
            this.VScrollBarEqualizer10.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer10_ValueChanged);
            // 
            // VScrollBarEqualizer9
            // 
            this.VScrollBarEqualizer9.LargeChange = 1;
            this.VScrollBarEqualizer9.Location = new System.Drawing.Point(221, 31);
            this.VScrollBarEqualizer9.Maximum = 40;
            this.VScrollBarEqualizer9.Name = "VScrollBarEqualizer9";
            this.VScrollBarEqualizer9.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer9.TabIndex = 21;
            this.VScrollBarEqualizer9.Value = 20;
            this.VScrollBarEqualizer9.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer9_ValueChanged);
            // 
            // VScrollBarEqualizer8
            // 
            this.VScrollBarEqualizer8.LargeChange = 1;
            this.VScrollBarEqualizer8.Location = new System.Drawing.Point(195, 31);
            this.VScrollBarEqualizer8.Maximum = 40;
            this.VScrollBarEqualizer8.Name = "VScrollBarEqualizer8";
            this.VScrollBarEqualizer8.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer8.TabIndex = 20;
            this.VScrollBarEqualizer8.Value = 20;
            this.VScrollBarEqualizer8.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer8_ValueChanged);
            // 
            // VScrollBarEqualizer7
            // 
            this.VScrollBarEqualizer7.LargeChange = 1;
            this.VScrollBarEqualizer7.Location = new System.Drawing.Point(169, 31);
            this.VScrollBarEqualizer7.Maximum = 40;
            this.VScrollBarEqualizer7.Name = "VScrollBarEqualizer7";
            this.VScrollBarEqualizer7.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer7.TabIndex = 19;
            this.VScrollBarEqualizer7.Value = 20;
            this.VScrollBarEqualizer7.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer7_ValueChanged);
            // 
            // VScrollBarEqualizer6
            // 
            this.VScrollBarEqualizer6.LargeChange = 1;
            this.VScrollBarEqualizer6.Location = new System.Drawing.Point(143, 31);
            this.VScrollBarEqualizer6.Maximum = 40;
            this.VScrollBarEqualizer6.Name = "VScrollBarEqualizer6";
            this.VScrollBarEqualizer6.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer6.TabIndex = 18;
            this.VScrollBarEqualizer6.Value = 20;
            this.VScrollBarEqualizer6.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer6_ValueChanged);
            // 
            // VScrollBarEqualizer5
            // 
            this.VScrollBarEqualizer5.LargeChange = 1;
            this.VScrollBarEqualizer5.Location = new System.Drawing.Point(117, 31);
            this.VScrollBarEqualizer5.Maximum = 40;
            this.VScrollBarEqualizer5.Name = "VScrollBarEqualizer5";
            this.VScrollBarEqualizer5.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer5.TabIndex = 17;
            this.VScrollBarEqualizer5.Value = 20;
            this.VScrollBarEqualizer5.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer5_ValueChanged);
            // 
            // VScrollBarEqualizer4
            // 
            this.VScrollBarEqualizer4.LargeChange = 1;
            this.VScrollBarEqualizer4.Location = new System.Drawing.Point(91, 31);
            this.VScrollBarEqualizer4.Maximum = 40;
            this.VScrollBarEqualizer4.Name = "VScrollBarEqualizer4";
            this.VScrollBarEqualizer4.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer4.TabIndex = 16;
            this.VScrollBarEqualizer4.Value = 20;
            this.VScrollBarEqualizer4.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer4_ValueChanged);
            // 
            // VScrollBarEqualizer3
            // 
            this.VScrollBarEqualizer3.LargeChange = 1;
            this.VScrollBarEqualizer3.Location = new System.Drawing.Point(65, 31);
            this.VScrollBarEqualizer3.Maximum = 40;
            this.VScrollBarEqualizer3.Name = "VScrollBarEqualizer3";
            this.VScrollBarEqualizer3.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer3.TabIndex = 15;
            this.VScrollBarEqualizer3.Value = 20;
            this.VScrollBarEqualizer3.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer3_ValueChanged);
            // 
            // VScrollBarEqualizer2
            // 
            this.VScrollBarEqualizer2.LargeChange = 1;
            this.VScrollBarEqualizer2.Location = new System.Drawing.Point(39, 31);
            this.VScrollBarEqualizer2.Maximum = 40;
            this.VScrollBarEqualizer2.Name = "VScrollBarEqualizer2";
            this.VScrollBarEqualizer2.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer2.TabIndex = 14;
            this.VScrollBarEqualizer2.Value = 20;
            this.VScrollBarEqualizer2.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer2_ValueChanged);
            // 
            // VScrollBarEqualizer1
            // 
            this.VScrollBarEqualizer1.LargeChange = 1;
            this.VScrollBarEqualizer1.Location = new System.Drawing.Point(12, 31);
            this.VScrollBarEqualizer1.Maximum = 40;
            this.VScrollBarEqualizer1.Name = "VScrollBarEqualizer1";
            this.VScrollBarEqualizer1.Size = new System.Drawing.Size(16, 95);
            this.VScrollBarEqualizer1.TabIndex = 13;
            this.VScrollBarEqualizer1.Value = 20;
            this.VScrollBarEqualizer1.ValueChanged += new System.EventHandler(this.VScrollBarEqualizer1_ValueChanged);
            // 
            // CheckBoxEqualizer
            // 
            this.CheckBoxEqualizer.AutoSize = true;
            this.CheckBoxEqualizer.Location = new System.Drawing.Point(12, 12);
            this.CheckBoxEqualizer.Name = "CheckBoxEqualizer";
            this.CheckBoxEqualizer.Size = new System.Drawing.Size(59, 17);
            this.CheckBoxEqualizer.TabIndex = 12;
            this.CheckBoxEqualizer.Text = "Enable";
            this.CheckBoxEqualizer.UseVisualStyleBackColor = true;
            this.CheckBoxEqualizer.CheckedChanged += new System.EventHandler(this.CheckBoxEqualizer_CheckedChanged);
            // 
            // formEqualizer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(306, 140);
            this.Controls.Add(this.VScrollBarEqualizer11);
            this.Controls.Add(this.VScrollBarEqualizer10);
            this.Controls.Add(this.VScrollBarEqualizer9);
            this.Controls.Add(this.VScrollBarEqualizer8);
            this.Controls.Add(this.VScrollBarEqualizer7);
            this.Controls.Add(this.VScrollBarEqualizer6);
            this.Controls.Add(this.VScrollBarEqualizer5);
            this.Controls.Add(this.VScrollBarEqualizer4);
            this.Controls.Add(this.VScrollBarEqualizer3);
            this.Controls.Add(this.VScrollBarEqualizer2);
            this.Controls.Add(this.VScrollBarEqualizer1);
            this.Controls.Add(this.CheckBoxEqualizer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formEqualizer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Equalizer";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formEqualizer_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
