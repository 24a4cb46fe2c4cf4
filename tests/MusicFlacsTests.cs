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
            whenShown(f => f is formSourcePath, dialog =>
            {
                ListBox paths = get<ListBox>(dialog, "listBoxPath");
                chooseFolder(dialog, "buttonNewPath_Click", music);
                chooseFolder(dialog, "buttonNewPath_Click", music2);
                chooseFolder(dialog, "buttonNewPath_Click", root);
                call(dialog, "buttonDeletePath_Click", null, EventArgs.Empty);
                Assert.Equal(3, paths.Items.Count);
                paths.SelectedIndex = 2;
                call(dialog, "buttonDeletePath_Click", null, EventArgs.Empty);
                chooseFolder(dialog, "buttonPlaylistPath_Click", playlistFolder);
                get<Button>(dialog, "buttonAccept").PerformClick();
            });
            menu(main, "toolStripMenuItemSourcePath");

            Assert.Equal(new[] { music, music2 }, Data.listPath.ToArray());
            Assert.Equal(playlistFolder, Data.pathPlaylist);
            Assert.Equal(new[] { "All", "music", "music2" }, items(get<ToolStripComboBox>(main, "toolStripComboBoxSelection").Items).ToArray());
            string[] index = Data.listIndex.ToArray();
            Array.Sort(index, StringComparer.Ordinal);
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
        }
    }
}
