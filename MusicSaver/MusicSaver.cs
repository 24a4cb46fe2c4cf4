/*
 * Plays the songs of a playlist in random order through libZPlay on a borderless black form,
 * showing each song's number, artist, title and cover picture with a spectrum graph, two VU meters
 * and a progress bar with times. Load reads the playlist into Data.listPlaylist, resets the played
 * flags in listNum and starts a song. The designer's timer then polls the player for levels and
 * position on each tick, starts the next song near the end and invalidates the form, whose Paint
 * draws from the shared fields. Outside preview mode, any click, key press or pointer move of more
 * than five pixels ends the application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using libZPlay;

namespace MusicSaver
{
    public partial class MusicSaver : Form
    {
        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);

        /// <summary>
        /// One flag per entry of Data.listPlaylist, at the same index: 0 means not yet played in
        /// this round, 1 means played.
        /// </summary>
        List<int> listNum = new List<int>();
        ZPlay player = new ZPlay();
        /// <summary>
        /// Number, artist and title of the current song, set by play and drawn by Paint.
        /// </summary>
        string nr = "";
        string artist = "";
        string title = "";
        /// <summary>
        /// Last pointer position in form coordinates. It stays empty until the first move, so that
        /// move is only recorded; a pointer resting at (0,0) also counts as empty.
        /// </summary>
        Point mouseLocation;
        /// <summary>
        /// Set only by the preview constructor; while true, every exit handler does nothing.
        /// </summary>
        bool previewMode = false;
        /// <summary>
        /// Length of the current song in milliseconds, used both for the end check and as the
        /// progress denominator.
        /// </summary>
        uint songLength;
        /// <summary>
        /// VU levels scaled to the meter's 0 to 13 segments.
        /// </summary>
        float vuLeft;
        float vuRight;
        TStreamTime songPos;
        public MusicSaver()
        {
            InitializeComponent();
        }

        //in this bounds, our part is used as the Whole Screen
        public MusicSaver(Rectangle Bounds)
        {
            InitializeComponent();
            // Set after InitializeComponent so these bounds replace the designer's size; Load lays
            // out from Bounds.
            this.Bounds = Bounds;
        }

        //in this bounds, our part is used as small windows eg. for preview.
        public MusicSaver(IntPtr PreviewWndHandle)
        {
            InitializeComponent();

            SetParent(this.Handle, PreviewWndHandle);
            // Index -16 is the window style, and OR-ing in 0x40000000 (WS_CHILD) makes the form a
            // child window of the preview window it was reparented to.
            SetWindowLong(this.Handle, -16, new IntPtr(GetWindowLong(this.Handle, -16) | 0x40000000));
            previewMode = true;
        }

        private void MusicSaver_Load(object sender, EventArgs e)
        {
            // Must run before openPlaylist, which reads Data.playListName and Data.listPath.
            Data.init();
            Cursor.Hide();
            TopMost = true;
            BackColor=Color.Black;

            // For a 1920 x 1080 screen the spectrum box is at left 960, top 720, and 720 x 180 in
            // size. The height is divided before multiplying, so 1000 gives 666.
            pictureBoxFft.Left = Bounds.Width / 2;
            pictureBoxFft.Width = Bounds.Height / 3 * 2;
            pictureBoxFft.Height = Bounds.Height / 6;
            pictureBoxFft.Top = Bounds.Height / 3 * 2;

            vuLeft = 0;
            vuRight = 0;

            // The order matters: the flags are sized from the loaded playlist, and play draws from
            // them. With an empty list nothing plays.
            openPlaylist();
            ClearListNum();
            play();
        }

        private void MusicSaver_MouseDown(object sender, MouseEventArgs e)
        {
            if (!previewMode)
            {
                Application.Exit();
            }
        }

        private void pictureBoxCdLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (!previewMode)
            {
                Application.Exit();
            }
        }
        private void MusicSaver_MouseMove(object sender, MouseEventArgs e)
        {
            mouseMove(e);
        }

        private void pictureBoxCdLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // The cover reports its own coordinates; they are moved to the form's, which the form's
            // MouseMove reports, so that a pointer that stands still over the cover is not a move.
            mouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X + pictureBoxCdLabel.Left, e.Y + pictureBoxCdLabel.Top, e.Delta));
        }
        private void mouseMove(MouseEventArgs e)
        {
        if (!previewMode)
        {
            // The five-pixel margin ignores jitter and the first reported position.
            if (!mouseLocation.IsEmpty)
            {
                // Terminate if mouse is moved a significant distance
                if (Math.Abs(mouseLocation.X - e.X) > 5 ||
                    Math.Abs(mouseLocation.Y - e.Y) > 5)
                    Application.Exit();
            }

            // Update current mouse location
            mouseLocation = e.Location;
        }
        }

        private void MusicSaver_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!previewMode)
            {
                Application.Exit();
            }
        }

        private void MusicSaver_FormClosed(object sender, FormClosedEventArgs e)
        {
            player.StopPlayback();
        }

        private void openPlaylist()
        {
            // Each line's second character is a digit indexing Data.listPath, and the text from
            // the third character on, without its last two characters, is appended to that path.
            // Lines that are too short or have a bad index throw and are skipped.
            if (File.Exists(Data.playListName))
            {
                // The list is cleared only when the file exists; otherwise it keeps whatever
                // Data.init left in it.
                Data.listPlaylist.Clear();

                StreamReader sr = new StreamReader(Data.playListName, System.Text.Encoding.Default);
                String zeile;
                while ((zeile = sr.ReadLine()) != null)
                {
                    try
                    {
                        string path = Data.listPath[Convert.ToInt32(zeile.Substring(1, 1))]; //get Path from backupFileName
                        Data.listPlaylist.Add(path + zeile.Substring(2, zeile.Length - 4));
                    }
                    catch{}
                }
                sr.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Playlist File does not exists", "MusicSaver");
            }
        }

        private void play()
        {
        int num = CalcSongNum();
        // -1 means the playlist is empty, so nothing is opened.
        if (num != -1)
        {
            string file = Data.listPlaylist[num];

            string[] pathParts = file.Split(Path.DirectorySeparatorChar);
            string fname = pathParts[pathParts.Length - 1];
            nr = fname.Substring(0, 2);
            // This assumes a file name like "NN. Artist - Title.ext": four leading characters are
            // skipped and nine removed overall, leaving five at the end for a three-letter
            // extension. A name too short for that or with no " - " shows whole as the title.
            string[] name = fname.Length > 9 ? fname.Substring(4, fname.Length -9).Split(new string[] { " - " }, StringSplitOptions.None) : new string[0];
            // With no " - " separator only one part exists, so artist stays empty. With more than
            // one separator only the first two parts are used.
            artist = name.Length > 1 ? name[0] : "";
            title = name.Length > 1 ? name[1] : fname;

            player.OpenFile(file, TStreamFormat.sfAutodetect);
            TStreamInfo info = new TStreamInfo();
            player.GetStreamInfo(ref info);
            songLength = info.Length.ms;
            TID3InfoEx id3Ex = new TID3InfoEx();
            
            // Reads the tag into id3Ex, whose picture decides the cover below.
            player.LoadID3Ex(ref id3Ex, true);

            // The cover is a square two thirds of the screen height, centred vertically. Without a
            // picture, no cover is shown. The previous cover is released first.
            int minWH = Bounds.Height / 3 * 2;
            if (pictureBoxCdLabel.Image != null) pictureBoxCdLabel.Image.Dispose();
            if (id3Ex.Picture.PicturePresent)
            {
                // On 1920 x 1080 the cover is placed at left 96 and top 180, at 720 x 720.
                pictureBoxCdLabel.Left = Bounds.Width / 20;
                pictureBoxCdLabel.Top = (Bounds.Height - minWH) /2 ;
                pictureBoxCdLabel.Width = minWH;
                pictureBoxCdLabel.Height = minWH;
                pictureBoxCdLabel.Image = id3Ex.Picture.Bitmap;
            }
            else
            {
                pictureBoxCdLabel.Image = null;
            }

            // Invalidate makes the new number, artist and title appear.
            this.Invalidate();

            player.StartPlayback();
        }
        }

        /// <summary>
        /// Returns a random playlist index not yet played in the current round and marks it played,
        /// or -1 when there are no flags.
        /// </summary>
        private int CalcSongNum()
        {
            int num;
            int songNumMax = Data.listPlaylist.Count;
            Random rnd = new Random();
            num = rnd.Next(songNumMax);
            if (listNum.Count > 0)
            {
                // The loop retries random indexes until an unplayed one (flag 0) turns up.
                // Once every song has played, every flag is reset, so the loop can end; before
                // that no song is drawn twice.
                while (listNum[num] == 1)
                {
                    num = rnd.Next(songNumMax);
                    // After a reset the song that just ended can be drawn again at once. With a
                    // one-song list, every call after the first resets the flags and returns 0.
                    if (!listNum.Contains(0))
                    {
                        ClearListNum();
                    }
                }
                listNum[num] = 1;
                return num;
            }
            return -1;
        }

        private void ClearListNum()
        {
            // The flags must match the playlist in count, because CalcSongNum indexes listNum with
            // playlist indexes.
            listNum.Clear();
            for (int i = 0; i < Data.listPlaylist.Count; i++)
            {
                listNum.Add(0);
            }
        }

        /// <summary>
        /// The timer sets no interval, so it ticks at the WinForms default of 100 ms.
        /// </summary>
        private void timerMusicSaver_Tick(object sender, EventArgs e)
        {
            // Refresh paints the spectrum box at once, so a new graph is drawn on each tick.
            pictureBoxFft.Refresh();

            int vuLeftCh = 0, vuRightCh = 0;
            player.GetVUData(ref vuLeftCh, ref vuRightCh);
            // A reading of 100 gives 13 segments, and 77 gives about 10.
            vuLeft = (float)vuLeftCh / 100 * 13;
            vuRight = (float)vuRightCh / 100 * 13;

            songPos = new TStreamTime();
            player.GetPosition(ref songPos);

            // The next song starts about half a second before the end, and play runs on every tick
            // that stays past that point. The 500 ms are added to the position, since songLength
            // is unsigned: a song that failed to open (length 0) or is shorter ends at once.
            if (songPos.ms + 500 > songLength)
            {
                play();
            }

            // Repaints the texts, meters and progress bar from the values just read.
            Invalidate();
        }

        private void MusicSaver_Paint(object sender, PaintEventArgs e)
        {
            int centerH = Bounds.Width / 2;
            // The cover's top edge. On 1080 this is (1080 − 720) / 2 = 180, so the number line
            // lines up with the cover.
            int centerV = (Bounds.Height - Bounds.Height / 3 * 2) / 2;
            using (Font font = new Font("Verdana", 16, FontStyle.Regular, GraphicsUnit.Point))
            {
                e.Graphics.DrawString(@"Artist", font, Brushes.White, centerH, centerV + 80);
                e.Graphics.DrawString(@"Title", font, Brushes.White, centerH, centerV + 180);
            }

            using (Font font = new Font("Verdana", 20, FontStyle.Regular, GraphicsUnit.Point))
            {
                e.Graphics.DrawString(@"Number: " + nr, font, Brushes.White, centerH, centerV);
                e.Graphics.DrawString(artist, font, Brushes.White, centerH, centerV + 106);
                e.Graphics.DrawString(title, font, Brushes.White, centerH, centerV + 206);
            }
            
            // On 1920 x 1080 the meters sit right of the spectrum box at x 1740, with the frame
            // from y 628 to 904, just below the box's bottom at 900.
            int barPosH = Bounds.Width / 2 + Bounds.Height / 3 * 2 + Bounds.Width / 32;
            int barPosV = Bounds.Height / 3 * 2 + Bounds.Height / 6 - 260 - 12;
            int barHeight = 276;

            vuPaint(e.Graphics, vuLeft, barPosH, barPosV + 15);
            vuPaint(e.Graphics, vuRight, barPosH + 30, barPosV + 15);

            Pen pen = new Pen(Color.White);
            // The frame is 68 wide from barPosH − 8, which encloses both 20-pixel columns, the
            // second one 30 pixels to the right.
            e.Graphics.DrawRectangle(pen, barPosH - 8, barPosV, 68, barHeight);
            pen.Dispose();

            /*** progress bar ***/
            SolidBrush brushGreen = new SolidBrush(Color.Green);
            // The bar background is as wide as the spectrum box, 100 pixels above its top; on 1080
            // it starts at y 620 and is 720 wide.
            e.Graphics.FillRectangle(brushGreen, centerH, Bounds.Height / 3 * 2 - 100, Bounds.Height / 3 * 2, 20);

            // The fraction is scaled to the bar's width. On 1080, 90 of 180 seconds gives 0.5 ×
            // 1080 / 3 × 2 = 360 pixels.
            int barWidth = (int)(((float)songPos.ms / songLength) * Bounds.Height / 3 * 2);

            SolidBrush brushLime = new SolidBrush(Color.Lime);
            e.Graphics.FillRectangle(brushLime, centerH, Bounds.Height / 3 * 2 - 100, barWidth, 20);
            brushGreen.Dispose();
            brushLime.Dispose();

            using (Font font = new Font("Verdana", 16, FontStyle.Regular, GraphicsUnit.Point))
            {
                e.Graphics.DrawString(@"00:00", font, Brushes.White, centerH, Bounds.Height / 3 * 2 - 70);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                // Current time is centred under the bar's middle, and the total is right-aligned
                // at the bar's end.
                e.Graphics.DrawString(calcTime(songPos.ms), font, Brushes.White, centerH + Bounds.Height / 3, Bounds.Height / 3 * 2 - 70, format);

                format.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(calcTime(songLength), font, Brushes.White, centerH + Bounds.Height / 3 * 2, Bounds.Height / 3 * 2 - 70, format);
                format.Dispose();
            }
        }

        private void pictureBoxFft_Paint(object sender, PaintEventArgs e)
        {
            // The device context is handed to the player to draw the spectrum, then released
            // before the Graphics can be used again.
            IntPtr hdc = e.Graphics.GetHdc();

            player.DrawFFTGraphOnHDC(hdc, 0, 0, pictureBoxFft.Width, pictureBoxFft.Height);

            e.Graphics.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Draws 13 segments top to bottom at a 20-pixel pitch; segment i lights when i ≥ 13 −
        /// value. A value of 6.5 lights the bottom 6, and the top three red segments light only
        /// from 11 up.
        /// </summary>
        private void vuPaint(Graphics graphics, float value, float x, float y)
        {
            SolidBrush vuBrush = null;
            for (int i = 0; i < 13; i++)
            {
                if (i < 13 - value)
                {
                    if(i < 3)
                    {
                        vuBrush = new SolidBrush(Color.DarkRed);
                    }
                    else
                    {
                        vuBrush = new SolidBrush(Color.DarkGreen);
                    }
                }
                else
                {
                    if (i < 3)
                    {
                        vuBrush = new SolidBrush(Color.Red);
                    }
                    else
                    {
                        vuBrush = new SolidBrush(Color.Lime);
                    }
                }

                graphics.FillRectangle(vuBrush, x, y + 20 * i, 20, 12);
                vuBrush.Dispose();
            }
        }

        /// <summary>
        /// Converts milliseconds to mm:ss, padding each part to two digits: 65000 gives "01:05" and
        /// 754000 gives "12:34". Minutes are not capped, so 100 minutes shows "100:00".
        /// </summary>
        private string calcTime(uint time)
        {
            uint seconds = time / 1000;
            uint minutes = seconds / 60;
            seconds = seconds - minutes * 60;
            string sec = seconds.ToString();
            string min = minutes.ToString();
            if (sec.Length == 1)
            {
                sec = @"0" + sec;
            }
            if (min.Length == 1)
            {
                min = @"0" + min;
            }
            return min + @":" + sec;
        }
    }
}
