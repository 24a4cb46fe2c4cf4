/*
 * Shows counts of the indexed folders and titles, lists the titles of one folder, and reads the
 * tag of the selected file. The constructor publishes the filename box and a hidden text box
 * through Data. Other code can then trigger a refresh by changing that hidden box's text. Its
 * handler rebuilds the list from Data.listIndex and selects the entry matching Data.title, which
 * in turn loads the file's tags. Accept hands the selected path to the owning formMusicFlacs, and
 * closing the window calls back to it too.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using libZPlay;

namespace MusicFlacs
{
    public partial class formInfo : Form
    {
        public formInfo(Form form)
        {
            // The caller must pass a formMusicFlacs; with any other form "as" leaves this null.
            this.form = form as formMusicFlacs;
            InitializeComponent();
            // These Data fields are how other code reaches this form; writing to the hidden
            // refresh box runs textBoxRefeshList_TextChanged.
            Data.infoTextBoxFilename = textBoxFilename;
            Data.infoTextBoxRefeshList = textBoxRefeshList;
        }

        private void formInfo_Load(object sender, EventArgs e)
        {
            // The window takes its position from shared Data values rather than from its own start
            // position.
            this.Left = Data.viewsLeft;
            this.Top = Data.viewsTop;
        }

        private void readList()
        {
            numberCd = 0;
            numberAlbum = 0;
            numberTitle = 0;

            listBoxTitles.Items.Clear();
            for (int i = 0; i < Data.listIndex.Count; i++)
            {
                string item = Data.listIndex[i];
                if (item.Contains("@0")) numberCd++;
                if (item.Contains("@1")) numberAlbum++;
                if (item.Contains("@2"))
                {
                    numberTitle++;
                    // With Data.cd set to "Cd1", "D:\Music\Cd1\Album\01.flac@2" is listed and
                    // "D:\Music\Cd2\Album\01.flac@2" is only counted.
                    if (item.Contains(Path.DirectorySeparatorChar + Data.cd + Path.DirectorySeparatorChar))
                    {
                        Data.structExtract info = Data.extractFilename(item);
                        listBoxTitles.Items.Add(info.title + "\t" + item);
                    }
                }
            }

            textBoxNumberCd.Text = numberCd.ToString();
            textBoxNumberAlbum.Text = numberAlbum.ToString();
            textBoxNumberTitle.Text = numberTitle.ToString();
            labelTitles.Text = listBoxTitles.Items.Count.ToString() + " Titles from Albums";
        }

        private void listBoxTitles_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 comes when the box paints with no items.
            if (e.Index != -1)
            {
                var item = listBoxTitles.Items[e.Index].ToString();
                // Only values[0], the title, is painted; the path after the tab stays hidden but
                // remains in the item for the other handlers.
                var values = item.Split('\t');
                e.DrawBackground();
                var color = System.Drawing.Color.Black;
                // A selected row gets white text so it stays readable on the highlight background.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    color = System.Drawing.Color.White;
                var brush = new SolidBrush(color);
                e.Graphics.DrawString(values[0], e.Font, brush, e.Bounds);
                brush.Dispose();
                e.DrawFocusRectangle();
            }
        }

        private void listBoxTitles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxTitles.SelectedIndex == -1) return;
            string item = listBoxTitles.Items[listBoxTitles.SelectedIndex].ToString();
            string[] values = item.Split('\t');
            // Drops the two-character marker, so "D:\Music\Cd1\Album\01.flac@2" becomes
            // "D:\Music\Cd1\Album\01.flac".
            string filename = values[1].Substring(0, values[1].Length - 2);
            textBoxFilename.Text = filename;

            TID3InfoEx id3Info = new TID3InfoEx();
            ZPlay player = new ZPlay();
            player.OpenFile(filename, TStreamFormat.sfAutodetect);
            // If no tag loads, the labels keep the previous file's values.
            if (player.LoadID3Ex(ref id3Info, true))
            {
                labelId3Title.Text = id3Info.Title;
                labelId3Artist.Text = id3Info.Artist;
                labelId3Year.Text = id3Info.Year;
                labelId3Album.Text = id3Info.Album;
                labelId3Track.Text = id3Info.Track;
            }
            player.Close();
        }

        private DateTime lastKeyPress;
        private string searchString;
        void listBoxTitles_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Type-ahead: keys pressed less than 1.5 s apart build one search string, and a longer
            // pause starts a new one. "b" then "e" within a second searches "be"; after two
            // seconds "e" alone. The first key always starts fresh because lastKeyPress starts at
            // DateTime's minimum.
            DateTime curTime = DateTime.Now;
            if ((curTime - lastKeyPress).TotalSeconds >= 1.5)
                searchString = String.Empty;
            searchString += e.KeyChar;

            // The first match in sorted order wins; no match leaves the selection as it was.
            for (int idx = 0; idx < listBoxTitles.Items.Count; idx++)
            {
                string item = listBoxTitles.Items[idx].ToString();
                // Leading zeros are skipped so a numbered title matches on its first letter, and
                // both sides are lowered, so the match ignores case.
                if (item.TrimStart('0').ToLower().StartsWith(searchString.ToLower()))
                {
                    listBoxTitles.SelectedIndex = idx;
                    break;
                }
            }
            lastKeyPress = curTime;
            // Marking the key handled stops the list box's own one-letter search from moving the
            // selection again.
            e.Handled = true;
        }

        private void formInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            form.infoClose();
        }

        private void textBoxRefeshList_TextChanged(object sender, EventArgs e)
        {
            readList();
            // The last row whose album, number, artist and title joined together equal Data.title
            // wins; with no match the first row is chosen. Setting SelectedIndex runs
            // SelectedIndexChanged, which fills the filename and tag labels.
            int pos = 0;
            for (int i = 0; i < listBoxTitles.Items.Count; i++)
            {
                string item = listBoxTitles.Items[i].ToString();
                string[] items = item.Split('\t');
                Data.structExtract info = Data.extractFilename(items[1]);
                string search = info.album + info.nummer + info.artist + info.title;
                if (Data.title == search) pos = i;
            }
            if (listBoxTitles.Items.Count > 0) listBoxTitles.SelectedIndex = pos;
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // Text is the selected row; the part after the tab, still carrying its "@2" marker, is
            // what reaches infoTitlesSelect.
            string song = listBoxTitles.Text;
            string[] items = song.Split('\t');
            // With no title selected (an empty list) there is nothing to pass on.
            if (listBoxTitles.SelectedIndex != -1) form.infoTitlesSelect(items[1]);
        }
    }
}
