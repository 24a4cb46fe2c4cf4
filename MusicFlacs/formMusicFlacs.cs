/*
 * Main window of a music player that browses a folder-based library in three linked lists (cd,
 * album, title) and plays the chosen file through the shared Data.player object. The lists are
 * filled from the index entries in Data.listIndex. Choosing a source in the combo reloads the
 * index and the cd list. Each cd or album selection then refills the next list and selects its
 * first row, if there is one, and selecting a title opens that file with playback stopped. A 200
 * ms timer polls the position, VU levels, volume slides and end of track. The View menu opens
 * secondary windows, which call back into this form and re-enable their menu item when they close.
 */
namespace MusicFlacs {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Diagnostics;
  using System.Threading;
  using System.IO;

  /// <summary>
  /// Holds the playback state flags shared by the toolbar handler, Play, setMediaTools and the
  /// timer-driven setPosition. Every library action goes through the static Data and Files helpers.
  /// </summary>
  public class formMusicFlacs : System.Windows.Forms.Form {
    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MenuStrip menuStripMusicFlacs;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
    private System.Windows.Forms.ToolStrip toolStripMusicFlacs;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSourcePath;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ListBox listBoxCd;
    private System.Windows.Forms.StatusStrip statusStripMusicFlacs;
    private System.Windows.Forms.ListBox listBoxAlbum;
    private System.Windows.Forms.ListBox listBoxTitle;
    private System.Windows.Forms.PictureBox pictureBoxEmbededPicture;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpAbout;
    private System.Windows.Forms.ToolStripButton toolStripButtonPlay;
    private System.Windows.Forms.ToolStripButton toolStripButtonPause;
    private System.Windows.Forms.ToolStripButton toolStripButtonStop;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripTextBox toolStripTextBoxPosition;
    private System.Windows.Forms.ToolStripTextBox toolStripTextBoxLength;
    private System.Windows.Forms.Timer timerMusicFlacs;
    private System.Windows.Forms.ProgressBar progressBarPosition;

    internal System.Windows.Forms.ProgressBar progressLeftVu;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFormat;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeperator1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSamplerate;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeperator2;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelBitrate;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeperator3;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelChannel;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeperator4;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelYear;
    private System.Windows.Forms.ToolStripButton toolStripButtonJumpForward;
    private System.Windows.Forms.ToolStripButton toolStripButtonJumpBackward;
    private System.Windows.Forms.ToolStripButton toolStripButtonFastForward;
    private System.Windows.Forms.ToolStripButton toolStripButtonNormalForward;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonEcho;
    private System.Windows.Forms.ToolStripButton toolStripButtonVocalcut;
    private System.Windows.Forms.ToolStripButton toolStripButtonSidecut;
    private System.Windows.Forms.ToolStripButton toolStripButtonLoop2;
    private System.Windows.Forms.ToolStripButton toolStripButtonReverse;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEqualizer;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFFT;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearch;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInfo;
    private System.Windows.Forms.ToolStripButton toolStripButtonFileExit;
    private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSelection;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSyntaxTest;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeperator5;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSelection;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlaylist;
    internal System.Windows.Forms.ProgressBar progressRightVu;
    internal System.Windows.Forms.VScrollBar vScrollBarLeftMasterVolume;
    internal System.Windows.Forms.VScrollBar vScrollBarRightMasterVolume;
    internal System.Windows.Forms.VScrollBar vScrollBarRightPlayerVolume;
    internal System.Windows.Forms.VScrollBar vScrollBarLeftPlayerVolume;
    internal System.Windows.Forms.GroupBox groupBoxMasterVolume;
    internal System.Windows.Forms.VScrollBar VScrollBarPitch;
    internal System.Windows.Forms.VScrollBar VScrollBarTempo;
    internal System.Windows.Forms.VScrollBar VScrollBarRate;
    private System.Windows.Forms.Button buttonPTRReset;
    internal System.Windows.Forms.GroupBox groupBoxPTR;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton toolStripButtonPrefade;
    private ToolStripLabel toolStripLabelWelretra;
    /// <summary>
    /// Disposes the designer container, which holds the timer created with it, then lets the base
    /// form release its controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the layout. Every menu item's Click goes to MenuItemHandler and every toolbar
    /// button's Click goes to ToolItemHandler, which tell the senders apart by reference. Most
    /// transport buttons start disabled until a title is loaded. The timer starts enabled at 200
    /// ms. Every scroll bar has LargeChange 1, so its full range is reachable: 0..100 for the
    /// volume bars and 0..200 for pitch, tempo and rate, which start at 100.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMusicFlacs));
            this.menuStripMusicFlacs = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSourcePath = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSyntaxTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEqualizer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFFT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPlaylist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMusicFlacs = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFileExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxSelection = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonJumpForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonJumpBackward = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFastForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNormalForward = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBoxPosition = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxLength = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLoop2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEcho = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonVocalcut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSidecut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrefade = new System.Windows.Forms.ToolStripButton();
            this.listBoxCd = new System.Windows.Forms.ListBox();
            this.statusStripMusicFlacs = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelFormat = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeperator1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSamplerate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeperator2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelBitrate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeperator3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelChannel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeperator4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeperator5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSelection = new System.Windows.Forms.ToolStripStatusLabel();
            this.listBoxAlbum = new System.Windows.Forms.ListBox();
            this.listBoxTitle = new System.Windows.Forms.ListBox();
            this.pictureBoxEmbededPicture = new System.Windows.Forms.PictureBox();
            this.timerMusicFlacs = new System.Windows.Forms.Timer(this.components);
            this.progressBarPosition = new System.Windows.Forms.ProgressBar();
            this.progressLeftVu = new System.Windows.Forms.ProgressBar();
            this.progressRightVu = new System.Windows.Forms.ProgressBar();
            this.vScrollBarLeftMasterVolume = new System.Windows.Forms.VScrollBar();
            this.vScrollBarRightMasterVolume = new System.Windows.Forms.VScrollBar();
            this.vScrollBarRightPlayerVolume = new System.Windows.Forms.VScrollBar();
            this.vScrollBarLeftPlayerVolume = new System.Windows.Forms.VScrollBar();
            this.groupBoxMasterVolume = new System.Windows.Forms.GroupBox();
            this.VScrollBarPitch = new System.Windows.Forms.VScrollBar();
            this.VScrollBarTempo = new System.Windows.Forms.VScrollBar();
            this.VScrollBarRate = new System.Windows.Forms.VScrollBar();
            this.buttonPTRReset = new System.Windows.Forms.Button();
            this.groupBoxPTR = new System.Windows.Forms.GroupBox();
            this.toolStripLabelWelretra = new System.Windows.Forms.ToolStripLabel();
            this.menuStripMusicFlacs.SuspendLayout();
            this.toolStripMusicFlacs.SuspendLayout();
            this.statusStripMusicFlacs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEmbededPicture)).BeginInit();
            this.groupBoxMasterVolume.SuspendLayout();
            this.groupBoxPTR.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMusicFlacs
            // 
            this.menuStripMusicFlacs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemView,
            this.toolStripMenuItemHelp});
            this.menuStripMusicFlacs.Location = new System.Drawing.Point(0, 0);
            this.menuStripMusicFlacs.Name = "menuStripMusicFlacs";
            this.menuStripMusicFlacs.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStripMusicFlacs.Size = new System.Drawing.Size(836, 24);
            this.menuStripMusicFlacs.TabIndex = 0;
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSourcePath,
            this.toolStripMenuItemSyntaxTest,
            this.toolStripMenuItem1,
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItemFile.Text = "&File";
            // 
            // toolStripMenuItemSourcePath
            // 
            this.toolStripMenuItemSourcePath.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSourcePath.Image")));
            this.toolStripMenuItemSourcePath.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripMenuItemSourcePath.Name = "toolStripMenuItemSourcePath";
            this.toolStripMenuItemSourcePath.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemSourcePath.Text = "Source &Path";
            this.toolStripMenuItemSourcePath.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemSyntaxTest
            // 
            this.toolStripMenuItemSyntaxTest.Name = "toolStripMenuItemSyntaxTest";
            this.toolStripMenuItemSyntaxTest.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemSyntaxTest.Text = "Syntax &Test";
            this.toolStripMenuItemSyntaxTest.Visible = false;
            this.toolStripMenuItemSyntaxTest.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(134, 6);
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemFileExit.Image")));
            this.toolStripMenuItemFileExit.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Size = new System.Drawing.Size(137, 22);
            this.toolStripMenuItemFileExit.Text = "&Exit";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInfo,
            this.toolStripMenuItemSearch,
            this.toolStripMenuItemEqualizer,
            this.toolStripMenuItemFFT,
            this.toolStripMenuItemPlaylist});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemView.Text = "&View";
            // 
            // toolStripMenuItemInfo
            // 
            this.toolStripMenuItemInfo.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripMenuItemInfo.Name = "toolStripMenuItemInfo";
            this.toolStripMenuItemInfo.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.toolStripMenuItemInfo.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItemInfo.Text = "&Info";
            this.toolStripMenuItemInfo.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemSearch
            // 
            this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
            this.toolStripMenuItemSearch.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.toolStripMenuItemSearch.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItemSearch.Text = "&Search";
            this.toolStripMenuItemSearch.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemEqualizer
            // 
            this.toolStripMenuItemEqualizer.Name = "toolStripMenuItemEqualizer";
            this.toolStripMenuItemEqualizer.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.toolStripMenuItemEqualizer.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItemEqualizer.Text = "&Equalizer";
            this.toolStripMenuItemEqualizer.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemFFT
            // 
            this.toolStripMenuItemFFT.Name = "toolStripMenuItemFFT";
            this.toolStripMenuItemFFT.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItemFFT.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItemFFT.Text = "&FFT";
            this.toolStripMenuItemFFT.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemPlaylist
            // 
            this.toolStripMenuItemPlaylist.Name = "toolStripMenuItemPlaylist";
            this.toolStripMenuItemPlaylist.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.toolStripMenuItemPlaylist.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItemPlaylist.Text = "&Playlist";
            this.toolStripMenuItemPlaylist.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelpAbout});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemHelp.Text = "&Help";
            // 
            // toolStripMenuItemHelpAbout
            // 
            this.toolStripMenuItemHelpAbout.Name = "toolStripMenuItemHelpAbout";
            this.toolStripMenuItemHelpAbout.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.toolStripMenuItemHelpAbout.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItemHelpAbout.Text = "&About";
            this.toolStripMenuItemHelpAbout.Click += new System.EventHandler(this.MenuItemHandler);
            // 
            // toolStripMusicFlacs
            // 
            this.toolStripMusicFlacs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMusicFlacs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFileExit,
            this.toolStripSeparator1,
            this.toolStripComboBoxSelection,
            this.toolStripSeparator4,
            this.toolStripButtonPlay,
            this.toolStripButtonPause,
            this.toolStripButtonStop,
            this.toolStripButtonJumpForward,
            this.toolStripButtonJumpBackward,
            this.toolStripButtonFastForward,
            this.toolStripButtonNormalForward,
            this.toolStripSeparator2,
            this.toolStripTextBoxPosition,
            this.toolStripTextBoxLength,
            this.toolStripSeparator3,
            this.toolStripButtonLoop2,
            this.toolStripSeparator5,
            this.toolStripButtonReverse,
            this.toolStripSeparator6,
            this.toolStripButtonEcho,
            this.toolStripButtonVocalcut,
            this.toolStripButtonSidecut,
            this.toolStripSeparator7,
            this.toolStripButtonPrefade,
            this.toolStripLabelWelretra});
            this.toolStripMusicFlacs.Location = new System.Drawing.Point(0, 24);
            this.toolStripMusicFlacs.Name = "toolStripMusicFlacs";
            this.toolStripMusicFlacs.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMusicFlacs.Size = new System.Drawing.Size(836, 25);
            this.toolStripMusicFlacs.TabIndex = 1;
            // 
            // toolStripButtonFileExit
            // 
            this.toolStripButtonFileExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFileExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileExit.Image")));
            this.toolStripButtonFileExit.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonFileExit.Name = "toolStripButtonFileExit";
            this.toolStripButtonFileExit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFileExit.Text = "Exit";
            this.toolStripButtonFileExit.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripComboBoxSelection
            // 
            this.toolStripComboBoxSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxSelection.Name = "toolStripComboBoxSelection";
            this.toolStripComboBoxSelection.Size = new System.Drawing.Size(80, 25);
            this.toolStripComboBoxSelection.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSelection_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPlay
            // 
            this.toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPlay.Enabled = false;
            this.toolStripButtonPlay.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPlay.Image")));
            this.toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonPlay.Name = "toolStripButtonPlay";
            this.toolStripButtonPlay.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPlay.Text = "Play";
            this.toolStripButtonPlay.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonPause
            // 
            this.toolStripButtonPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPause.Enabled = false;
            this.toolStripButtonPause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPause.Image")));
            this.toolStripButtonPause.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonPause.Name = "toolStripButtonPause";
            this.toolStripButtonPause.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPause.Text = "Pause";
            this.toolStripButtonPause.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonStop
            // 
            this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStop.Enabled = false;
            this.toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStop.Image")));
            this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonStop.Name = "toolStripButtonStop";
            this.toolStripButtonStop.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStop.Text = "Stop";
            this.toolStripButtonStop.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonJumpForward
            // 
            this.toolStripButtonJumpForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonJumpForward.Enabled = false;
            this.toolStripButtonJumpForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonJumpForward.Image")));
            this.toolStripButtonJumpForward.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonJumpForward.Name = "toolStripButtonJumpForward";
            this.toolStripButtonJumpForward.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonJumpForward.Text = "Jump Forward";
            this.toolStripButtonJumpForward.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonJumpBackward
            // 
            this.toolStripButtonJumpBackward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonJumpBackward.Enabled = false;
            this.toolStripButtonJumpBackward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonJumpBackward.Image")));
            this.toolStripButtonJumpBackward.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonJumpBackward.Name = "toolStripButtonJumpBackward";
            this.toolStripButtonJumpBackward.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonJumpBackward.Text = "Jump Backward";
            this.toolStripButtonJumpBackward.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonFastForward
            // 
            this.toolStripButtonFastForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFastForward.Enabled = false;
            this.toolStripButtonFastForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFastForward.Image")));
            this.toolStripButtonFastForward.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonFastForward.Name = "toolStripButtonFastForward";
            this.toolStripButtonFastForward.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFastForward.Text = "Fast Forward";
            this.toolStripButtonFastForward.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonNormalForward
            // 
            this.toolStripButtonNormalForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNormalForward.Enabled = false;
            this.toolStripButtonNormalForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNormalForward.Image")));
            this.toolStripButtonNormalForward.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonNormalForward.Name = "toolStripButtonNormalForward";
            this.toolStripButtonNormalForward.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNormalForward.Text = "Normal Forward";
            this.toolStripButtonNormalForward.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripTextBoxPosition
            // 
            this.toolStripTextBoxPosition.Name = "toolStripTextBoxPosition";
            this.toolStripTextBoxPosition.Size = new System.Drawing.Size(40, 25);
            this.toolStripTextBoxPosition.Text = "00:00";
            this.toolStripTextBoxPosition.ToolTipText = "Position";
            // 
            // toolStripTextBoxLength
            // 
            this.toolStripTextBoxLength.Name = "toolStripTextBoxLength";
            this.toolStripTextBoxLength.Size = new System.Drawing.Size(40, 25);
            this.toolStripTextBoxLength.Text = "00:00";
            this.toolStripTextBoxLength.ToolTipText = "Length";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLoop2
            // 
            this.toolStripButtonLoop2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLoop2.Enabled = false;
            this.toolStripButtonLoop2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLoop2.Image")));
            this.toolStripButtonLoop2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoop2.Name = "toolStripButtonLoop2";
            this.toolStripButtonLoop2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonLoop2.Text = "Loop 2sec";
            this.toolStripButtonLoop2.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonReverse
            // 
            this.toolStripButtonReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReverse.Enabled = false;
            this.toolStripButtonReverse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReverse.Image")));
            this.toolStripButtonReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReverse.Name = "toolStripButtonReverse";
            this.toolStripButtonReverse.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonReverse.Text = "Reverse";
            this.toolStripButtonReverse.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonEcho
            // 
            this.toolStripButtonEcho.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEcho.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEcho.Image")));
            this.toolStripButtonEcho.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEcho.Name = "toolStripButtonEcho";
            this.toolStripButtonEcho.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEcho.Text = "Echo";
            this.toolStripButtonEcho.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonVocalcut
            // 
            this.toolStripButtonVocalcut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVocalcut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonVocalcut.Image")));
            this.toolStripButtonVocalcut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonVocalcut.Name = "toolStripButtonVocalcut";
            this.toolStripButtonVocalcut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonVocalcut.Text = "Vocal cut";
            this.toolStripButtonVocalcut.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripButtonSidecut
            // 
            this.toolStripButtonSidecut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSidecut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSidecut.Image")));
            this.toolStripButtonSidecut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSidecut.Name = "toolStripButtonSidecut";
            this.toolStripButtonSidecut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSidecut.Text = "Side cut";
            this.toolStripButtonSidecut.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPrefade
            // 
            this.toolStripButtonPrefade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrefade.Enabled = false;
            this.toolStripButtonPrefade.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrefade.Image")));
            this.toolStripButtonPrefade.ImageTransparentColor = System.Drawing.Color.Purple;
            this.toolStripButtonPrefade.Name = "toolStripButtonPrefade";
            this.toolStripButtonPrefade.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrefade.Text = "Prefade Songs";
            this.toolStripButtonPrefade.Click += new System.EventHandler(this.ToolItemHandler);
            // 
            // listBoxCd
            // 
            this.listBoxCd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxCd.FormattingEnabled = true;
            this.listBoxCd.Location = new System.Drawing.Point(12, 56);
            this.listBoxCd.Name = "listBoxCd";
            this.listBoxCd.Size = new System.Drawing.Size(200, 459);
            this.listBoxCd.Sorted = true;
            this.listBoxCd.TabIndex = 2;
            this.listBoxCd.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxCd_DrawItem);
            this.listBoxCd.SelectedIndexChanged += new System.EventHandler(this.listBoxCd_SelectedIndexChanged);
            this.listBoxCd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxCd_KeyPress);
            // 
            // statusStripMusicFlacs
            // 
            this.statusStripMusicFlacs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelFormat,
            this.toolStripStatusLabelSeperator1,
            this.toolStripStatusLabelSamplerate,
            this.toolStripStatusLabelSeperator2,
            this.toolStripStatusLabelBitrate,
            this.toolStripStatusLabelSeperator3,
            this.toolStripStatusLabelChannel,
            this.toolStripStatusLabelSeperator4,
            this.toolStripStatusLabelYear,
            this.toolStripStatusLabelSeperator5,
            this.toolStripStatusLabelSelection});
            this.statusStripMusicFlacs.Location = new System.Drawing.Point(0, 522);
            this.statusStripMusicFlacs.Name = "statusStripMusicFlacs";
            this.statusStripMusicFlacs.Size = new System.Drawing.Size(836, 22);
            this.statusStripMusicFlacs.TabIndex = 3;
            // 
            // toolStripStatusLabelFormat
            // 
            this.toolStripStatusLabelFormat.Name = "toolStripStatusLabelFormat";
            this.toolStripStatusLabelFormat.Size = new System.Drawing.Size(45, 17);
            this.toolStripStatusLabelFormat.Text = "Format";
            // 
            // toolStripStatusLabelSeperator1
            // 
            this.toolStripStatusLabelSeperator1.Name = "toolStripStatusLabelSeperator1";
            this.toolStripStatusLabelSeperator1.Size = new System.Drawing.Size(14, 17);
            this.toolStripStatusLabelSeperator1.Text = "#";
            // 
            // toolStripStatusLabelSamplerate
            // 
            this.toolStripStatusLabelSamplerate.Name = "toolStripStatusLabelSamplerate";
            this.toolStripStatusLabelSamplerate.Size = new System.Drawing.Size(66, 17);
            this.toolStripStatusLabelSamplerate.Text = "Samplerate";
            // 
            // toolStripStatusLabelSeperator2
            // 
            this.toolStripStatusLabelSeperator2.Name = "toolStripStatusLabelSeperator2";
            this.toolStripStatusLabelSeperator2.Size = new System.Drawing.Size(14, 17);
            this.toolStripStatusLabelSeperator2.Text = "#";
            // 
            // toolStripStatusLabelBitrate
            // 
            this.toolStripStatusLabelBitrate.Name = "toolStripStatusLabelBitrate";
            this.toolStripStatusLabelBitrate.Size = new System.Drawing.Size(41, 17);
            this.toolStripStatusLabelBitrate.Text = "Bitrate";
            // 
            // toolStripStatusLabelSeperator3
            // 
            this.toolStripStatusLabelSeperator3.Name = "toolStripStatusLabelSeperator3";
            this.toolStripStatusLabelSeperator3.Size = new System.Drawing.Size(14, 17);
            this.toolStripStatusLabelSeperator3.Text = "#";
            // 
            // toolStripStatusLabelChannel
            // 
            this.toolStripStatusLabelChannel.Name = "toolStripStatusLabelChannel";
            this.toolStripStatusLabelChannel.Size = new System.Drawing.Size(51, 17);
            this.toolStripStatusLabelChannel.Text = "Channel";
            // 
            // toolStripStatusLabelSeperator4
            // 
            this.toolStripStatusLabelSeperator4.Name = "toolStripStatusLabelSeperator4";
            this.toolStripStatusLabelSeperator4.Size = new System.Drawing.Size(14, 17);
            this.toolStripStatusLabelSeperator4.Text = "#";
            // 
            // toolStripStatusLabelYear
            // 
            this.toolStripStatusLabelYear.Name = "toolStripStatusLabelYear";
            this.toolStripStatusLabelYear.Size = new System.Drawing.Size(30, 17);
            this.toolStripStatusLabelYear.Text = "Year";
            // 
            // toolStripStatusLabelSeperator5
            // 
            this.toolStripStatusLabelSeperator5.Name = "toolStripStatusLabelSeperator5";
            this.toolStripStatusLabelSeperator5.Size = new System.Drawing.Size(14, 17);
            this.toolStripStatusLabelSeperator5.Text = "#";
            // 
            // toolStripStatusLabelSelection
            // 
            this.toolStripStatusLabelSelection.Name = "toolStripStatusLabelSelection";
            this.toolStripStatusLabelSelection.Size = new System.Drawing.Size(55, 17);
            this.toolStripStatusLabelSelection.Text = "Selection";
            // 
            // listBoxAlbum
            // 
            this.listBoxAlbum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxAlbum.FormattingEnabled = true;
            this.listBoxAlbum.Location = new System.Drawing.Point(224, 56);
            this.listBoxAlbum.Name = "listBoxAlbum";
            this.listBoxAlbum.Size = new System.Drawing.Size(412, 173);
            this.listBoxAlbum.Sorted = true;
            this.listBoxAlbum.TabIndex = 6;
            this.listBoxAlbum.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxAlbum_DrawItem);
            this.listBoxAlbum.SelectedIndexChanged += new System.EventHandler(this.listBoxAlbum_SelectedIndexChanged);
            // 
            // listBoxTitle
            // 
            this.listBoxTitle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxTitle.FormattingEnabled = true;
            this.listBoxTitle.Location = new System.Drawing.Point(224, 238);
            this.listBoxTitle.Name = "listBoxTitle";
            this.listBoxTitle.Size = new System.Drawing.Size(412, 277);
            this.listBoxTitle.Sorted = true;
            this.listBoxTitle.TabIndex = 8;
            this.listBoxTitle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxTitle_DrawItem);
            this.listBoxTitle.SelectedIndexChanged += new System.EventHandler(this.listBoxTitle_SelectedIndexChanged);
            // 
            // pictureBoxEmbededPicture
            // 
            this.pictureBoxEmbededPicture.Location = new System.Drawing.Point(649, 342);
            this.pictureBoxEmbededPicture.Name = "pictureBoxEmbededPicture";
            this.pictureBoxEmbededPicture.Size = new System.Drawing.Size(173, 173);
            this.pictureBoxEmbededPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxEmbededPicture.TabIndex = 13;
            this.pictureBoxEmbededPicture.TabStop = false;
            // 
            // timerMusicFlacs
            // 
            this.timerMusicFlacs.Enabled = true;
            this.timerMusicFlacs.Interval = 200;
            this.timerMusicFlacs.Tick += new System.EventHandler(this.timerMusicFlacs_Tick);
            // 
            // progressBarPosition
            // 
            this.progressBarPosition.Location = new System.Drawing.Point(649, 238);
            this.progressBarPosition.Name = "progressBarPosition";
            this.progressBarPosition.Size = new System.Drawing.Size(173, 23);
            this.progressBarPosition.TabIndex = 16;
            this.progressBarPosition.MouseClick += new System.Windows.Forms.MouseEventHandler(this.progressBarPosition_MouseClick);
            // 
            // progressLeftVu
            // 
            this.progressLeftVu.Location = new System.Drawing.Point(649, 275);
            this.progressLeftVu.Name = "progressLeftVu";
            this.progressLeftVu.Size = new System.Drawing.Size(173, 25);
            this.progressLeftVu.Step = 1;
            this.progressLeftVu.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressLeftVu.TabIndex = 20;
            // 
            // progressRightVu
            // 
            this.progressRightVu.Location = new System.Drawing.Point(649, 304);
            this.progressRightVu.Name = "progressRightVu";
            this.progressRightVu.Size = new System.Drawing.Size(173, 23);
            this.progressRightVu.Step = 1;
            this.progressRightVu.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressRightVu.TabIndex = 21;
            // 
            // vScrollBarLeftMasterVolume
            // 
            this.vScrollBarLeftMasterVolume.LargeChange = 1;
            this.vScrollBarLeftMasterVolume.Location = new System.Drawing.Point(6, 21);
            this.vScrollBarLeftMasterVolume.Name = "vScrollBarLeftMasterVolume";
            this.vScrollBarLeftMasterVolume.Size = new System.Drawing.Size(20, 144);
            this.vScrollBarLeftMasterVolume.TabIndex = 0;
            this.vScrollBarLeftMasterVolume.ValueChanged += new System.EventHandler(this.vScrollBarLeftMasterVolume_ValueChanged);
            // 
            // vScrollBarRightMasterVolume
            // 
            this.vScrollBarRightMasterVolume.LargeChange = 1;
            this.vScrollBarRightMasterVolume.Location = new System.Drawing.Point(27, 21);
            this.vScrollBarRightMasterVolume.Name = "vScrollBarRightMasterVolume";
            this.vScrollBarRightMasterVolume.Size = new System.Drawing.Size(20, 144);
            this.vScrollBarRightMasterVolume.TabIndex = 1;
            this.vScrollBarRightMasterVolume.ValueChanged += new System.EventHandler(this.vScrollBarRightMasterVolume_ValueChanged);
            // 
            // vScrollBarRightPlayerVolume
            // 
            this.vScrollBarRightPlayerVolume.LargeChange = 1;
            this.vScrollBarRightPlayerVolume.Location = new System.Drawing.Point(73, 21);
            this.vScrollBarRightPlayerVolume.Name = "vScrollBarRightPlayerVolume";
            this.vScrollBarRightPlayerVolume.Size = new System.Drawing.Size(20, 144);
            this.vScrollBarRightPlayerVolume.TabIndex = 1;
            this.vScrollBarRightPlayerVolume.ValueChanged += new System.EventHandler(this.vScrollBarRightPlayerVolume_ValueChanged);
            // 
            // vScrollBarLeftPlayerVolume
            // 
            this.vScrollBarLeftPlayerVolume.LargeChange = 1;
            this.vScrollBarLeftPlayerVolume.Location = new System.Drawing.Point(52, 21);
            this.vScrollBarLeftPlayerVolume.Name = "vScrollBarLeftPlayerVolume";
            this.vScrollBarLeftPlayerVolume.Size = new System.Drawing.Size(20, 144);
            this.vScrollBarLeftPlayerVolume.TabIndex = 0;
            this.vScrollBarLeftPlayerVolume.ValueChanged += new System.EventHandler(this.vScrollBarLeftPlayerVolume_ValueChanged);
            // 
            // groupBoxMasterVolume
            // 
            this.groupBoxMasterVolume.Controls.Add(this.vScrollBarLeftPlayerVolume);
            this.groupBoxMasterVolume.Controls.Add(this.vScrollBarRightPlayerVolume);
            this.groupBoxMasterVolume.Controls.Add(this.vScrollBarRightMasterVolume);
            this.groupBoxMasterVolume.Controls.Add(this.vScrollBarLeftMasterVolume);
            this.groupBoxMasterVolume.Location = new System.Drawing.Point(649, 56);
            this.groupBoxMasterVolume.Name = "groupBoxMasterVolume";
            this.groupBoxMasterVolume.Size = new System.Drawing.Size(99, 173);
            this.groupBoxMasterVolume.TabIndex = 30;
            this.groupBoxMasterVolume.TabStop = false;
            this.groupBoxMasterVolume.Text = "Master Volume";
            // 
            // VScrollBarPitch
            // 
            this.VScrollBarPitch.LargeChange = 1;
            this.VScrollBarPitch.Location = new System.Drawing.Point(6, 21);
            this.VScrollBarPitch.Maximum = 200;
            this.VScrollBarPitch.Name = "VScrollBarPitch";
            this.VScrollBarPitch.Size = new System.Drawing.Size(16, 108);
            this.VScrollBarPitch.TabIndex = 0;
            this.VScrollBarPitch.Value = 100;
            this.VScrollBarPitch.ValueChanged += new System.EventHandler(this.VScrollBarPitch_ValueChanged);
            // 
            // VScrollBarTempo
            // 
            this.VScrollBarTempo.LargeChange = 1;
            this.VScrollBarTempo.Location = new System.Drawing.Point(26, 21);
            this.VScrollBarTempo.Maximum = 200;
            this.VScrollBarTempo.Name = "VScrollBarTempo";
            this.VScrollBarTempo.Size = new System.Drawing.Size(16, 108);
            this.VScrollBarTempo.TabIndex = 1;
            this.VScrollBarTempo.Value = 100;
            this.VScrollBarTempo.ValueChanged += new System.EventHandler(this.VScrollBarTempo_ValueChanged);
            // 
            // VScrollBarRate
            // 
            this.VScrollBarRate.LargeChange = 1;
            this.VScrollBarRate.Location = new System.Drawing.Point(46, 21);
            this.VScrollBarRate.Maximum = 200;
            this.VScrollBarRate.Name = "VScrollBarRate";
            this.VScrollBarRate.Size = new System.Drawing.Size(16, 108);
            this.VScrollBarRate.TabIndex = 2;
            this.VScrollBarRate.Value = 100;
            this.VScrollBarRate.ValueChanged += new System.EventHandler(this.VScrollBarRate_ValueChanged);
            // 
            // buttonPTRReset
            // 
            this.buttonPTRReset.Location = new System.Drawing.Point(6, 136);
            this.buttonPTRReset.Name = "buttonPTRReset";
            this.buttonPTRReset.Size = new System.Drawing.Size(56, 23);
            this.buttonPTRReset.TabIndex = 3;
            this.buttonPTRReset.Text = "Reset";
            this.buttonPTRReset.UseVisualStyleBackColor = true;
            this.buttonPTRReset.Click += new System.EventHandler(this.buttonPTRReset_Click);
            // 
            // groupBoxPTR
            // 
            this.groupBoxPTR.Controls.Add(this.buttonPTRReset);
            this.groupBoxPTR.Controls.Add(this.VScrollBarRate);
            this.groupBoxPTR.Controls.Add(this.VScrollBarTempo);
            this.groupBoxPTR.Controls.Add(this.VScrollBarPitch);
            this.groupBoxPTR.Location = new System.Drawing.Point(754, 56);
            this.groupBoxPTR.Name = "groupBoxPTR";
            this.groupBoxPTR.Size = new System.Drawing.Size(68, 165);
            this.groupBoxPTR.TabIndex = 31;
            this.groupBoxPTR.TabStop = false;
            this.groupBoxPTR.Text = "PTR";
            // 
            // toolStripLabelWelretra
            // 
            this.toolStripLabelWelretra.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelWelretra.IsLink = true;
            this.toolStripLabelWelretra.Name = "toolStripLabelWelretra";
            this.toolStripLabelWelretra.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabelWelretra.Text = "welretra.com";
            this.toolStripLabelWelretra.Click += new System.EventHandler(this.toolStripLabelWelretra_Click);
            // 
            // formMusicFlacs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(836, 544);
            this.Controls.Add(this.groupBoxPTR);
            this.Controls.Add(this.groupBoxMasterVolume);
            this.Controls.Add(this.progressRightVu);
            this.Controls.Add(this.progressLeftVu);
            this.Controls.Add(this.progressBarPosition);
            this.Controls.Add(this.pictureBoxEmbededPicture);
            this.Controls.Add(this.listBoxCd);
            this.Controls.Add(this.listBoxTitle);
            this.Controls.Add(this.listBoxAlbum);
            this.Controls.Add(this.toolStripMusicFlacs);
            this.Controls.Add(this.menuStripMusicFlacs);
            this.Controls.Add(this.statusStripMusicFlacs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMusicFlacs;
            this.MaximizeBox = false;
            this.Name = "formMusicFlacs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MusicFlacs";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formMusicFlacs_FormClosed);
            this.Load += new System.EventHandler(this.formMusicFlacs_Load);
            this.menuStripMusicFlacs.ResumeLayout(false);
            this.menuStripMusicFlacs.PerformLayout();
            this.toolStripMusicFlacs.ResumeLayout(false);
            this.toolStripMusicFlacs.PerformLayout();
            this.statusStripMusicFlacs.ResumeLayout(false);
            this.statusStripMusicFlacs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEmbededPicture)).EndInit();
            this.groupBoxMasterVolume.ResumeLayout(false);
            this.groupBoxPTR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion 

    /// <summary>
    /// Set only when the Playlist view is opened; setPosition calls it only while that menu item is
    /// disabled.
    /// </summary>
    private formPlaylist playlist;
    /// <summary>
    /// Time of the previous key press in the cd list, used to decide whether typed keys continue
    /// one prefix search.
    /// </summary>
    private DateTime lastKeyPress;
    /// <summary>
    /// Prefix typed so far in the cd list; it is reset after a pause of 1.5 s or more.
    /// </summary>
    private String searchString;
    /// <summary>
    /// True after a new file is opened or playback is stopped, so Play starts the stream instead of
    /// resuming it.
    /// </summary>
    public bool songChanged;
    /// <summary>
    /// Set only around setPosition's own slider updates, so that the player-volume handlers do not
    /// write the value back to the player.
    /// </summary>
    private bool BlockLeft;
    private bool BlockRight;
    /// <summary>
    /// Toggle states for the effect buttons; each is kept in step with its button's Checked state.
    /// </summary>
    private bool echo;
    private bool vocalCut;
    private bool sideCut;
    private bool reverse;
    /// <summary>
    /// Length of the current track in milliseconds, read in setMediaTools(false); used for the
    /// prefade seek and the end-of-track test.
    /// </summary>
    private uint songLength;
    /// <summary>
    /// True once Prefade has started a track; the next Prefade press then moves on to the following
    /// title.
    /// </summary>
    private bool prevadeEnable;

    /// <summary>
    /// The order matters: Data.Init must create the player before the volume bars and echo settings
    /// are touched, and Files.openInit must load the source paths before the combo is filled.
    /// </summary>
    public formMusicFlacs() {
      this.InitializeComponent();
      Data.Init();
      Files.openInit();
      toolStripComboBoxAdd();
      songChanged = false;
      prevadeEnable = false;
      toolStripTextBoxPosition.Text = "00:00";
      toolStripTextBoxLength.Text = "00:00";
      int vol_left = 0;
      int vol_right = 0;

      // Each bar assignment below raises ValueChanged, which writes both channels back using the
      // other bar's current value. Both channels match the player again only after each pair has
      // been set.
      Data.player.GetMasterVolume(ref vol_left, ref vol_right);
      // The scroll bars grow downward, so they hold 100 minus the volume: a volume of 80 becomes a
      // bar value of 20, and the handlers invert it the same way when writing back.
      vScrollBarLeftMasterVolume.Value = 100 - vol_left;
      vScrollBarRightMasterVolume.Value = 100 - vol_right;
      Data.player.GetPlayerVolume(ref vol_left, ref vol_right);
      vScrollBarLeftPlayerVolume.Value = 100 - vol_left;
      vScrollBarRightPlayerVolume.Value = 100 - vol_right;

      // Two echo stages: a 500 ms delay and a 30 ms delay, both mixing source and echo at 50 each.
      libZPlay.TEchoEffect[] echoEffect = new libZPlay.TEchoEffect[2];
      echoEffect[0].nLeftDelay = 500;
      echoEffect[0].nLeftSrcVolume = 50;
      echoEffect[0].nLeftEchoVolume = 50;
      echoEffect[0].nRightDelay = 500;
      echoEffect[0].nRightSrcVolume = 50;
      echoEffect[0].nRightEchoVolume = 50;
      echoEffect[1].nLeftDelay = 30;
      echoEffect[1].nLeftSrcVolume = 50;
      echoEffect[1].nLeftEchoVolume = 50;
      echoEffect[1].nRightDelay = 30;
      echoEffect[1].nRightSrcVolume = 50;
      echoEffect[1].nRightEchoVolume = 50;
      // Only the parameters are stored here; echo stays off until the Echo button calls
      // EnableEcho.
      Data.player.SetEchoParam(ref echoEffect, 2);
      echo = false;
      reverse = false;
      // Setting the index raises SelectedIndexChanged, which loads the index and cascades through
      // the cd, album and title lists, opening the first title.
      toolStripComboBoxSelection.SelectedIndex = Data.selection;

      // This reselects the song from the previous session; the stored value is the title list text
      // saved in FormClosed.
      if (Data.lastSong != "")
        titlesSelect(Data.lastSong);
    }

    /// <summary>
    /// Runs once the form has its final screen position, which the constructor cannot yet rely on.
    /// </summary>
    private void formMusicFlacs_Load(object sender, EventArgs e) {
      // These are screen coordinates just to the right of and below the cd list, stored in Data
      // for the other view windows to use.
      Data.viewsLeft = this.Left + listBoxCd.Left + listBoxCd.Width + 8;
      Data.viewsTop = this.Top + toolStripMusicFlacs.Height + listBoxCd.Top + 8;
    }

    /// <summary>
    /// Called back by the info window to jump the lists to a given index entry.
    /// </summary>
    public void infoTitlesSelect(string item) {
      titlesSelect(item);
    }

    /// <summary>
    /// Called by the info window when it closes, so it can be opened again.
    /// </summary>
    public void infoClose() {
      toolStripMenuItemInfo.Enabled = true;
    }

    public void searchTitlesSelect(string item) {
      titlesSelect(item);
    }

    public void searchClose() {
      toolStripMenuItemSearch.Enabled = true;
    }

    public void equalizerClose() {
      toolStripMenuItemEqualizer.Enabled = true;
    }

    public void fftClose() {
      toolStripMenuItemFFT.Enabled = true;
    }

    public void playlistClose() {
      toolStripMenuItemPlaylist.Enabled = true;
    }

    /// <summary>
    /// Walks the three lists in order. Each SelectedIndex assignment raises that list's handler,
    /// which reloads the next list, so the album and title lists must be searched only after the
    /// level above has been set. When several rows match, the last one wins; when none match, row 0
    /// is used. Setting an index that is already selected raises no event, so the lists are then
    /// left as they are.
    /// </summary>
    private void titlesSelect(string item) {
      Data.structExtract extraction = Data.extractFilename(item);
      int j;
      int cdIndex = 0;
      // Throws if item contains no path separator, since Substring would then get -1; the cd computed
      // here is not used afterwards.
      j = item.IndexOf(Path.DirectorySeparatorChar);
      string cd = item.Substring(0, j);
      for (j = 0; j < listBoxCd.Items.Count; j++) {
        if (listBoxCd.Items[j].ToString() == extraction.cd)
          cdIndex = j;
      }
      listBoxCd.SelectedIndex = cdIndex;
      int albumIndex = 0;
      for (j = 0; j < listBoxAlbum.Items.Count; j++) {
        if (listBoxAlbum.Items[j].ToString() == extraction.album)
          albumIndex = j;
      }
      listBoxAlbum.SelectedIndex = albumIndex;
      int titleIndex = 0;
      // Titles are compared on number, artist and title only, so a renamed folder still matches.
      // Entries that fail to parse are skipped, and if nothing matches the first row is selected.
      for (int k = 0; k < listBoxTitle.Items.Count; k++) {
        try {
          Data.structExtract tmp = Data.extractFilename(listBoxTitle.Items[k].ToString());
          string str1 = tmp.nummer + tmp.artist + tmp.title;
          string str2 = extraction.nummer + extraction.artist + extraction.title;
          if (str1 == str2) titleIndex = k;
        } catch {

        }
      }
      listBoxTitle.SelectedIndex = titleIndex;
      // The entry carries a two-character marker suffix, which is removed to get the file path.
      Data.player.OpenFile(item.Substring(0, item.Length - 2), libZPlay.TStreamFormat.sfAutodetect);
    }

    /// <summary>
    /// Each branch compares the sender by reference, so one click runs exactly one branch.
    /// </summary>
    private void MenuItemHandler(object sender, EventArgs e) {
      Form formSourcePath;
      if (sender == toolStripMenuItemSourcePath) {
        formSourcePath = new formSourcePath();
        if (formSourcePath.ShowDialog() == DialogResult.OK) {
          // Items.Clear in toolStripComboBoxAdd drops the selection, so setting index 0 ("All")
          // always raises SelectedIndexChanged and reloads the lists from the new paths.
          toolStripComboBoxAdd();
          toolStripComboBoxSelection.SelectedIndex = 0;
        }
        formSourcePath.Dispose();
      }
      if (sender == toolStripMenuItemFileExit)
        fileExit();
      // This item is hidden by the designer. It prints title entries whose last segment, minus its
      // final 7 characters, splits into more than two parts on " - ".
      if (sender == toolStripMenuItemSyntaxTest) {
        for (int i = 0; i < Data.listIndex.Count; i++) {
          string str1 = Data.listIndex[i];
          if (str1.Contains("@2")) {
            int j = str1.LastIndexOf(Path.DirectorySeparatorChar);
            string str2 = str1.Substring(j, str1.Length - j - 7);
            string[] parts = str2.Split(new string[] { " - " }, StringSplitOptions.None);
            if (parts.Length > 2)
              Console.WriteLine(str1);
          }
        }
      }
      if (sender == toolStripMenuItemInfo) {
        // Each view disables its menu item while open, which blocks a second instance; the
        // window's close callback on this form re-enables it.
        toolStripMenuItemInfo.Enabled = false;
        Form form = new formInfo(this);
        form.Show();
        if (listBoxTitle.Items.Count > 0) {
          Data.structExtract extraction = Data.extractFilename(listBoxTitle.Text);
          // When the info window is already open, it is kept pointing at the selected file.
          Data.infoTextBoxRefeshList.Text = extraction.filename;
        }
      }
      if (sender == toolStripMenuItemSearch) {
        toolStripMenuItemSearch.Enabled = false;
        Form form = new formSearch(this);
        form.Show();
      }
      if (sender == toolStripMenuItemEqualizer) {
        toolStripMenuItemEqualizer.Enabled = false;
        Form form = new formEqualizer(this);
        form.Show(); 
      }
      if (sender == toolStripMenuItemFFT) {
        toolStripMenuItemFFT.Enabled = false;
        Form form = new formFFT(this);
        form.Show();
      }
      if (sender == toolStripMenuItemPlaylist) {
        toolStripMenuItemPlaylist.Enabled = false;
        playlist = new formPlaylist(this);
        playlist.Show();
      }
      if (sender == toolStripMenuItemHelpAbout)
        helpAbout();
    }

    private void ToolItemHandler(object sender, EventArgs e) {
      if (sender == toolStripButtonFileExit)
        fileExit();
      if (sender == toolStripButtonPlay)
        Play();
      // Pause disables only the seek, reverse and loop buttons; Play's resume branch re-enables
      // exactly these. Stop and tempo stay enabled, so the stream can still be stopped while
      // paused.
      if (sender == toolStripButtonPause) {
        Data.player.PausePlayback();
        toolStripButtonPlay.Enabled = true;
        toolStripButtonPause.Enabled = false;
        toolStripButtonJumpForward.Enabled = false;
        toolStripButtonJumpBackward.Enabled = false;
        toolStripButtonReverse.Enabled = false;
        toolStripButtonLoop2.Enabled = false;
        // Clearing this breaks the prefade chain, so the next Prefade press replays the current
        // track from its one-third point.
        prevadeEnable = false;
      }
      // setMediaTools(false) also rereads the stream length and sets songChanged, so the next Play
      // starts from the beginning.
      if (sender == toolStripButtonStop) {
        Data.player.StopPlayback();
        setMediaTools(false);
      }
      if (sender == toolStripButtonJumpForward) {
        // seek seconds from current position
        libZPlay.TStreamTime seekpos = new libZPlay.TStreamTime();
        // A fixed 5-second step relative to the playing position.
        seekpos.sec = 5;
        Data.player.Seek(libZPlay.TTimeFormat.tfSecond, ref seekpos, libZPlay.TSeekMethod.smFromCurrentForward);
      }
      if (sender == toolStripButtonJumpBackward) {
        // seek seconds from current position
        libZPlay.TStreamTime seekpos = new libZPlay.TStreamTime();
        seekpos.sec = 5;
        Data.player.Seek(libZPlay.TTimeFormat.tfSecond, ref seekpos, libZPlay.TSeekMethod.smFromCurrentBackward);
      }
      if (sender == toolStripButtonFastForward) {
        // speed up the playback
        Data.player.SetTempo(150);
        // VScrollBarTempo shows 200 minus the tempo, so 50 stands for the 150 set just above.
        // Setting it raises ValueChanged, which sets the same tempo a second time.
        VScrollBarTempo.Value = 50;
      }
      if (sender == toolStripButtonNormalForward) {
        Data.player.SetTempo(100);
        VScrollBarTempo.Value = 100;
      }
      if (sender == toolStripButtonLoop2) {
        libZPlay.TStreamTime looppos = new libZPlay.TStreamTime();
        libZPlay.TStreamTime loopposPlus2 = new libZPlay.TStreamTime();
        // For example, a position of 42 s loops 42 to 44 s.
        Data.player.GetPosition(ref looppos);
        // The loop runs from the current second to two seconds later, and plays 3 times.
        loopposPlus2.sec = Convert.ToUInt32(looppos.sec + 2);
        Data.player.PlayLoop(libZPlay.TTimeFormat.tfSecond, ref looppos,
        libZPlay.TTimeFormat.tfSecond, ref loopposPlus2, 3, true);
      }
      // Reverse and echo keep a private flag alongside the button's Checked state and send the
      // flag to the player on each click.
      if (sender == toolStripButtonReverse) {
        toolStripButtonReverse.Checked = !toolStripButtonReverse.Checked;
        reverse = !reverse;
        Data.player.ReverseMode(reverse);
      }
      if (sender == toolStripButtonEcho) {
        toolStripButtonEcho.Checked = !toolStripButtonEcho.Checked;
        echo = !echo;
        Data.player.EnableEcho(echo);
      }
      bool leftCut, rightCut;
      // Vocal cut and side cut share StereoCut, so turning either one on clears the other's flag
      // and button first.
      if (sender == toolStripButtonVocalcut) {
        toolStripButtonSidecut.Checked = false;
        sideCut = false;
        toolStripButtonVocalcut.Checked = !toolStripButtonVocalcut.Checked;
        vocalCut = !vocalCut;
        leftCut = vocalCut;
        rightCut = false;
        // Vocal cut passes (vocalCut, false, true) and side cut passes (sideCut, true, false) to
        // StereoCut. Turning one off sends its first argument as false.
        Data.player.StereoCut(leftCut, rightCut, true);
      }
      if (sender == toolStripButtonSidecut) {
        toolStripButtonVocalcut.Checked = false;
        vocalCut = false;
        toolStripButtonSidecut.Checked = !toolStripButtonSidecut.Checked;
        sideCut = !sideCut;
        leftCut = sideCut;
        rightCut = true;
        Data.player.StereoCut(leftCut, rightCut, false);
      }
      // The first press plays the current track from a third of its length; later presses, while
      // the chain flag stays set, advance one title and wrap from the last row to the first.
      if (sender == toolStripButtonPrefade) {
        Data.player.StopPlayback();

        // Play next song on prevadeEnable is true
        if (prevadeEnable) {
          // Moving the selection raises listBoxTitle_SelectedIndexChanged, which opens the next
          // file and resets the media tools. That must happen before the seek below, which acts on
          // the newly opened stream.
          if (listBoxTitle.SelectedIndex < listBoxTitle.Items.Count - 1)
            listBoxTitle.SelectedIndex += 1;
          else
            listBoxTitle.SelectedIndex = 0;
        }

        // start playing the song from the 1/3 position
        libZPlay.TStreamTime seekpos = new libZPlay.TStreamTime();
        // songLength is in milliseconds. For example, a 180000 ms track gives 180 s, and a third
        // of that is 60 s. Integer division rounds down.
        seekpos.sec = songLength / 1000 / 3;
        Data.player.Seek(libZPlay.TTimeFormat.tfSecond, ref seekpos, libZPlay.TSeekMethod.smFromBeginning);
        Data.player.StartPlayback();
        // setMediaTools clears prevadeEnable, so the flag must be set after this call or the chain
        // would never continue.
        setMediaTools(true);
        toolStripButtonPlay.Enabled = false;
        prevadeEnable = true;
      }
    }

    private void fileExit() {
      // Close rather than Application.Exit: Mono's Application.Exit skips FormClosed, where the
      // settings are saved; closing the main window ends the program on both runtimes.
      Close();
    }

    /// <summary>
    /// Called by the Play button and also public for the other windows.
    /// </summary>
    public void Play() {
      // After a new file is opened (songChanged), playback has to start fresh; otherwise a paused
      // stream is resumed in place.
      if (songChanged) {
        Data.player.StartPlayback();
        setMediaTools(true);
        songChanged = false;
      }
      else {
        // The resume branch re-enables only the buttons that Pause disabled; Stop and the tempo
        // buttons kept their state.
        Data.player.ResumePlayback();
        toolStripButtonPause.Enabled = true;
        toolStripButtonJumpForward.Enabled = true;
        toolStripButtonJumpBackward.Enabled = true;
        toolStripButtonReverse.Enabled = true;
        toolStripButtonLoop2.Enabled = true;
      }
      toolStripButtonPlay.Enabled = false;
    }

    /// <summary>
    /// Shown modally and disposed as soon as it closes.
    /// </summary>
    private void helpAbout() {
      Form formHelpAbout = new formAbout();
      formHelpAbout.ShowDialog();
      formHelpAbout.Dispose();
    }

    /// <summary>
    /// Passing false stops playback, marks the song as changed so that Play starts it from the
    /// beginning, and reads the length into songLength. Either branch keeps Prefade enabled and
    /// clears the prefade chain flag.
    /// </summary>
    private void setMediaTools(bool b) {
      // Only the false branch touches the stream: it stops it, re-enables Play and reads the
      // length. The true branch only enables the buttons.
      if (!b) {
        Data.player.StopPlayback();
        toolStripButtonPlay.Enabled = true;
        songChanged = true;
        libZPlay.TStreamInfo info = new libZPlay.TStreamInfo();
        Data.player.GetStreamInfo(ref info);
        toolStripTextBoxLength.Text = calcTime(info.Length.ms);
        songLength = info.Length.ms;
      }
      toolStripButtonPause.Enabled = b;
      toolStripButtonStop.Enabled = b;
      toolStripButtonJumpForward.Enabled = b;
      toolStripButtonJumpBackward.Enabled = b;
      toolStripButtonFastForward.Enabled = b;
      toolStripButtonNormalForward.Enabled = b;
      toolStripButtonReverse.Enabled = b;
      toolStripButtonLoop2.Enabled = b;
      toolStripButtonPrefade.Enabled = true;
      prevadeEnable = false;
    }

    /// <summary>
    /// Driven by the timer every 200 ms. It updates the position text and bar, the VU bars, the
    /// playlist's end-of-track hook and the player-volume sliders, in that order.
    /// </summary>
    public void setPosition() {
      // position
      libZPlay.TStreamTime position = new libZPlay.TStreamTime();
      Data.player.GetPosition(ref position);
      toolStripTextBoxPosition.Text = calcTime(position.ms);
      // The bar's Maximum is the track length in whole seconds, so the position is written only
      // while it stays below that bound; assigning a Value above Maximum throws.
      if (progressBarPosition.Maximum > position.sec)
        progressBarPosition.Value = Convert.ToInt32(position.sec);
      
      // vu data
      int left = 0; int right = 0;
      // VU levels are read only while playing (Play disabled); otherwise left and right stay 0, so
      // the bars drop to empty when paused or stopped.
      if (!toolStripButtonPlay.Enabled)
        Data.player.GetVUData(ref left, ref right);
      progressLeftVu.Value = left;
      progressRightVu.Value = right;

      // check state end of song
      libZPlay.TStreamStatus status = new libZPlay.TStreamStatus();
      Data.player.GetStatus(ref status);
      // A disabled Playlist menu item means the playlist window is open, so playlist is set.
      if (!toolStripMenuItemPlaylist.Enabled) {
        // songLength is a uint, so for a track shorter than 500 ms the subtraction wraps to a huge
        // value and this test never fires; the 500 ms margin lets the playlist advance before the
        // stream actually ends.
        if (position.ms > songLength - 500)
          playlist.songEnd();
      }

      // volume slider slide when songs are changing
      if (status.fSlideVolume) {
        // With both block flags set, the slider assignments below only move the bars and are not
        // written back to the player.
        BlockLeft = true;
        BlockRight = true;
        int playerVol_left = 0; int playerVol_right = 0;
        Data.player.GetPlayerVolume(ref playerVol_left, ref playerVol_right);
        vScrollBarLeftPlayerVolume.Value = 100 - playerVol_left;
        vScrollBarRightPlayerVolume.Value = 100 - playerVol_right;
        // The handlers clear their own flag, but an assignment of an unchanged value raises no
        // event, so the flags are also cleared here explicitly.
        BlockLeft = false;
        BlockRight = false;
      }
    }

    /// <summary>
    /// Converts milliseconds to mm:ss. For example, 185000 becomes "03:05". Minutes are not wrapped
    /// at an hour, so 3600000 gives "60:00".
    /// </summary>
    private string calcTime(uint time) {
      // Integer division truncates, so 59999 ms is shown as "00:59".
      uint seconds = time / 1000;
      uint minutes = seconds / 60;
      seconds = seconds - minutes * 60;
      string sec = seconds.ToString();
      string min = minutes.ToString();
      if (sec.Length == 1)
        sec = "0" + sec;
      if (min.Length == 1)
        min = "0" + min;
      return min + ":" + sec;
    }
    
    /// <summary>
    /// Rebuilds the source list from Data.listPath. A path ending in a separator would give an
    /// empty name, because the last split part is empty.
    /// </summary>
    private void toolStripComboBoxAdd() {
      toolStripComboBoxSelection.Items.Clear();
      toolStripComboBoxSelection.Items.Add("All");
      for (int j = 0; j < Data.listPath.Count; j++) {
        string[] tmp = Data.listPath[j].Split(Path.DirectorySeparatorChar);
        // The combo shows "All" at index 0, then the last folder name of each source path. That
        // keeps index i+1 aligned with listPath[i], and the index is stored as Data.selection.
        toolStripComboBoxSelection.Items.Add(tmp[tmp.Length - 1]);
      }
    }

    /// <summary>
    /// Stores the new source, has Files reload the index for it, then refills the cd list, which
    /// cascades to the album and title lists.
    /// </summary>
    private void toolStripComboBoxSelection_SelectedIndexChanged(object sender, EventArgs e) {
      Data.selection = toolStripComboBoxSelection.SelectedIndex;
      Files.openIndex();
      listBoxCdLoad();
    }

    /// <summary>
    /// The list box is Sorted, so the cd names appear alphabetically whatever their order in the
    /// index. For example, an entry ending in "\Rock@0" lists "Rock".
    /// </summary>
    private void listBoxCdLoad() {
      listBoxCd.Items.Clear();
      for (int j = 0; j < Data.listIndex.Count; j++) {
        string str = Data.listIndex[j];
        // In index entries, "@0", "@1" and "@2" tag the cd, album and title levels. The last path
        // segment, minus its 2-character tag, is what gets listed.
        if (str.Contains("@0")) {
          int i = str.LastIndexOf(Path.DirectorySeparatorChar);
          listBoxCd.Items.Add(str.Substring(i + 1, str.Length - i - 3));
        }
      }
      // Selecting row 0 raises listBoxCd_SelectedIndexChanged, which fills the album list.
      if (listBoxCd.Items.Count > 0)
        listBoxCd.SelectedIndex = 0;
    }

    /// <summary>
    /// Owner-drawn so that selected rows get white text; the brush is made and disposed on each
    /// draw. Index -1 is skipped, since it is drawn with no item.
    /// </summary>
    private void listBoxCd_DrawItem(object sender, DrawItemEventArgs e) {
      if (e.Index != -1) {
        string text = listBoxCd.Items[e.Index].ToString();
        e.DrawBackground();
        Rectangle rect = e.Bounds;
        Color color = Color.Black;
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) color = Color.White;
        SolidBrush brush = new SolidBrush(color);
        e.Graphics.DrawString(text, e.Font, brush, rect);
        brush.Dispose();
        e.DrawFocusRectangle();
      }
    }

    /// <summary>
    /// Data.cd is the folder name used by both listBoxAlbumLoad and listBoxTitleLoad to filter the
    /// index.
    /// </summary>
    private void listBoxCd_SelectedIndexChanged(object sender, EventArgs e) {
      Data.cd = listBoxCd.Items[listBoxCd.SelectedIndex].ToString();
      listBoxAlbumLoad();
    }

    private void listBoxCd_KeyPress(object sender, KeyPressEventArgs e) {
      DateTime keyPressTime = DateTime.Now;
      // Keys typed within 1.5 s of each other build one prefix; after a longer pause the search
      // restarts. Leading zeros are ignored when matching, and both sides are lowered, so the
      // match ignores case.
      if ((keyPressTime - lastKeyPress).TotalSeconds >= 1.5)
        searchString = String.Empty;
      searchString += e.KeyChar;
      // The first match in the sorted list wins. For example, typing "1" then "2" quickly selects
      // "012 X", since its trimmed, lowered form starts with "12".
      for (int i = 0; i < listBoxCd.Items.Count; i++) {
        string cd = listBoxCd.Items[i].ToString();
        if (cd.TrimStart('0').ToLower().StartsWith(searchString.ToLower())) {
          listBoxCd.SelectedIndex = i;
          break;
        }
      }
      lastKeyPress = keyPressTime;
      // Marking the key handled stops the list box's own first-letter navigation from overriding
      // this selection.
      e.Handled = true;                    
    }

    private void listBoxAlbumLoad() {
      listBoxAlbum.Items.Clear();
      for (int j = 0; j < Data.listIndex.Count; j++) {
        string str = Data.listIndex[j];
        // Matching uses Contains on "/cd/" and "/cd/album/" (with the path separators), so a name
        // that also stands as a whole segment elsewhere in a path can pull in extra entries.
        if (str.Contains(Path.DirectorySeparatorChar + Data.cd + Path.DirectorySeparatorChar) && str.Contains("@1")) {
          int i = str.LastIndexOf(Path.DirectorySeparatorChar);
          listBoxAlbum.Items.Add(str.Substring(i + 1, str.Length - i - 3));
        }
      }
      if (listBoxAlbum.Items.Count > 0)
        listBoxAlbum.SelectedIndex = 0;
    }

    /// <summary>
    /// Same drawing as the cd list: white text on selected rows.
    /// </summary>
    private void listBoxAlbum_DrawItem(object sender, DrawItemEventArgs e) {
      if (e.Index != -1) {
        string text = listBoxAlbum.Items[e.Index].ToString();
        e.DrawBackground();
        Rectangle rect = e.Bounds;
        Color color = Color.Black;
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) color = Color.White;
        SolidBrush brush = new SolidBrush(color);
        e.Graphics.DrawString(text, e.Font, brush, rect);
        brush.Dispose();
        e.DrawFocusRectangle();
      }
    }

    /// <summary>
    /// Data.album together with Data.cd forms the path filter for the title list.
    /// </summary>
    private void listBoxAlbum_SelectedIndexChanged(object sender, EventArgs e) {
      Data.album = listBoxAlbum.Items[listBoxAlbum.SelectedIndex].ToString();
      listBoxTitleLoad();
    }

    /// <summary>
    /// Title rows keep the full index entry, tag included, because the draw, select and
    /// titlesSelect code all parse it with Data.extractFilename.
    /// </summary>
    private void listBoxTitleLoad() {
      listBoxTitle.Items.Clear();
      for (int j = 0; j < Data.listIndex.Count; j++) {
        string str = Data.listIndex[j];
        if (str.Contains(Path.DirectorySeparatorChar + Data.cd + Path.DirectorySeparatorChar + Data.album + Path.DirectorySeparatorChar) && str.Contains("@2")) {
          listBoxTitle.Items.Add(str);
        }
      }
      if (listBoxTitle.Items.Count > 0)
        listBoxTitle.SelectedIndex = 0;
    }

    /// <summary>
    /// Draws three fixed columns: the track number right-aligned in 0..18 px with leading zeros
    /// removed ("07" shows as "7"), the artist at 20..160 px and the title at 165..385 px.
    /// </summary>
    private void listBoxTitle_DrawItem(object sender, DrawItemEventArgs e) {
      if (e.Index != -1) {
        string text = listBoxTitle.Items[e.Index].ToString();
        Data.structExtract extraction = Data.extractFilename(text);
        e.DrawBackground();
        StringFormat sFormat = new StringFormat();
        sFormat.Alignment = StringAlignment.Far;
        Rectangle rect = e.Bounds;
        Color color = Color.Black;
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) color = Color.White;
        SolidBrush brush = new SolidBrush(color);
        rect.X = 0;
        rect.Width = 18;
        e.Graphics.DrawString(extraction.nummer.TrimStart('0'), e.Font, brush, rect, sFormat);
        rect.X = 20;
        rect.Width = 140;
        e.Graphics.DrawString(extraction.artist, e.Font, brush, rect);
        rect.X = 165;
        rect.Width = 220;
        e.Graphics.DrawString(extraction.title, e.Font, brush, rect);
        brush.Dispose();
        sFormat.Dispose();
      }
    }

    /// <summary>
    /// Opens the chosen file, fills the status bar and picture from its stream and tag info, sizes
    /// the position bar, and then stops via setMediaTools(false), so a new title never starts
    /// playing on its own.
    /// </summary>
    private void listBoxTitle_SelectedIndexChanged(object sender, EventArgs e) {
      Data.structExtract extract = Data.extractFilename(listBoxTitle.Text);
      // Data.title is a key made by concatenating album, number, artist and title.
      Data.title = extract.album + extract.nummer + extract.artist + extract.title;
      Data.player.OpenFile(extract.filename, libZPlay.TStreamFormat.sfAutodetect);
      // The full entry, tag included, is published for the playlist window.
      Data.selectPlaylist = listBoxTitle.Text;
      libZPlay.TStreamInfo info = new libZPlay.TStreamInfo();
      Data.player.GetStreamInfo(ref info);
      libZPlay.TID3InfoEx id3Info = new libZPlay.TID3InfoEx();
      Data.player.LoadID3Ex(ref id3Info, true);
      toolStripStatusLabelFormat.Text = "Format: " + info.Description;
      toolStripStatusLabelSeperator1.Text = " ";
      toolStripStatusLabelSamplerate.Text = "Samplerate: " + info.SamplingRate.ToString() + " Hz";
      toolStripStatusLabelSeperator2.Text = " ";
      toolStripStatusLabelBitrate.Text = "Bitrate: " + info.Bitrate.ToString() + " kbps";
      toolStripStatusLabelSeperator3.Text = " ";
      toolStripStatusLabelChannel.Text = "Channel: " + info.ChannelNumber;
      toolStripStatusLabelSeperator4.Text = " ";
      toolStripStatusLabelYear.Text = "Year: " + id3Info.Year;
      toolStripStatusLabelSeperator5.Text = " ";
      // extract image; the previous one is released, and a title without one shows none
      if (pictureBoxEmbededPicture.Image != null) pictureBoxEmbededPicture.Image.Dispose();
      if (id3Info.Picture.PicturePresent) {
        pictureBoxEmbededPicture.Image = id3Info.Picture.Bitmap;
      }
      else
        pictureBoxEmbededPicture.Image = null;
      // set the playback duration as maximum value for position progressbar
      progressBarPosition.Minimum = 0;
      // The maximum is in whole seconds, the same unit setPosition and the click-to-seek code use.
      progressBarPosition.Maximum = Convert.ToInt32(info.Length.sec);
      progressBarPosition.Value = 0;
      setMediaTools(false);

      // A disabled Info item means the info window is open, so it is pointed at the new file.
      if (!toolStripMenuItemInfo.Enabled)
        Data.infoTextBoxRefeshList.Text = extract.filename;
    }

    /// <summary>
    /// Each master handler sends both channels, reading the other bar, so moving one slider never
    /// resets the other. For example, bars at 30 and 10 set 70 left and 90 right.
    /// </summary>
    private void vScrollBarLeftMasterVolume_ValueChanged(object sender, EventArgs e) {
      Data.player.SetMasterVolume(100 - ((VScrollBar)sender).Value, 100 - vScrollBarRightMasterVolume.Value);
    }

    private void vScrollBarRightMasterVolume_ValueChanged(object sender, EventArgs e) {
      Data.player.SetMasterVolume(100 - vScrollBarLeftMasterVolume.Value, 100 - ((VScrollBar)sender).Value);
    }

    /// <summary>
    /// The flag is cleared after every event, so it suppresses only the single write it was set
    /// for.
    /// </summary>
    private void vScrollBarLeftPlayerVolume_ValueChanged(object sender, EventArgs e) {
      // A block flag, set by setPosition only while it moves the sliders, suppresses that write.
      if (!BlockLeft)
        Data.player.SetPlayerVolume(100 - ((VScrollBar)sender).Value, 100 - vScrollBarRightPlayerVolume.Value);
      BlockLeft = false;
    }

    private void vScrollBarRightPlayerVolume_ValueChanged(object sender, EventArgs e) {
      if (!BlockRight)
        Data.player.SetPlayerVolume(100 - vScrollBarLeftPlayerVolume.Value, 100 - ((VScrollBar)sender).Value);
      BlockRight = false;
    }

    private void VScrollBarPitch_ValueChanged(object sender, EventArgs e) {
      // The bars run 0..200 with 100 in the middle, and 200 minus the value maps the top of the
      // bar to 200 percent and the bottom to 0; for example a value of 50 gives 150. The null
      // check covers ValueChanged firing from InitializeComponent before Data.Init has run.
      if (Data.player != null)
        Data.player.SetPitch(200 - ((VScrollBar)sender).Value);
    }

    private void VScrollBarTempo_ValueChanged(object sender, EventArgs e) {
      if (Data.player != null)
        Data.player.SetTempo(200 - ((VScrollBar)sender).Value);
    }

    private void VScrollBarRate_ValueChanged(object sender, EventArgs e) {
      if (Data.player != null)
        Data.player.SetRate(200 - ((VScrollBar)sender).Value);
    }

    /// <summary>
    /// Each SetX call is followed by the bar assignment. When the bar was not already at 100, that
    /// raises ValueChanged, which sends 200 - 100 = 100 again.
    /// </summary>
    private void buttonPTRReset_Click(object sender, EventArgs e) {
      if (Data.player != null) {
        Data.player.SetPitch(100);
        VScrollBarPitch.Value = 100;
        Data.player.SetTempo(100);
        VScrollBarTempo.Value = 100;
        Data.player.SetRate(100);
        VScrollBarRate.Value = 100;
      }
    }

    /// <summary>
    /// The timer runs from startup, so setPosition is polled even before any file has been opened.
    /// </summary>
    private void timerMusicFlacs_Tick(object sender, EventArgs e) {
      setPosition();
    }

    private void progressBarPosition_MouseClick(object sender, MouseEventArgs e) {
      libZPlay.TStreamTime seekpos = new libZPlay.TStreamTime();
      libZPlay.TStreamInfo songinfo = new libZPlay.TStreamInfo();
      Data.player.GetStreamInfo(ref songinfo);
      // The click's x offset is scaled to seconds over the bar's pixel width. For example, a click
      // at 50 px on a 173 px bar for a 346 s track gives 100 s.
      seekpos.sec = Convert.ToUInt32(e.X * songinfo.Length.sec / Convert.ToDouble(((ProgressBar)sender).Size.Width));
      Data.player.Seek(libZPlay.TTimeFormat.tfSecond, ref seekpos, libZPlay.TSeekMethod.smFromBeginning);
      // Seeking while paused leaves it paused, so the new position is shown without starting
      // sound.
      if (toolStripButtonPlay.Enabled)
        Data.player.PausePlayback();
      // After a seek, Stop is enabled even if the buttons were still in their stopped state, so
      // the moved position can be cleared with Stop.
      toolStripButtonStop.Enabled = true;
    }

    /// <summary>
    /// Runs both when the window is closed directly and through fileExit's Close call.
    /// </summary>
    private void formMusicFlacs_FormClosed(object sender, FormClosedEventArgs e) {
      // The selected title line is saved so the constructor can restore it at next start.
      Data.lastSong = listBoxTitle.Text;
      // Files.saveInit runs after lastSong is set so that the saved settings include the title
      // selection.
      Files.saveInit();
    }

    /// <summary>
    /// Opens the label's web address with the system's default handler for it.
    /// </summary>
    private void toolStripLabelWelretra_Click(object sender, EventArgs e) {
      System.Diagnostics.Process.Start("http://www.welretra.com/");
    }
  }
}
