/*
 * Tests of the main MusicFlacs window and its dialogs, each on the fresh sample collection built
 * by FormTest. They cover indexing through the source-path dialog, filtering CDs by source,
 * browsing and type-ahead, filename parsing, stream details, the transport buttons, search, the
 * info window, restoring state after a restart, the FFT window and About. Most tests call
 * startIndexed, then set control properties or invoke private handlers and read results back from
 * private fields. Dialogs that open modally are answered by whenShown, armed before the opening
 * call.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MusicFlacs;
using Xunit;

namespace MusicTests
{
    public class MusicFlacsTests : FormTest
    {
        /// <summary>
        /// Arms whenShown first, because the button handler does not return until the folder dialog
        /// it opens has been answered. The answer types the path and presses OK.
        /// </summary>
        private static void chooseFolder(Form dialog, string button, string path)
        {
            whenShown(f => f is FolderDialog, f =>
            {
                get<TextBox>(f, "textBoxPath").Text = path;
                get<Button>(f, "buttonOk").PerformClick();
            });
            call(dialog, button, null, EventArgs.Empty);
        }

        [Fact]
        public void SourcePathDialogIndexesCdsAlbumsAndFlacTitles()
        {
            Data.Init();
            formMusicFlacs main = start();
            // The outer action runs inside the source-path dialog that the menu call below opens.
            // The folder choices inside it nest further modal dialogs.
            whenShown(f => f is formSourcePath, dialog =>
            {
                ListBox paths = get<ListBox>(dialog, "listBoxPath");
                chooseFolder(dialog, "buttonNewPath_Click", music);
                chooseFolder(dialog, "buttonNewPath_Click", music2);
                // root contains both sources and is added as a third path only so that it can be
                // removed again.
                chooseFolder(dialog, "buttonNewPath_Click", root);
                // This first delete happens before the test picks any index, and the assertion
                // requires that all three paths remain.
                call(dialog, "buttonDeletePath_Click", null, EventArgs.Empty);
                Assert.Equal(3, paths.Items.Count);
                // Index 2 is root, the third path added, so music and music2 remain, as checked
                // after the dialog closes.
                paths.SelectedIndex = 2;
                call(dialog, "buttonDeletePath_Click", null, EventArgs.Empty);
                chooseFolder(dialog, "buttonPlaylistPath_Click", playlistFolder);
                // Accept is clicked through the button, which ends the dialog so the menu call can
                // return and the checks below run.
                get<Button>(dialog, "buttonAccept").PerformClick();
            });
            menu(main, "toolStripMenuItemSourcePath");

            Assert.Equal(new[] { music, music2 }, Data.listPath.ToArray());
            Assert.Equal(playlistFolder, Data.pathPlaylist);
            // The selection box starts with "All", followed by the folder name of each source in
            // the order the sources were added.
            Assert.Equal(new[] { "All", "music", "music2" }, items(get<ToolStripComboBox>(main, "toolStripComboBoxSelection").Items).ToArray());
            string[] index = Data.listIndex.ToArray();
            // Sorted on both sides, so only the contents of the index are checked, not its order.
            Array.Sort(index, StringComparer.Ordinal);
            // Twelve entries are expected. Neither the text file nor the title in the too-deep
            // folder appears.
            string[] expected = {
                Path.Combine(music, "CD1") + "@0",
                Path.Combine(music, "CD1", "AlbumA") + "@1",
                entry(music, "CD1", "AlbumA", "01. Abba - Waterloo.flac"),
                entry(music, "CD1", "AlbumA", "02. Abba - Fernando.flac"),
                Path.Combine(music, "CD1", "AlbumB") + "@1",
                entry(music, "CD1", "AlbumB", "01. Queen - Innuendo.flac"),
                Path.Combine(music, "CD2") + "@0",
                Path.Combine(music, "CD2", "AlbumC") + "@1",
                entry(music, "CD2", "AlbumC", "03. Beatles - Help.flac"),
                Path.Combine(music2, "Best") + "@0",
                Path.Combine(music2, "Best", "AlbumD") + "@1",
                entry(music2, "Best", "AlbumD", "01. Toto - Africa.flac") };
            Array.Sort(expected, StringComparer.Ordinal);
            Assert.Equal(expected, index);

            // A source path gone from disk adds nothing; the others are indexed and saved.
            Directory.Delete(music2, true);
            // A fresh dialog's Accept re-indexes from Data.listPath, which still names the deleted
            // music2.
            using (formSourcePath dialog = new formSourcePath())
                call(dialog, "buttonAccept_Click", null, EventArgs.Empty);
            // 12 entries minus the 3 from music2 (Best@0, AlbumD@1 and its title) leaves 9.
            Assert.Equal(9, Data.listIndex.Count);
        }
    
        [Fact]
        public void SelectionShowsAllCdsOrOnlyThoseOfOneSource()
        {
            formMusicFlacs main = startIndexed();
            ToolStripComboBox selection = get<ToolStripComboBox>(main, "toolStripComboBoxSelection");
            ListBox cds = get<ListBox>(main, "listBoxCd");
            // With "All" chosen, the CDs of both sources appear in ordinal order, so "Best"
            // precedes "CD1". Index 1 is music and index 2 is music2.
            Assert.Equal(new[] { "Best", "CD1", "CD2" }, items(cds.Items).ToArray());
            selection.SelectedIndex = 1;
            Assert.Equal(new[] { "CD1", "CD2" }, items(cds.Items).ToArray());
            selection.SelectedIndex = 2;
            Assert.Equal(new[] { "Best" }, items(cds.Items).ToArray());
        }

        [Fact]
        public void BrowsingFillsAlbumsAndTitlesAndTypingJumpsToACd()
        {
            formMusicFlacs main = startIndexed();
            ListBox cds = get<ListBox>(main, "listBoxCd");
            ListBox albums = get<ListBox>(main, "listBoxAlbum");
            ListBox titles = get<ListBox>(main, "listBoxTitle");
            // Choosing a CD lists its albums and also the titles of its first album, AlbumA, whose
            // first title becomes the current text.
            cds.SelectedItem = "CD1";
            Assert.Equal(new[] { "AlbumA", "AlbumB" }, items(albums.Items).ToArray());
            Assert.Equal(new[] { entry(music, "CD1", "AlbumA", "01. Abba - Waterloo.flac"), entry(music, "CD1", "AlbumA", "02. Abba - Fernando.flac") }, items(titles.Items).ToArray());
            Data.structExtract shown = Data.extractFilename(titles.Text);
            // "01. Abba - Waterloo.flac" splits into number "01", artist and title, with the
            // extension dropped.
            Assert.Equal(new[] { "01", "Abba", "Waterloo" }, new[] { shown.nummer, shown.artist, shown.title });

            // The keys "c", "d", "2" typed in turn must land on CD2 despite the lower case. The
            // album and title lists follow, down to CD2's only title.
            foreach (char key in "cd2")
                call(main, "listBoxCd_KeyPress", cds, new KeyPressEventArgs(key));
            Assert.Equal("CD2", cds.Text);
            Assert.Equal(entry(music, "CD2", "AlbumC", "03. Beatles - Help.flac"), titles.Text);
        }

        [Fact]
        public void ExtractFilenameSplitsAnEntryAndThrowsOnANameWithoutArtist()
        {
            // Only the first " - " separates artist from title, so "Title - Live" stays whole. The
            // "@2" is stripped from filename, and cd and album come from the two parent folders.
            Data.structExtract extract = Data.extractFilename(entry(music, "CD1", "AlbumA", "07. Artist - Title - Live.flac"));
            Assert.Equal(Path.Combine(music, "CD1", "AlbumA", "07. Artist - Title - Live.flac"), extract.filename);
            Assert.Equal(new[] { "CD1", "AlbumA", "07", "Artist", "Title - Live" }, new[] { extract.cd, extract.album, extract.nummer, extract.artist, extract.title });
            // A name with no " - " throws. The exception type is not pinned, hence ThrowsAny.
            Assert.ThrowsAny<Exception>(() => Data.extractFilename(entry(music, "CD1", "AlbumA", "07. Title.flac")));
        }

        [Fact]
        public void SelectingATitleShowsItsStreamTagsCoverAndLength()
        {
            formMusicFlacs main = startIndexed();
            // Best has one indexed title, so choosing it makes the AlbumD title current. Every
            // value below comes from the sample file that all titles are copied from.
            get<ListBox>(main, "listBoxCd").SelectedItem = "Best";
            Assert.Equal("Format: Flac Audio", get<ToolStripStatusLabel>(main, "toolStripStatusLabelFormat").Text);
            Assert.Equal("Samplerate: 44100 Hz", get<ToolStripStatusLabel>(main, "toolStripStatusLabelSamplerate").Text);
            Assert.StartsWith("Bitrate: ", get<ToolStripStatusLabel>(main, "toolStripStatusLabelBitrate").Text);
            Assert.Equal("Channel: 2", get<ToolStripStatusLabel>(main, "toolStripStatusLabelChannel").Text);
            Assert.Equal("Year: 1999", get<ToolStripStatusLabel>(main, "toolStripStatusLabelYear").Text);
            Assert.NotNull(get<PictureBox>(main, "pictureBoxEmbededPicture").Image);
            // The sample lasts 10 seconds, shown as "00:10". The progress bar's Maximum is also
            // 10, so it counts in seconds.
            Assert.Equal("00:10", get<ToolStripTextBox>(main, "toolStripTextBoxLength").Text);
            Assert.Equal(10, get<ProgressBar>(main, "progressBarPosition").Maximum);
        }

        [Fact]
        public void PlayCountsUpPauseHoldsJumpAddsFiveSecondsStopResets()
        {
            formMusicFlacs main = startIndexed();
            ToolStripTextBox position = get<ToolStripTextBox>(main, "toolStripTextBoxPosition");
            // Checks that the position box was laid out with a usable width before playback
            // starts.
            Assert.True(position.TextBox.Width > 5);
            tool(main, "toolStripButtonPlay");
            // Over a second of play, so the paused position cannot still read "00:00".
            Thread.Sleep(1100);
            tool(main, "toolStripButtonPause");
            // setPosition is called directly to refresh the position text instead of waiting for
            // the window to update it.
            main.setPosition();
            string paused = position.Text;
            Assert.NotEqual("00:00", paused);
            // Half a second of pause must leave the position unchanged.
            Thread.Sleep(500);
            main.setPosition();
            Assert.Equal(paused, position.Text);
            tool(main, "toolStripButtonJumpForward");
            main.setPosition();
            // Substring(3) takes the seconds of "mm:ss". For example, a pause at "00:01" must read
            // "00:06" after the jump. This only holds under a minute, which the 10-second sample
            // guarantees.
            Assert.Equal("00:" + (int.Parse(paused.Substring(3)) + 5).ToString("00"), position.Text);
            tool(main, "toolStripButtonStop");
            main.setPosition();
            Assert.Equal("00:00", position.Text);
        }

        [Fact]
        public void SearchFindsByCriterionAndCaseSelectsTheHitAndKeepsItsSettings()
        {
            formMusicFlacs main = startIndexed();
            // Search opens without blocking, so open can find the window straight after the menu
            // call.
            menu(main, "toolStripMenuItemSearch");
            formSearch search = open<formSearch>();
            ListBox hits = get<ListBox>(search, "listBoxSearch");
            get<TextBox>(search, "textBoxText").Text = "abba";
            get<RadioButton>(search, "radioButtonArtist").Checked = true;
            call(search, "buttonSearch_Click", null, EventArgs.Empty);
            // Case-insensitive artist search for "abba" finds both AlbumA titles. The selected hit
            // is also selected in the main title list.
            Assert.Equal(2, hits.Items.Count);
            Assert.Equal(hits.Text, get<ListBox>(main, "listBoxTitle").Text);

            get<CheckBox>(search, "checkBoxCaseSensitive").Checked = true;
            call(search, "buttonSearch_Click", null, EventArgs.Empty);
            // Case-sensitive now, so "abba" no longer matches "Abba". "Help" then finds nothing as
            // an artist, and one hit as a title.
            Assert.Empty(hits.Items);
            get<TextBox>(search, "textBoxText").Text = "Help";
            call(search, "buttonSearch_Click", null, EventArgs.Empty);
            Assert.Empty(hits.Items);
            get<RadioButton>(search, "radioButtonTitle").Checked = true;
            call(search, "buttonSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { entry(music, "CD2", "AlbumC", "03. Beatles - Help.flac") }, items(hits.Items).ToArray());
            Assert.Equal(hits.Text, get<ListBox>(main, "listBoxTitle").Text);

            // Closing re-enables the menu item. Reopening must bring back the last text, criterion
            // and case setting.
            search.Close();
            Assert.True(get<ToolStripMenuItem>(main, "toolStripMenuItemSearch").Enabled);
            menu(main, "toolStripMenuItemSearch");
            search = open<formSearch>();
            Assert.Equal("Help", get<TextBox>(search, "textBoxText").Text);
            Assert.True(get<RadioButton>(search, "radioButtonTitle").Checked);
            Assert.True(get<CheckBox>(search, "checkBoxCaseSensitive").Checked);
        }

        [Fact]
        public void InfoCountsTheIndexListsTheCdShowsTagsAndAcceptSelects()
        {
            // An album folder with no titles still counts. That gives 4 CDs (CD1, CD2, CD3, Best),
            // 5 albums (A, B, C, D, NoTitles) and 5 titles.
            Directory.CreateDirectory(Path.Combine(music, "CD3", "NoTitles"));
            formMusicFlacs main = startIndexed();
            get<ListBox>(main, "listBoxCd").SelectedItem = "CD3";
            menu(main, "toolStripMenuItemInfo");
            formInfo info = open<formInfo>();
            // Accept with an empty list passes nothing on.
            call(info, "buttonAccept_Click", null, EventArgs.Empty);
            // The info window is still open and follows the new CD: CD1 has 3 titles, two in
            // AlbumA and one in AlbumB.
            get<ListBox>(main, "listBoxCd").SelectedItem = "CD1";
            Assert.Equal(new[] { "4", "5", "5" }, new[] { get<TextBox>(info, "textBoxNumberCd").Text, get<TextBox>(info, "textBoxNumberAlbum").Text, get<TextBox>(info, "textBoxNumberTitle").Text });
            ListBox titles = get<ListBox>(info, "listBoxTitles");
            Assert.Equal(3, titles.Items.Count);
            Assert.Equal(Path.Combine(music, "CD1", "AlbumA", "01. Abba - Waterloo.flac"), get<TextBox>(info, "textBoxFilename").Text);
            // These tag values are the sample's and are the same in every copy.
            Assert.Equal(new[] { "Song", "Artist", "Album", "1999", "1" }, new[] { get<Label>(info, "labelId3Title").Text, get<Label>(info, "labelId3Artist").Text, get<Label>(info, "labelId3Album").Text, get<Label>(info, "labelId3Year").Text, get<Label>(info, "labelId3Track").Text });

            // Each item is the title taken from the filename, a tab, then the index entry. Accept
            // selects that entry in the main title list.
            titles.SelectedItem = "Innuendo\t" + entry(music, "CD1", "AlbumB", "01. Queen - Innuendo.flac");
            call(info, "buttonAccept_Click", null, EventArgs.Empty);
            Assert.Equal(entry(music, "CD1", "AlbumB", "01. Queen - Innuendo.flac"), get<ListBox>(main, "listBoxTitle").Text);
        }

        [Fact]
        public void ARestartRestoresPathsSelectionAndTheLastTitle()
        {
            formMusicFlacs main = startIndexed();
            get<ToolStripComboBox>(main, "toolStripComboBoxSelection").SelectedIndex = 1;
            get<ListBox>(main, "listBoxCd").SelectedItem = "CD2";
            // Exit goes through the menu handler, as a user's choice would, before a second window
            // is created with start() alone.
            menu(main, "toolStripMenuItemFileExit");

            main = start();
            Assert.Equal(new[] { music, music2 }, Data.listPath.ToArray());
            Assert.Equal(playlistFolder, Data.pathPlaylist);
            Assert.Equal(1, get<ToolStripComboBox>(main, "toolStripComboBoxSelection").SelectedIndex);
            Assert.Equal(entry(music, "CD2", "AlbumC", "03. Beatles - Help.flac"), get<ListBox>(main, "listBoxTitle").Text);
        }

        [Fact]
        public void FftWindowOpensRepaintsWhilePlayingAndClosingEnablesTheMenu()
        {
            formMusicFlacs main = startIndexed();
            // The FFT window opens without blocking and disables its menu item while it is open.
            menu(main, "toolStripMenuItemFFT");
            formFFT fft = open<formFFT>();
            Assert.True(fft.Visible);
            Assert.False(get<ToolStripMenuItem>(main, "toolStripMenuItemFFT").Enabled);
            tool(main, "toolStripButtonPlay");
            // Forces a paint while playing. The test only needs this not to throw.
            fft.Refresh();
            fft.Close();
            Assert.True(get<ToolStripMenuItem>(main, "toolStripMenuItemFFT").Enabled);
        }

        [Fact]
        public void AboutShowsNameAndVersionAndOkCloses()
        {
            formMusicFlacs main = startIndexed();
            string shown = null;
            // About is modal, so the labels are read and OK is pressed from inside its loop. The
            // assertion then runs once the menu call returns.
            whenShown(f => f is formAbout, about =>
            {
                shown = get<Label>(about, "labelName").Text + " " + get<Label>(about, "labelVersion").Text;
                get<Button>(about, "buttonOk").PerformClick();
            });
            menu(main, "toolStripMenuItemHelpAbout");
            Assert.Equal("MusicFlacs Version 1.0.0.0", shown);
        }
}
}
