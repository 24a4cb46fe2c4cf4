/*
 * Tests of the playlist window and of MusicSaver, a separate form that plays entries from the
 * saved playlist. A playlist is built by selecting a CD in the main window and calling the
 * playlist's Add handler, which appends the main window's current title. A second Add of the same
 * title brings up formPlaylistMsg, answered through whenShown. The saver tests first build and
 * close a MusicFlacs session, then drive the saver's timer tick, song drawing and mouse handlers
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MusicFlacs;
using Xunit;

namespace MusicTests
{
    public class PlaylistTests : FormTest
    {
        /// <summary>
        /// Selecting a CD makes its first title current, and Add appends that title, as the
        /// contents checked after a delete show.
        /// </summary>
        private static void add(formMusicFlacs main, formPlaylist playlist, string cd)
        {
            get<ListBox>(main, "listBoxCd").SelectedItem = cd;
            call(playlist, "buttonAdd_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// The current title is still the last one added, so Add offers a duplicate and must ask
        /// first. "No" keeps 3 entries, "Yes" makes 4.
        /// </summary>
        private static void addAgain(formPlaylist playlist, string answer)
        {
            whenShown(f => f is formPlaylistMsg, msg => get<Button>(msg, answer).PerformClick());
            call(playlist, "buttonAdd_Click", null, EventArgs.Empty);
        }

        private formPlaylist openPlaylist(formMusicFlacs main)
        {
            menu(main, "toolStripMenuItemPlaylist");
            return open<formPlaylist>();
        }

        /// <summary>
        /// A playlist of the titles of CD2, Best and CD1 (in that order), made in the playlist window.
        /// </summary>
        private formPlaylist threeTitles(formMusicFlacs main)
        {
            formPlaylist playlist = openPlaylist(main);
            add(main, playlist, "CD2");
            add(main, playlist, "Best");
            add(main, playlist, "CD1");
            return playlist;
        }

        /// <summary>
        /// Indexes the collection in MusicFlacs, with or without a playlist of three titles made
        /// there, closes it and starts the saver.
        /// </summary>
        private MusicSaver.MusicSaver startSaver(bool withPlaylist)
        {
            formMusicFlacs main = startIndexed();
            if (withPlaylist)
                threeTitles(main);
            main.Close();
            // Built with an 800 by 600 bounds rectangle and shown non-modally, so the test can
            // inspect its fields at once.
            MusicSaver.MusicSaver saver = new MusicSaver.MusicSaver(new Rectangle(0, 0, 800, 600));
            saver.Show();
            return saver;
        }

        [Fact]
        public void PlaylistAddsAsksBeforeADuplicateDeletesAndIsSavedForTheNextOpening()
        {
            formMusicFlacs main = startIndexed();
            formPlaylist playlist = threeTitles(main);
            ListBox list = get<ListBox>(playlist, "listBoxPlaylist");
            addAgain(playlist, "buttonPlaylistNo");
            Assert.Equal(3, list.Items.Count);
            addAgain(playlist, "buttonPlaylistYes");
            Assert.Equal(4, list.Items.Count);
            list.SelectedIndex = 0;
            // Removes the CD2 title at index 0, leaving Best's title and two copies of CD1's first
            // title.
            call(playlist, "buttonDelete_Click", null, EventArgs.Empty);
            string[] saved = items(list.Items).ToArray();
            Assert.Equal(new[] { entry(music2, "Best", "AlbumD", "01. Toto - Africa.flac"), entry(music, "CD1", "AlbumA", "01. Abba - Waterloo.flac"), entry(music, "CD1", "AlbumA", "01. Abba - Waterloo.flac") }, saved);
            // The file stores each entry as "#", the index of its source in listPath (music 0,
            // music2 1), then the path under that source with "/" separators, keeping "@2".
            Assert.Equal(new[] { "#1/Best/AlbumD/01. Toto - Africa.flac@2", "#0/CD1/AlbumA/01. Abba - Waterloo.flac@2", "#0/CD1/AlbumA/01. Abba - Waterloo.flac@2" }, File.ReadAllLines(Path.Combine(playlistFolder, "playlist.txt")));

            playlist.Close();
            Assert.True(get<ToolStripMenuItem>(main, "toolStripMenuItemPlaylist").Enabled);
            playlist = openPlaylist(main);
            // Reopening loads exactly what was saved before the close.
            Assert.Equal(saved, items(get<ListBox>(playlist, "listBoxPlaylist").Items).ToArray());
        }

        [Fact]
        public void AtTheEndOfASongTheNextPlaylistEntryPlays()
        {
            formMusicFlacs main = startIndexed();
            formPlaylist playlist = threeTitles(main);
            ListBox list = get<ListBox>(playlist, "listBoxPlaylist");
            // Index 2, the last entry, is played and then moved to its 10-second end. setPosition
            // must notice the end and wrap round to entry 0.
            list.SelectedIndex = 2;
            tool(main, "toolStripButtonPlay");
            libZPlay.TStreamTime nearEnd = new libZPlay.TStreamTime();
            nearEnd.sec = 10;
            Data.player.Seek(libZPlay.TTimeFormat.tfSecond, ref nearEnd, libZPlay.TSeekMethod.smFromBeginning);
            main.setPosition();

            Assert.Equal(0, list.SelectedIndex);
            Assert.Equal(entry(music, "CD2", "AlbumC", "03. Beatles - Help.flac"), get<ListBox>(main, "listBoxTitle").Text);
            // Play stays disabled because the next title is already playing. After a further
            // second its position has moved.
            Assert.False(get<ToolStripButton>(main, "toolStripButtonPlay").Enabled);
            System.Threading.Thread.Sleep(1100);
            main.setPosition();
            Assert.NotEqual("00:00", get<ToolStripTextBox>(main, "toolStripTextBoxPosition").Text);
        }

        [Fact]
        public void SaverPlaysRandomPlaylistEntriesEachOnceBeforeAnyRepeats()
        {
            MusicSaver.MusicSaver saver = startSaver(true);
            // Three entries, resolved to full paths of files that exist.
            Assert.Equal(3, MusicSaver.Data.listPlaylist.Count);
            Assert.All(MusicSaver.Data.listPlaylist, file => Assert.True(File.Exists(file)));
            // Rebuilds the file name from the number, artist and title on display. It must match
            // one of the playlist files.
            string shown = get<string>(saver, "nr") + ". " + get<string>(saver, "artist") + " - " + get<string>(saver, "title") + ".flac";
            Assert.Contains(MusicSaver.Data.listPlaylist, file => file.EndsWith(Path.DirectorySeparatorChar + shown));
            // 10000 for the 10-second sample, so the length is held in milliseconds.
            Assert.Equal(10000u, get<uint>(saver, "songLength"));
            Assert.NotNull(get<PictureBox>(saver, "pictureBoxCdLabel").Image);

            // The song in play ends: the tick moves on to another song.
            libZPlay.ZPlay player = get<libZPlay.ZPlay>(saver, "player");
            libZPlay.TStreamTime end = new libZPlay.TStreamTime();
            end.sec = 10;
            player.Seek(libZPlay.TTimeFormat.tfSecond, ref end, libZPlay.TSeekMethod.smFromBeginning);
            call(saver, "timerMusicSaver_Tick", null, EventArgs.Empty);
            // listNum marks played entries with 1. After the tick, the first song and the one that
            // follows it are both marked.
            Assert.Equal(2, get<List<int>>(saver, "listNum").FindAll(n => n == 1).Count);

            // No song is drawn twice before all have played, however long the playlist.
            for (int i = 3; i < 60; i++)
                MusicSaver.Data.listPlaylist.Add("song" + i);
            // Padded to 60 entries and reset, so the next 60 draws must give each index 0 to 59
            // exactly once.
            call(saver, "ClearListNum");
            List<int> drawn = new List<int>();
            for (int i = 0; i < 60; i++)
                drawn.Add((int)call(saver, "CalcSongNum"));
            drawn.Sort();
            Assert.Equal(Enumerable.Range(0, 60), drawn);
            call(saver, "CalcSongNum");
            // The 61st draw finds every entry played and starts a new round, leaving a single
            // mark.
            Assert.Single(get<List<int>>(saver, "listNum").FindAll(n => n == 1));

            // A name without " - " shows whole as the title; a song that fails to open ends at
            // the next tick.
            MusicSaver.Data.listPlaylist.Clear();
            MusicSaver.Data.listPlaylist.Add(Path.Combine(root, "Intro.flac"));
            MusicSaver.Data.listPlaylist.Add(Path.Combine(root, "02. Gone - Away.flac"));
            call(saver, "ClearListNum");
            // With index 1 marked as played, index 0 is the only entry play can draw, so
            // "Intro.flac" is picked.
            get<List<int>>(saver, "listNum")[1] = 1;
            call(saver, "play");
            Assert.Equal(new[] { "", "Intro.flac" }, new[] { get<string>(saver, "artist"), get<string>(saver, "title") });
            call(saver, "timerMusicSaver_Tick", null, EventArgs.Empty);
            Assert.Single(get<List<int>>(saver, "listNum").FindAll(n => n == 1));
        }

        [Fact]
        public void SaverWithoutAPlaylistFileSaysSoAndShowsABlackScreen()
        {
            string message = null;
            // The saver form also has the text "MusicSaver", so it is excluded to catch only the
            // message box it shows.
            whenShown(f => f.Text == "MusicSaver" && !(f is MusicSaver.MusicSaver), box =>
            {
                message = box.Text;
                box.Close();
            });
            MusicSaver.MusicSaver saver = startSaver(false);
            Assert.Equal("MusicSaver", message);
            Assert.Empty(MusicSaver.Data.listPlaylist);
            // With no playlist, the saver still paints a plain black form without throwing.
            Assert.Equal(Color.Black, saver.BackColor);
            saver.Refresh();
        }
    
        [Fact]
        public void SaverGoesOnWhileThePointerStandsStillOverTheCover()
        {
            MusicSaver.MusicSaver saver = startSaver(true);
            PictureBox cover = get<PictureBox>(saver, "pictureBoxCdLabel");
            // The same screen point is reported twice: once to the saver at (300, 200), then to
            // the cover in its own client coordinates by subtracting its Left and Top. A pointer
            // that has not moved must not end the saver.
            call(saver, "MusicSaver_MouseMove", saver, new MouseEventArgs(MouseButtons.None, 0, 300, 200, 0));
            call(saver, "pictureBoxCdLabel_MouseMove", cover, new MouseEventArgs(MouseButtons.None, 0, 300 - cover.Left, 200 - cover.Top, 0));
            Assert.True(saver.Visible);
        }
}
}
