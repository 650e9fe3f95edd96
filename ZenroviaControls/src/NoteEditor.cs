/*
 * A WinForms user control that edits the first voice of a song as a flat list of notes and chord
 * members, shows a rendered score page beside that list, and sounds notes through a MIDI output
 * device. A song comes in through MakeNewSong or UpdateCurrentSong. Either one resets the view,
 * hooks PlayNote and StopNote into the song, and fills the list and the score. Toolbar,
 * context-menu and NoteProperties edits change the voice and then call RefreshScoreView(true),
 * which prepares the score again, highlights the selected span, draws the current page and raises
 * NotesChanged. Each row keeps its Note in Tag. Play, Stop, the tempo box and the note preview all
 * work through the one events manager held in PlayManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVia.Music;
using SelnoVia.Music.Guido;
using SelnoVia.Music.ScoreGraphics;
using SelnoVia.Music.Song;
using SelnoVia.TickEvents;

namespace ZenroviaControls
{
	public class NoteEditor : UserControl
	{
		private IContainer components;

		private ToolStrip toolStrip1;

		private ToolStripButton AddNoteToolStripButton;

		private Splitter splitter1;

		private PictureBox ScoresPictureBox;

		private SplitContainer splitContainer1;

		private Button cmdPageUp;

		private Label lblCurrentPage;

		private Button cmdPageDown;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton tsPlayButton;

		private VScrollBar Scroll_vScrollBar;

		private HScrollBar Scroll_hScrollBar;

		private Button cmdZoomOut;

		private Button cmdZoomIn;

		private ToolStripButton tsStopButton;

		private ToolStripSeparator toolStripSeparator3;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private Splitter splitter2;

		private NumericUpDown numTempo;

		private Label label1;

		private ToolStripButton toolStripButton2;

		private ToolStripButton toolStripButton3;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripButton toolStripButton4;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripComboBox InstrumentsToolStripComboBox;

		public ListView NotesListView;

		public NoteProperties NoteProperties;

		private ToolStripSeparator toolStripSeparator6;

		private ContextMenuStrip ContextNoteMenuStrip;

		private ToolStripMenuItem toneToolStripMenuItem;

		private ToolStripMenuItem cToolStripMenuItem;

		private ToolStripMenuItem eToolStripMenuItem;

		private ToolStripMenuItem gToolStripMenuItem;

		private ToolStripMenuItem aToolStripMenuItem;

		private ToolStripMenuItem gToolStripMenuItem1;

		private ToolStripMenuItem aToolStripMenuItem1;

		private ToolStripMenuItem bToolStripMenuItem1;

		private ToolStripMenuItem durationToolStripMenuItem;

		private ToolStripMenuItem rondToolStripMenuItem;

		private ToolStripMenuItem noirToolStripMenuItem;

		private ToolStripMenuItem blanchToolStripMenuItem;

		private ToolStripMenuItem croshToolStripMenuItem;

		private ToolStripMenuItem noirToolStripMenuItem1;

		private ToolStripMenuItem doubleCroshToolStripMenuItem;

		private ToolStripMenuItem rESTToolStripMenuItem;

		/// <summary>
		/// Current zoom level, starting at 1. It is also the Maximum of both scroll bars and
		/// multiplies the size of the page area requested from the score.
		/// </summary>
		private int Zoom = 1;

		private ToolStripButton AddChordToolStripButton;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripComboBox NoteCountToolStripComboBox;

		private ToolStripMenuItem noteModifyToolStripMenuItem;

		private ToolStripMenuItem addSharpToolStripMenuItem;

		private ToolStripMenuItem addHalfSharpToolStripMenuItem;

		private ToolStripMenuItem resetNotePicarToolStripMenuItem;

		private ToolStripMenuItem reduceHalfFlatToolStripMenuItem;

		private ToolStripMenuItem reduceFlatToolStripMenuItem;

		private ToolStripMenuItem sharpHalfToolStripMenuItem;

		private ToolStripMenuItem addComaToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem noneToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripMenuItem reduceComaToolStripMenuItem;

		private ToolStripMenuItem flatHalfToolStripMenuItem;

		private ToolStripMenuItem playToolStripMenuItem;

		/// <summary>
		/// Cleared while a context-menu handler saves several notes in turn. UpdateSongListView
		/// does nothing while it is false.
		/// </summary>
		private bool CanUpdateSongList = true;

		/// <summary>
		/// Receives note and program messages. While it is null, PlayNote, StopNote and instrument
		/// changes send nothing.
		/// </summary>
		private SelnoVia.Music.Midi.IO.MidiOutputDevice _MidiOutDevice;

		/// <summary>
		/// The song being edited. It is null until MakeNewSong or UpdateCurrentSong supplies one,
		/// and it is passed back out through ProgramSong.
		/// </summary>
		private Song ControlCurrentSong = null;

		/// <summary>
		/// The page shown, counted from 1. It is reset to 1 for each song and kept in range by the
		/// paging buttons.
		/// </summary>
		private int ScorePage;

		/// <summary>
		/// The most recently prepared score. Each refresh replaces it and disposes the one before.
		/// </summary>
		private ManagedNoteFactory CurrentScore;

		/// <summary>
		/// The events manager of the latest full play or note preview, or null before the first
		/// one. Stop and the tempo box act on whichever one it holds.
		/// </summary>
		private TickEventsManager PlayManager;

		/// <summary>
		/// Disposing the designer container also disposes the context menu, because that menu was
		/// created with the container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a toolbar on top, the NoteProperties panel docked left, then the notes list,
		/// and a split container. The split container holds the score picture with its scroll bars
		/// above a strip of paging, tempo and zoom controls. Add Note, Add Chord, Play and Stop
		/// start disabled until a song is set. Each context-menu item's Tag holds the text its
		/// handler applies: a tone letter or "_", an accidental suffix, or a duration fraction.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NoteEditor));
			toolStrip1 = new ToolStrip();
			AddNoteToolStripButton = new ToolStripButton();
			toolStripSeparator6 = new ToolStripSeparator();
			NoteCountToolStripComboBox = new ToolStripComboBox();
			AddChordToolStripButton = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			tsPlayButton = new ToolStripButton();
			tsStopButton = new ToolStripButton();
			toolStripSeparator3 = new ToolStripSeparator();
			toolStripButton2 = new ToolStripButton();
			toolStripButton3 = new ToolStripButton();
			toolStripSeparator4 = new ToolStripSeparator();
			toolStripButton4 = new ToolStripButton();
			toolStripSeparator5 = new ToolStripSeparator();
			InstrumentsToolStripComboBox = new ToolStripComboBox();
			toolStripSeparator1 = new ToolStripSeparator();
			splitter1 = new Splitter();
			ScoresPictureBox = new PictureBox();
			splitContainer1 = new SplitContainer();
			Scroll_vScrollBar = new VScrollBar();
			Scroll_hScrollBar = new HScrollBar();
			numTempo = new NumericUpDown();
			label1 = new Label();
			cmdZoomOut = new Button();
			cmdZoomIn = new Button();
			cmdPageUp = new Button();
			lblCurrentPage = new Label();
			cmdPageDown = new Button();
			NotesListView = new ListView();
			columnHeader1 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			ContextNoteMenuStrip = new ContextMenuStrip(components);
			toneToolStripMenuItem = new ToolStripMenuItem();
			cToolStripMenuItem = new ToolStripMenuItem();
			eToolStripMenuItem = new ToolStripMenuItem();
			gToolStripMenuItem = new ToolStripMenuItem();
			aToolStripMenuItem = new ToolStripMenuItem();
			gToolStripMenuItem1 = new ToolStripMenuItem();
			aToolStripMenuItem1 = new ToolStripMenuItem();
			bToolStripMenuItem1 = new ToolStripMenuItem();
			rESTToolStripMenuItem = new ToolStripMenuItem();
			noteModifyToolStripMenuItem = new ToolStripMenuItem();
			addSharpToolStripMenuItem = new ToolStripMenuItem();
			addHalfSharpToolStripMenuItem = new ToolStripMenuItem();
			resetNotePicarToolStripMenuItem = new ToolStripMenuItem();
			reduceHalfFlatToolStripMenuItem = new ToolStripMenuItem();
			reduceFlatToolStripMenuItem = new ToolStripMenuItem();
			durationToolStripMenuItem = new ToolStripMenuItem();
			rondToolStripMenuItem = new ToolStripMenuItem();
			blanchToolStripMenuItem = new ToolStripMenuItem();
			noirToolStripMenuItem = new ToolStripMenuItem();
			croshToolStripMenuItem = new ToolStripMenuItem();
			noirToolStripMenuItem1 = new ToolStripMenuItem();
			doubleCroshToolStripMenuItem = new ToolStripMenuItem();
			splitter2 = new Splitter();
			noneToolStripMenuItem = new ToolStripMenuItem();
			sharpHalfToolStripMenuItem = new ToolStripMenuItem();
			toolStripMenuItem1 = new ToolStripSeparator();
			toolStripMenuItem2 = new ToolStripSeparator();
			flatHalfToolStripMenuItem = new ToolStripMenuItem();
			reduceComaToolStripMenuItem = new ToolStripMenuItem();
			addComaToolStripMenuItem = new ToolStripMenuItem();
			playToolStripMenuItem = new ToolStripMenuItem();
			NoteProperties = new NoteProperties();
			toolStrip1.SuspendLayout();
			((ISupportInitialize)ScoresPictureBox).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((ISupportInitialize)numTempo).BeginInit();
			ContextNoteMenuStrip.SuspendLayout();
			SuspendLayout();
			// 
			// toolStrip1
			// 
			toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				AddNoteToolStripButton,
				toolStripSeparator6,
				NoteCountToolStripComboBox,
				AddChordToolStripButton,
				toolStripSeparator2,
				tsPlayButton,
				tsStopButton,
				toolStripSeparator3,
				toolStripButton2,
				toolStripButton3,
				toolStripSeparator4,
				toolStripButton4,
				toolStripSeparator5,
				InstrumentsToolStripComboBox,
				toolStripSeparator1
			});
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(775, 25);
			toolStrip1.TabIndex = 3;
			toolStrip1.Text = "toolStrip1";
			// 
			// AddNoteToolStripButton
			// 
			AddNoteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			AddNoteToolStripButton.Enabled = false;
			AddNoteToolStripButton.Image = (Image)resources.GetObject("AddNoteToolStripButton.Image");
			AddNoteToolStripButton.ImageTransparentColor = Color.Magenta;
			AddNoteToolStripButton.Name = "AddNoteToolStripButton";
			AddNoteToolStripButton.Size = new Size(62, 22);
			AddNoteToolStripButton.Text = "Add Note";
			AddNoteToolStripButton.Click += AddNoteToolStripButton_Click;
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new Size(6, 25);
			// 
			// NoteCountToolStripComboBox
			// 
			NoteCountToolStripComboBox.Items.AddRange(new object[]
			{
				"2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16"
			});
			NoteCountToolStripComboBox.Name = "NoteCountToolStripComboBox";
			NoteCountToolStripComboBox.Size = new Size(121, 25);
			NoteCountToolStripComboBox.Text = "2";
			NoteCountToolStripComboBox.Visible = false;
			// 
			// AddChordToolStripButton
			// 
			AddChordToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			AddChordToolStripButton.Enabled = false;
			AddChordToolStripButton.Image = (Image)resources.GetObject("AddChordToolStripButton.Image");
			AddChordToolStripButton.ImageTransparentColor = Color.Magenta;
			AddChordToolStripButton.Name = "AddChordToolStripButton";
			AddChordToolStripButton.Size = new Size(69, 22);
			AddChordToolStripButton.Text = "Add Chord";
			AddChordToolStripButton.Visible = false;
			AddChordToolStripButton.Click += AddChordToolStripButton_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(6, 25);
			toolStripSeparator2.Visible = false;
			// 
			// tsPlayButton
			// 
			tsPlayButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsPlayButton.Enabled = false;
			tsPlayButton.Image = (Image)resources.GetObject("tsPlayButton.Image");
			tsPlayButton.ImageTransparentColor = Color.Magenta;
			tsPlayButton.Name = "tsPlayButton";
			tsPlayButton.Size = new Size(23, 22);
			tsPlayButton.Text = "Play";
			tsPlayButton.Click += PlayButton_Clicked;
			// 
			// tsStopButton
			// 
			tsStopButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsStopButton.Enabled = false;
			tsStopButton.Image = (Image)resources.GetObject("tsStopButton.Image");
			tsStopButton.ImageTransparentColor = Color.Magenta;
			tsStopButton.Name = "tsStopButton";
			tsStopButton.Size = new Size(23, 22);
			tsStopButton.Text = "Stop";
			tsStopButton.Click += StopButton_Clicked;
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(6, 25);
			// 
			// toolStripButton2
			// 
			toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
			toolStripButton2.ImageTransparentColor = Color.Magenta;
			toolStripButton2.Name = "toolStripButton2";
			toolStripButton2.Size = new Size(23, 22);
			toolStripButton2.Text = "Note Up";
			toolStripButton2.Click += NoteUp;
			// 
			// toolStripButton3
			// 
			toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
			toolStripButton3.ImageTransparentColor = Color.Magenta;
			toolStripButton3.Name = "toolStripButton3";
			toolStripButton3.Size = new Size(23, 22);
			toolStripButton3.Text = "Note Down";
			toolStripButton3.Click += NoteDown;
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(6, 25);
			// 
			// toolStripButton4
			// 
			toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
			toolStripButton4.ImageTransparentColor = Color.Magenta;
			toolStripButton4.Name = "toolStripButton4";
			toolStripButton4.Size = new Size(23, 22);
			toolStripButton4.Text = "Remove Note";
			toolStripButton4.Click += NoteRemove;
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(6, 25);
			// 
			// InstrumentsToolStripComboBox
			// 
			InstrumentsToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			InstrumentsToolStripComboBox.Name = "InstrumentsToolStripComboBox";
			InstrumentsToolStripComboBox.Size = new Size(121, 25);
			InstrumentsToolStripComboBox.SelectedIndexChanged += InstrumentsToolStripComboBox_SelectedIndexChanged;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 25);
			// 
			// splitter1
			// 
			splitter1.BorderStyle = BorderStyle.Fixed3D;
			splitter1.Location = new Point(304, 25);
			splitter1.Name = "splitter1";
			splitter1.Size = new Size(3, 430);
			splitter1.TabIndex = 5;
			splitter1.TabStop = false;
			// 
			// ScoresPictureBox
			// 
			ScoresPictureBox.Dock = DockStyle.Fill;
			ScoresPictureBox.Location = new Point(0, 0);
			ScoresPictureBox.Name = "ScoresPictureBox";
			ScoresPictureBox.Size = new Size(451, 380);
			ScoresPictureBox.TabIndex = 6;
			ScoresPictureBox.TabStop = false;
			ScoresPictureBox.SizeChanged += ScoresPictureBox_SizeChanged;
			// 
			// splitContainer1
			// 
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.FixedPanel = FixedPanel.Panel2;
			splitContainer1.Location = new Point(307, 25);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = Orientation.Horizontal;
			splitContainer1.Panel1.Controls.Add(ScoresPictureBox);
			splitContainer1.Panel1.Controls.Add(Scroll_vScrollBar);
			splitContainer1.Panel1.Controls.Add(Scroll_hScrollBar);
			splitContainer1.Panel2.Controls.Add(numTempo);
			splitContainer1.Panel2.Controls.Add(label1);
			splitContainer1.Panel2.Controls.Add(cmdZoomOut);
			splitContainer1.Panel2.Controls.Add(cmdZoomIn);
			splitContainer1.Panel2.Controls.Add(cmdPageUp);
			splitContainer1.Panel2.Controls.Add(lblCurrentPage);
			splitContainer1.Panel2.Controls.Add(cmdPageDown);
			splitContainer1.Size = new Size(468, 430);
			splitContainer1.SplitterDistance = 397;
			splitContainer1.TabIndex = 7;
			// 
			// Scroll_vScrollBar
			// 
			Scroll_vScrollBar.Dock = DockStyle.Right;
			Scroll_vScrollBar.LargeChange = 1;
			Scroll_vScrollBar.Location = new Point(451, 0);
			Scroll_vScrollBar.Maximum = 1;
			Scroll_vScrollBar.Name = "Scroll_vScrollBar";
			Scroll_vScrollBar.Size = new Size(17, 380);
			Scroll_vScrollBar.TabIndex = 8;
			Scroll_vScrollBar.Scroll += Scroll_vScrollBar_Scroll;
			// 
			// Scroll_hScrollBar
			// 
			Scroll_hScrollBar.Dock = DockStyle.Bottom;
			Scroll_hScrollBar.LargeChange = 1;
			Scroll_hScrollBar.Location = new Point(0, 380);
			Scroll_hScrollBar.Maximum = 1;
			Scroll_hScrollBar.Name = "Scroll_hScrollBar";
			Scroll_hScrollBar.Size = new Size(468, 17);
			Scroll_hScrollBar.TabIndex = 7;
			Scroll_hScrollBar.Scroll += Scroll_hScrollBar_Scroll;
			// 
			// numTempo
			// 
			numTempo.BorderStyle = BorderStyle.None;
			numTempo.Location = new Point(152, 7);
			numTempo.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
			numTempo.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
			numTempo.Name = "numTempo";
			numTempo.Size = new Size(37, 16);
			numTempo.TabIndex = 6;
			numTempo.Value = new decimal(new int[] { 120, 0, 0, 0 });
			numTempo.ValueChanged += numTempo_ValueChanged;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(113, 8);
			label1.Name = "label1";
			label1.Size = new Size(39, 13);
			label1.TabIndex = 5;
			label1.Text = "Tempo";
			// 
			// cmdZoomOut
			// 
			cmdZoomOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdZoomOut.Location = new Point(341, 3);
			cmdZoomOut.Name = "cmdZoomOut";
			cmdZoomOut.Size = new Size(62, 23);
			cmdZoomOut.TabIndex = 4;
			cmdZoomOut.Text = "Zoom Out";
			cmdZoomOut.UseVisualStyleBackColor = true;
			cmdZoomOut.Click += cmdZoomOut_Click;
			// 
			// cmdZoomIn
			// 
			cmdZoomIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmdZoomIn.Location = new Point(406, 3);
			cmdZoomIn.Name = "cmdZoomIn";
			cmdZoomIn.Size = new Size(62, 23);
			cmdZoomIn.TabIndex = 3;
			cmdZoomIn.Text = "Zoom In";
			cmdZoomIn.UseVisualStyleBackColor = true;
			cmdZoomIn.Click += cmdZoomIn_Click;
			// 
			// cmdPageUp
			// 
			cmdPageUp.Location = new Point(83, 3);
			cmdPageUp.Name = "cmdPageUp";
			cmdPageUp.Size = new Size(27, 23);
			cmdPageUp.TabIndex = 2;
			cmdPageUp.Text = ">";
			cmdPageUp.UseVisualStyleBackColor = true;
			cmdPageUp.Click += cmdPageUp_Click;
			// 
			// lblCurrentPage
			// 
			lblCurrentPage.BorderStyle = BorderStyle.FixedSingle;
			lblCurrentPage.Location = new Point(35, 4);
			lblCurrentPage.Name = "lblCurrentPage";
			lblCurrentPage.Size = new Size(48, 21);
			lblCurrentPage.TabIndex = 1;
			lblCurrentPage.Text = "0/0";
			lblCurrentPage.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// cmdPageDown
			// 
			cmdPageDown.Location = new Point(6, 3);
			cmdPageDown.Name = "cmdPageDown";
			cmdPageDown.Size = new Size(29, 23);
			cmdPageDown.TabIndex = 0;
			cmdPageDown.Text = "<";
			cmdPageDown.UseVisualStyleBackColor = true;
			cmdPageDown.Click += cmdPageDown_Click;
			// 
			// NotesListView
			// 
			NotesListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
			NotesListView.ContextMenuStrip = ContextNoteMenuStrip;
			NotesListView.Dock = DockStyle.Left;
			NotesListView.FullRowSelect = true;
			NotesListView.GridLines = true;
			NotesListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			NotesListView.HideSelection = false;
			NotesListView.Location = new Point(166, 25);
			NotesListView.Name = "NotesListView";
			NotesListView.Size = new Size(138, 430);
			NotesListView.TabIndex = 9;
			NotesListView.UseCompatibleStateImageBehavior = false;
			NotesListView.View = View.Details;
			NotesListView.SelectedIndexChanged += NotesListView_SelectedIndexChanged;
			NotesListView.MouseDoubleClick += NotesListView_MouseDoubleClick;
			// 
			// columnHeader1
			// 
			columnHeader1.Text = "Note";
			// 
			// columnHeader2
			// 
			columnHeader2.Text = "Duration";
			columnHeader2.Width = 67;
			// 
			// ContextNoteMenuStrip
			// 
			ContextNoteMenuStrip.Items.AddRange(new ToolStripItem[]
			{
				playToolStripMenuItem,
				toneToolStripMenuItem,
				noteModifyToolStripMenuItem,
				durationToolStripMenuItem
			});
			ContextNoteMenuStrip.Name = "ContextNoteMenuStrip";
			ContextNoteMenuStrip.Size = new Size(160, 92);
			// 
			// toneToolStripMenuItem
			// 
			toneToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				cToolStripMenuItem,
				eToolStripMenuItem,
				gToolStripMenuItem,
				aToolStripMenuItem,
				gToolStripMenuItem1,
				aToolStripMenuItem1,
				bToolStripMenuItem1,
				rESTToolStripMenuItem
			});
			toneToolStripMenuItem.Name = "toneToolStripMenuItem";
			toneToolStripMenuItem.Size = new Size(159, 22);
			toneToolStripMenuItem.Text = "Note";
			// 
			// cToolStripMenuItem
			// 
			cToolStripMenuItem.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			cToolStripMenuItem.Name = "cToolStripMenuItem";
			cToolStripMenuItem.Size = new Size(124, 22);
			cToolStripMenuItem.Tag = "C";
			cToolStripMenuItem.Text = "C     [ Do ]";
			cToolStripMenuItem.Click += ContextNoteMenuToneChanged;
			// 
			// eToolStripMenuItem
			// 
			eToolStripMenuItem.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			eToolStripMenuItem.Name = "eToolStripMenuItem";
			eToolStripMenuItem.Size = new Size(124, 22);
			eToolStripMenuItem.Tag = "D";
			eToolStripMenuItem.Text = "D     [ Re ]";
			eToolStripMenuItem.Click += ContextNoteMenuToneChanged;
			// 
			// gToolStripMenuItem
			// 
			gToolStripMenuItem.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			gToolStripMenuItem.Name = "gToolStripMenuItem";
			gToolStripMenuItem.Size = new Size(124, 22);
			gToolStripMenuItem.Tag = "E";
			gToolStripMenuItem.Text = "E     [ Mi ]";
			gToolStripMenuItem.Click += ContextNoteMenuToneChanged;
			// 
			// aToolStripMenuItem
			// 
			aToolStripMenuItem.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			aToolStripMenuItem.Name = "aToolStripMenuItem";
			aToolStripMenuItem.Size = new Size(124, 22);
			aToolStripMenuItem.Tag = "F";
			aToolStripMenuItem.Text = "F     [ Fa ]";
			aToolStripMenuItem.Click += ContextNoteMenuToneChanged;
			// 
			// gToolStripMenuItem1
			// 
			gToolStripMenuItem1.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			gToolStripMenuItem1.Name = "gToolStripMenuItem1";
			gToolStripMenuItem1.Size = new Size(124, 22);
			gToolStripMenuItem1.Tag = "G";
			gToolStripMenuItem1.Text = "G     [ Sol ]";
			gToolStripMenuItem1.Click += ContextNoteMenuToneChanged;
			// 
			// aToolStripMenuItem1
			// 
			aToolStripMenuItem1.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			aToolStripMenuItem1.Name = "aToolStripMenuItem1";
			aToolStripMenuItem1.Size = new Size(124, 22);
			aToolStripMenuItem1.Tag = "A";
			aToolStripMenuItem1.Text = "A     [ La ]";
			aToolStripMenuItem1.Click += ContextNoteMenuToneChanged;
			// 
			// bToolStripMenuItem1
			// 
			bToolStripMenuItem1.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			bToolStripMenuItem1.Name = "bToolStripMenuItem1";
			bToolStripMenuItem1.Size = new Size(124, 22);
			bToolStripMenuItem1.Tag = "B";
			bToolStripMenuItem1.Text = "B     [ Si ]";
			bToolStripMenuItem1.Click += ContextNoteMenuToneChanged;
			// 
			// rESTToolStripMenuItem
			// 
			rESTToolStripMenuItem.Font = new Font("Tahoma", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			rESTToolStripMenuItem.Name = "rESTToolStripMenuItem";
			rESTToolStripMenuItem.Size = new Size(124, 22);
			rESTToolStripMenuItem.Tag = "_";
			rESTToolStripMenuItem.Text = "Rest [ _ ]";
			rESTToolStripMenuItem.Click += ContextNoteMenuToneChanged;
			// 
			// noteModifyToolStripMenuItem
			// 
			noteModifyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				sharpHalfToolStripMenuItem,
				addSharpToolStripMenuItem,
				addHalfSharpToolStripMenuItem,
				addComaToolStripMenuItem,
				toolStripMenuItem1,
				noneToolStripMenuItem,
				resetNotePicarToolStripMenuItem,
				toolStripMenuItem2,
				reduceComaToolStripMenuItem,
				reduceHalfFlatToolStripMenuItem,
				reduceFlatToolStripMenuItem,
				flatHalfToolStripMenuItem
			});
			noteModifyToolStripMenuItem.Name = "noteModifyToolStripMenuItem";
			noteModifyToolStripMenuItem.Size = new Size(159, 22);
			noteModifyToolStripMenuItem.Text = "Note Accidental";
			// 
			// addSharpToolStripMenuItem
			// 
			addSharpToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			addSharpToolStripMenuItem.Name = "addSharpToolStripMenuItem";
			addSharpToolStripMenuItem.Size = new Size(194, 22);
			addSharpToolStripMenuItem.Tag = "#";
			addSharpToolStripMenuItem.Text = "Add Sharp             ( # )";
			addSharpToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// addHalfSharpToolStripMenuItem
			// 
			addHalfSharpToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			addHalfSharpToolStripMenuItem.Name = "addHalfSharpToolStripMenuItem";
			addHalfSharpToolStripMenuItem.Size = new Size(194, 22);
			addHalfSharpToolStripMenuItem.Tag = "/";
			addHalfSharpToolStripMenuItem.Text = "Add Half Sharp    ( / )";
			addHalfSharpToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// resetNotePicarToolStripMenuItem
			// 
			resetNotePicarToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			resetNotePicarToolStripMenuItem.Name = "resetNotePicarToolStripMenuItem";
			resetNotePicarToolStripMenuItem.Size = new Size(194, 22);
			resetNotePicarToolStripMenuItem.Tag = "*";
			resetNotePicarToolStripMenuItem.Text = "Reset Note Picar   ( * )";
			resetNotePicarToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// reduceHalfFlatToolStripMenuItem
			// 
			reduceHalfFlatToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			reduceHalfFlatToolStripMenuItem.Name = "reduceHalfFlatToolStripMenuItem";
			reduceHalfFlatToolStripMenuItem.Size = new Size(194, 22);
			reduceHalfFlatToolStripMenuItem.Tag = "!";
			reduceHalfFlatToolStripMenuItem.Text = "Reduce Half Flat   ( ! )";
			reduceHalfFlatToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// reduceFlatToolStripMenuItem
			// 
			reduceFlatToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			reduceFlatToolStripMenuItem.Name = "reduceFlatToolStripMenuItem";
			reduceFlatToolStripMenuItem.Size = new Size(194, 22);
			reduceFlatToolStripMenuItem.Tag = "~";
			reduceFlatToolStripMenuItem.Text = "Reduce Flat           ( ~ )";
			reduceFlatToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// durationToolStripMenuItem
			// 
			durationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				rondToolStripMenuItem,
				blanchToolStripMenuItem,
				noirToolStripMenuItem,
				croshToolStripMenuItem,
				noirToolStripMenuItem1,
				doubleCroshToolStripMenuItem
			});
			durationToolStripMenuItem.Name = "durationToolStripMenuItem";
			durationToolStripMenuItem.Size = new Size(159, 22);
			durationToolStripMenuItem.Text = "Duration";
			// 
			// rondToolStripMenuItem
			// 
			rondToolStripMenuItem.Name = "rondToolStripMenuItem";
			rondToolStripMenuItem.Size = new Size(146, 22);
			rondToolStripMenuItem.Tag = "4/4";
			rondToolStripMenuItem.Text = "Rond";
			rondToolStripMenuItem.Click += ContextNoteMenuDurationChanged;
			// 
			// blanchToolStripMenuItem
			// 
			blanchToolStripMenuItem.Name = "blanchToolStripMenuItem";
			blanchToolStripMenuItem.Size = new Size(146, 22);
			blanchToolStripMenuItem.Tag = "1/2";
			blanchToolStripMenuItem.Text = "Blanch";
			blanchToolStripMenuItem.Click += ContextNoteMenuDurationChanged;
			// 
			// noirToolStripMenuItem
			// 
			noirToolStripMenuItem.Name = "noirToolStripMenuItem";
			noirToolStripMenuItem.Size = new Size(146, 22);
			noirToolStripMenuItem.Tag = "1/4";
			noirToolStripMenuItem.Text = "Noir";
			noirToolStripMenuItem.Click += ContextNoteMenuDurationChanged;
			// 
			// croshToolStripMenuItem
			// 
			croshToolStripMenuItem.Name = "croshToolStripMenuItem";
			croshToolStripMenuItem.Size = new Size(146, 22);
			croshToolStripMenuItem.Tag = "1/8";
			croshToolStripMenuItem.Text = "Crosh";
			croshToolStripMenuItem.Click += ContextNoteMenuDurationChanged;
			// 
			// noirToolStripMenuItem1
			// 
			noirToolStripMenuItem1.Name = "noirToolStripMenuItem1";
			noirToolStripMenuItem1.Size = new Size(146, 22);
			noirToolStripMenuItem1.Tag = "1/12";
			noirToolStripMenuItem1.Text = "1/3 Noir";
			noirToolStripMenuItem1.Click += ContextNoteMenuDurationChanged;
			// 
			// doubleCroshToolStripMenuItem
			// 
			doubleCroshToolStripMenuItem.Name = "doubleCroshToolStripMenuItem";
			doubleCroshToolStripMenuItem.Size = new Size(146, 22);
			doubleCroshToolStripMenuItem.Tag = "1/16";
			doubleCroshToolStripMenuItem.Text = "Double Crosh";
			doubleCroshToolStripMenuItem.Click += ContextNoteMenuDurationChanged;
			// 
			// splitter2
			// 
			splitter2.BorderStyle = BorderStyle.Fixed3D;
			splitter2.Location = new Point(163, 25);
			splitter2.Name = "splitter2";
			splitter2.Size = new Size(3, 430);
			splitter2.TabIndex = 10;
			splitter2.TabStop = false;
			// 
			// noneToolStripMenuItem
			// 
			noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			noneToolStripMenuItem.Size = new Size(194, 22);
			noneToolStripMenuItem.Text = "None";
			noneToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// sharpHalfToolStripMenuItem
			// 
			sharpHalfToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			sharpHalfToolStripMenuItem.Name = "sharpHalfToolStripMenuItem";
			sharpHalfToolStripMenuItem.Size = new Size(194, 22);
			sharpHalfToolStripMenuItem.Tag = "#/";
			sharpHalfToolStripMenuItem.Text = "Sharp && Half        ( #/ )";
			sharpHalfToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// toolStripMenuItem1
			// 
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(191, 6);
			// 
			// toolStripMenuItem2
			// 
			toolStripMenuItem2.Name = "toolStripMenuItem2";
			toolStripMenuItem2.Size = new Size(191, 6);
			// 
			// flatHalfToolStripMenuItem
			// 
			flatHalfToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			flatHalfToolStripMenuItem.Name = "flatHalfToolStripMenuItem";
			flatHalfToolStripMenuItem.Size = new Size(194, 22);
			flatHalfToolStripMenuItem.Tag = "~!";
			flatHalfToolStripMenuItem.Text = "Flat && Half            ( ~! )";
			flatHalfToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// reduceComaToolStripMenuItem
			// 
			reduceComaToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			reduceComaToolStripMenuItem.Name = "reduceComaToolStripMenuItem";
			reduceComaToolStripMenuItem.Size = new Size(194, 22);
			reduceComaToolStripMenuItem.Tag = ".";
			reduceComaToolStripMenuItem.Text = "Reduce Coma       ( . )";
			reduceComaToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// addComaToolStripMenuItem
			// 
			addComaToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Italic);
			addComaToolStripMenuItem.Name = "addComaToolStripMenuItem";
			addComaToolStripMenuItem.Size = new Size(194, 22);
			addComaToolStripMenuItem.Tag = "'";
			addComaToolStripMenuItem.Text = "Add Coma            ( ' )";
			addComaToolStripMenuItem.Click += ContextMenuAccidentalChange;
			// 
			// playToolStripMenuItem
			// 
			playToolStripMenuItem.Font = new Font("Segoe UI", 9f, FontStyle.Bold | FontStyle.Italic);
			playToolStripMenuItem.Name = "playToolStripMenuItem";
			playToolStripMenuItem.Size = new Size(159, 22);
			playToolStripMenuItem.Text = "Play Note(s)";
			playToolStripMenuItem.Click += playToolStripMenuItem_Click;
			// 
			// NoteProperties
			// 
			NoteProperties.BorderStyle = BorderStyle.Fixed3D;
			NoteProperties.CurrentNote = null;
			NoteProperties.Dock = DockStyle.Left;
			NoteProperties.Duration = "1/4";
			NoteProperties.Location = new Point(0, 25);
			NoteProperties.Name = "NoteProperties";
			NoteProperties.SelectedTone = "C";
			NoteProperties.Size = new Size(163, 430);
			NoteProperties.TabIndex = 11;
			NoteProperties.Updated += NoteProperties_Updated;
			// 
			// NoteEditor
			// 
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(splitContainer1);
			Controls.Add(splitter1);
			Controls.Add(NotesListView);
			Controls.Add(splitter2);
			Controls.Add(NoteProperties);
			Controls.Add(toolStrip1);
			Name = "NoteEditor";
			Size = new Size(775, 455);
			Load += NoteEditor_Load;
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			((ISupportInitialize)ScoresPictureBox).EndInit();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.Panel2.PerformLayout();
			splitContainer1.ResumeLayout(false);
			((ISupportInitialize)numTempo).EndInit();
			ContextNoteMenuStrip.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Setting the device does not resend the instrument. The program change goes out only when
		/// the instrument selection changes.
		/// </summary>
		public SelnoVia.Music.Midi.IO.MidiOutputDevice MidiOutDevice
		{
			get
			{
				return _MidiOutDevice;
			}
			set
			{
				_MidiOutDevice = value;
			}
		}

		/// <summary>
		/// Sends a full-velocity NoteOn and then a pitch bend on the same channel. Songs reach it
		/// through the PlayProcedure hook that UpdateCurrentSong installs.
		/// </summary>
		public void PlayNote(SelnoVia.Music.Midi.MidiNote nd)
		{
			if (MidiOutDevice != null)
			{
				int channel = nd.Channel;
				// A pitch-bend MSB of 64 with LSB 0 is the MIDI bend centre, so an unbent note
				// keeps its own channel. Any bent note is moved to channel 1 so its bend does not
				// retune notes sounding on the note's own channel.
				if (nd.SemiTone != 64)
				{
					channel = 1;
				}
				SelnoVia.Music.Midi.Messages.Channel.NoteOn noteOn = new SelnoVia.Music.Midi.Messages.Channel.NoteOn();
				noteOn.Channel = channel;
				noteOn.NoteNumber = (byte)nd.NoteNumber;
				// 127 is the highest MIDI velocity.
				noteOn.Velocity = 127;
				MidiOutDevice.Send(noteOn.Status, noteOn.NoteNumber, noteOn.Velocity);
				SelnoVia.Music.Midi.Messages.Channel.PitchBend pitchBend = new SelnoVia.Music.Midi.Messages.Channel.PitchBend();
				pitchBend.Channel = channel;
				pitchBend.LSB = 0;
				// The bend is sent after NoteOn and only its MSB is set, giving 128 steps. For
				// example, SemiTone 64 leaves the pitch unchanged.
				pitchBend.MSB = (byte)nd.SemiTone;
				MidiOutDevice.Send(pitchBend[0], pitchBend[1], pitchBend[2]);
			}
		}

		/// <summary>
		/// Sends only a NoteOff. The bend that PlayNote set stays on the channel until the next
		/// PlayNote sends a new one.
		/// </summary>
		public void StopNote(SelnoVia.Music.Midi.MidiNote nd)
		{
			if (MidiOutDevice != null)
			{
				int channel = nd.Channel;
				// This must pick the same channel as PlayNote. Otherwise the NoteOff goes to a
				// channel the note was never started on.
				if (nd.SemiTone != 64)
				{
					channel = 1;
				}
				SelnoVia.Music.Midi.Messages.Channel.NoteOff noteOff = new SelnoVia.Music.Midi.Messages.Channel.NoteOff();
				noteOff.Channel = channel;
				noteOff.NoteNumber = (byte)nd.NoteNumber;
				noteOff.Velocity = 127;
				MidiOutDevice.Send(noteOff.Status, noteOff.NoteNumber, noteOff.Velocity);
			}
		}

		public NoteEditor()
		{
			InitializeComponent();
		}

		~NoteEditor()
		{
		}

		/// <summary>
		/// Builds an empty song, installs it through UpdateCurrentSong, and returns it so the
		/// caller can keep a reference.
		/// </summary>
		public Song MakeNewSong()
		{
			// Tempo 120 matches the tempo box default. The single voice at index 0 is the one
			// CurrentVoice edits.
			Song song = new Song(120);
			Voice v = new Voice(song, 0);
			song.Add(v);
			UpdateCurrentSong(song);
			return song;
		}

		/// <summary>
		/// Passing null clears the editor. With a song, Play and the add buttons are enabled, and
		/// the list and score are rebuilt, which raises NotesChanged. With null, the list and
		/// picture are emptied and no event is raised.
		/// </summary>
		public void UpdateCurrentSong(Song song)
		{
			// The open menu would act on rows of the previous song.
			ContextNoteMenuStrip.Close(ToolStripDropDownCloseReason.AppFocusChange);
			// Stop playback of the old song before its reference is replaced.
			if (ControlCurrentSong != null && PlayManager != null)
			{
				PlayManager.StopAccurate();
			}
			ControlCurrentSong = song;
			// View state starts fresh for each song: page 1, zoom 1, scrolled to the top left.
			ScorePage = 1;
			Zoom = 1;
			Scroll_hScrollBar.Maximum = Zoom;
			Scroll_vScrollBar.Maximum = Zoom;
			Scroll_hScrollBar.Value = 0;
			Scroll_vScrollBar.Value = 0;
			if (song != null)
			{
				// These hooks route the song's note playback to this control's MIDI output.
				ControlCurrentSong.PlayProcedure = PlayNote;
				ControlCurrentSong.StopProcedure = StopNote;
				tsPlayButton.Enabled = true;
				tsStopButton.Enabled = false;
				AddNoteToolStripButton.Enabled = true;
				AddChordToolStripButton.Enabled = true;
				RefreshSongListView();
				RefreshScoreView(true);
			}
			else
			{
				tsPlayButton.Enabled = false;
				tsStopButton.Enabled = false;
				AddNoteToolStripButton.Enabled = false;
				AddChordToolStripButton.Enabled = false;
				NotesListView.Items.Clear();
				ScoresPictureBox.Image = null;
			}
		}

		/// <summary>
		/// Read-only. Only UpdateCurrentSong, called directly or through MakeNewSong, changes what
		/// it returns.
		/// </summary>
		public Song ProgramSong
		{
			get
			{
				return ControlCurrentSong;
			}
		}

		public Voice CurrentVoice
		{
			get
			{
				if (ProgramSong != null)
				{
					// Only the first voice is edited and listed.
					return ProgramSong[0];
				}
				return null;
			}
		}

		/// <summary>
		/// Appends a note built by NoteProperties from its current settings to the end of the
		/// voice. It then adds a matching row at the end of the list rather than rebuilding every
		/// row.
		/// </summary>
		private void AddNoteToolStripButton_Click(object sender, EventArgs e)
		{
			NoteProperties.CurrentNote = null;
			Note newNote = NoteProperties.GetNewNote();
			CurrentVoice.Add(newNote);
			RefreshScoreView(true);
			ListViewItem listViewItem = new ListViewItem(newNote.Tone);
			listViewItem.SubItems.Add(newNote.Duration);
			// Later handlers read the note back from this Tag.
			listViewItem.Tag = newNote;
			NotesListView.Items.Add(listViewItem);
		}

		private void NoteEditor_Load(object sender, EventArgs e)
		{
			object[] instruments = SelnoVia.Music.Midi.Instruments.GM.Instruments;
			InstrumentsToolStripComboBox.Items.AddRange(instruments);
			// Selecting index 0 raises SelectedIndexChanged, which sends program 0 if an output
			// device is already set.
			InstrumentsToolStripComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// The public redraw. It never raises NotesChanged.
		/// </summary>
		public void RefreshScoreView()
		{
			RefreshScoreView(false);
		}

		private void RefreshScoreView(bool RaiseNotesChangedEvent)
		{
			if (ProgramSong != null)
			{
				// The score shown stays prepared for paging; the one it replaces is disposed below.
				ManagedNoteFactory previousScore = CurrentScore;
				// A fresh score is prepared on every call, including calls made only to scroll,
				// page or zoom.
				CurrentScore = ProgramSong.PrepareScores();
				try
				{
					// Finds the time span to highlight. The start is the sum of the durations of
					// all rows before the first selected row, and the length is the sum of the
					// selected rows. For example, rows of 1/4 and 1/8 before a selected 1/2 give
					// start 3/8 and length 1/2. A chord counts as its longest note.
					if (NotesListView.SelectedIndices.Count >= 1)
					{
						int firstSelected = NotesListView.SelectedIndices[0];
						SelnoVia.Music.Fraction start = new SelnoVia.Music.Fraction(0, 1);
						SelnoVia.Music.Fraction length = new SelnoVia.Music.Fraction(0, 1);
						// i and note are declared outside the loops. After both loops, note holds
						// the last selected row's note.
						int i = 0;
						Note note = null;
						for (; i < firstSelected; i++)
						{
							IVoiceNote tag = (IVoiceNote)NotesListView.Items[i].Tag;
							if (tag.GetType() == typeof(Chord))
							{
								note = ((Chord)tag).LongestNote;
							}
							else
							{
								note = (Note)tag;
							}
							start += new SelnoVia.Music.Fraction(note.DurationNumerator, note.DurationDenominator);
						}
						foreach (ListViewItem selectedItem in NotesListView.SelectedItems)
						{
							IVoiceNote tag = (IVoiceNote)selectedItem.Tag;
							if (tag.GetType() == typeof(Chord))
							{
								note = ((Chord)tag).LongestNote;
							}
							else
							{
								note = (Note)tag;
							}
							length += new SelnoVia.Music.Fraction(note.DurationNumerator, note.DurationDenominator);
						}
						if (note != null)
						{
							CurrentScore.MarkNote(1, start.num, start.den, length.num, length.den);
						}
					}
					// Scroll positions step by a third of a page. For example, with PageWidth 900
					// and a scroll value of 2, the view starts at x = 600.
					int x = (int)(CurrentScore.PageWidth / 3f * Scroll_hScrollBar.Value);
					int y = (int)(CurrentScore.PageHeight / 3f * Scroll_vScrollBar.Value);
					// The requested area grows with Zoom while the picture box stays the same
					// size, so a higher Zoom shows more of the page.
					ScoresPictureBox.Image = CurrentScore.GetPage(x, y, ScoresPictureBox.Width * Zoom, ScoresPictureBox.Height * Zoom, ScorePage);
					// Shown as "current/total", for example "2/5".
					lblCurrentPage.Text = ScorePage.ToString() + "/" + CurrentScore.PagesCount;
				}
				finally
				{
					if (previousScore != null)
					{
						previousScore.Dispose();
					}
				}
				// NumericUpDown rejects values outside 20–600, so the song tempo must stay in that
				// range. This assignment also raises numTempo_ValueChanged, which writes the same
				// value back.
				numTempo.Value = ProgramSong.Tempo;
				// Only edits pass true. Scrolling, paging, zooming and selection pass false so
				// listeners are not told the notes changed.
				if (RaiseNotesChangedEvent && NotesChanged != null)
				{
					NotesChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Raised after edits and also when a song is loaded or RefreshAll runs. Callers can use it
		/// to learn that the song content may have changed.
		/// </summary>
		public event EventHandler NotesChanged;

		/// <summary>
		/// Clears the list and rebuilds every row from the first voice. CurrentVoice must be
		/// non-null, so call it only after a song is set.
		/// </summary>
		public void RefreshSongListView()
		{
			NotesListView.Items.Clear();
			// Rows are flat: each chord member gets its own row, prefixed "> ", after the chord's
			// place in the voice.
			foreach (IVoiceNote voiceNote in CurrentVoice.AllNotes)
			{
				if (voiceNote is Note)
				{
					ListViewItem listViewItem = new ListViewItem(((Note)voiceNote).Tone);
					listViewItem.SubItems.Add(((Note)voiceNote).Duration);
					listViewItem.Tag = voiceNote;
					NotesListView.Items.Add(listViewItem);
				}
				if (voiceNote is Chord)
				{
					Chord chord = (Chord)voiceNote;
					foreach (Note item in chord)
					{
						ListViewItem listViewItem = new ListViewItem("> " + item.Tone);
						listViewItem.SubItems.Add(item.Duration);
						listViewItem.Tag = item;
						NotesListView.Items.Add(listViewItem);
					}
				}
			}
		}

		/// <summary>
		/// A full rebuild of the list and the score, for callers that changed the song outside this
		/// control. It raises NotesChanged.
		/// </summary>
		public void RefreshAll()
		{
			RefreshSongListView();
			RefreshScoreView(true);
		}

		/// <summary>
		/// Rebuilds only the selected rows from their notes and selects them again, so edits show
		/// without losing the selection.
		/// </summary>
		public void UpdateSongListView()
		{
			if (CanUpdateSongList)
			{
				foreach (int selectedIndex in NotesListView.SelectedIndices)
				{
					// Chord rows carry their member notes, so every row's Tag casts to Note.
					Note note = (Note)NotesListView.Items[selectedIndex].Tag;
					ListViewItem listViewItem = new ListViewItem(note.Tone);
					listViewItem.SubItems.Add(note.Duration);
					listViewItem.Tag = note;
					NotesListView.Items[selectedIndex] = listViewItem;
					// The new item is not selected when it replaces the old one, so the selection
					// is restored here.
					NotesListView.Items[selectedIndex].Selected = true;
				}
			}
		}

		private void ScoresPictureBox_SizeChanged(object sender, EventArgs e)
		{
			// Avoids drawing the score in the designer.
			if (!base.DesignMode)
			{
				RefreshScoreView(false);
			}
		}

		/// <summary>
		/// Before any score exists, nothing clamps the page. Once a score exists, with 3 pages a
		/// click on page 3 stays on 3.
		/// </summary>
		private void cmdPageUp_Click(object sender, EventArgs e)
		{
			ScorePage++;
			// Clamped to the page count of the last prepared score, once there is one.
			if (CurrentScore != null && ScorePage > CurrentScore.PagesCount)
			{
				ScorePage = CurrentScore.PagesCount;
			}
			RefreshScoreView(false);
		}

		private void cmdPageDown_Click(object sender, EventArgs e)
		{
			ScorePage--;
			// Pages are numbered from 1.
			if (ScorePage < 1)
			{
				ScorePage = 1;
			}
			RefreshScoreView(false);
		}

		/// <summary>
		/// Plays the whole first voice through PlayNote and StopNote. Play stays disabled until
		/// Stop or FinishedEvent enables it again.
		/// </summary>
		private void PlayButton_Clicked(object sender, EventArgs e)
		{
			// A new events manager is made on every Play. FinishedEvent re-enables Play when the
			// tune ends.
			PlayManager = CurrentVoice.GetTheEventsManager();
			tsStopButton.Enabled = true;
			tsPlayButton.Enabled = false;
			PlayManager.FinishedEvent += PlayManager_FinishedEvent;
			PlayManager.StartAccurate();
		}

		/// <summary>
		/// Stops whatever PlayManager holds, which may be a preview started from the list.
		/// </summary>
		private void StopButton_Clicked(object sender, EventArgs e)
		{
			tsPlayButton.Enabled = true;
			tsStopButton.Enabled = false;
			PlayManager.StopAccurate();
		}

		/// <summary>
		/// Restores the buttons to the idle state once playback ends.
		/// </summary>
		private void PlayManager_FinishedEvent(object sender, EventArgs e)
		{
			tsPlayButton.Enabled = true;
			tsStopButton.Enabled = false;
		}

		private void cmdZoomIn_Click(object sender, EventArgs e)
		{
			Zoom++;
			// With LargeChange 1 the scroll value can reach Maximum, so positions run from 0 to
			// Zoom.
			Scroll_hScrollBar.Maximum = Zoom;
			Scroll_vScrollBar.Maximum = Zoom;
			// For example, at Zoom 2 with a 450 by 380 box, a 900 by 760 area of the page is
			// requested and shown in the same box.
			RefreshScoreView(false);
		}

		private void cmdZoomOut_Click(object sender, EventArgs e)
		{
			Zoom--;
			// Zoom never drops below 1.
			if (Zoom < 1)
			{
				Zoom = 1;
			}
			Scroll_hScrollBar.Maximum = Zoom;
			Scroll_vScrollBar.Maximum = Zoom;
			RefreshScoreView(false);
		}

		/// <summary>
		/// Runs when the panel saves a note. It redraws with NotesChanged, then refreshes the
		/// selected rows unless a context-menu loop is under way.
		/// </summary>
		private void NoteProperties_Updated(object sender, EventArgs e)
		{
			RefreshScoreView(true);
			UpdateSongListView();
		}

		/// <summary>
		/// Loads the first selected row's note into the panel and redraws the highlight. An empty
		/// selection changes nothing, so the panel keeps the last note.
		/// </summary>
		private void NotesListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (NotesListView.SelectedIndices.Count >= 1)
			{
				NoteProperties.CurrentNote = (Note)NotesListView.SelectedItems[0].Tag;
				RefreshScoreView(false);
			}
		}

		private void numTempo_ValueChanged(object sender, EventArgs e)
		{
			// Also applies the new tempo to playback already running.
			if (ProgramSong != null)
			{
				// The box has no decimal places, so the cast to int loses nothing.
				ProgramSong.Tempo = (int)numTempo.Value;
			}
			if (PlayManager != null)
			{
				PlayManager.AccurateTempo = (int)numTempo.Value;
			}
		}

		/// <summary>
		/// Removes only the first selected row, from both the list and the voice.
		/// </summary>
		private void NoteRemove(object sender, EventArgs e)
		{
			if (NotesListView.SelectedIndices.Count >= 1)
			{
				int row = NotesListView.SelectedIndices[0];
				Note note = (Note)NotesListView.Items[row].Tag;
				NotesListView.Items.RemoveAt(row);
				// A chord's notes have a row each, so the row's note is looked up in the voice: a
				// chord's note leaves its chord, and the chord leaves the voice with its last note.
				int index = CurrentVoice.AllNotes.ToList().FindIndex(item => item == note || (item is Chord && ((Chord)item).Contains(note)));
				Chord chord = CurrentVoice[index] as Chord;
				chord?.Remove(note);
				if (chord == null || !chord.Any())
				{
					CurrentVoice.RemoveAt(index);
				}
				RefreshScoreView(true);
				// Removing the first row leaves nothing selected. Otherwise the row now at the
				// same index is selected, or the new last row if the removed row was the last one.
				if (row == 0)
				{
					NoteProperties.CurrentNote = null;
				}
				else if (row >= NotesListView.Items.Count)
				{
					NotesListView.Items[row - 1].Selected = true;
				}
				else
				{
					// Setting Selected raises SelectedIndexChanged, which loads that row's note
					// into the panel and redraws without NotesChanged.
					NotesListView.Items[row].Selected = true;
				}
			}
		}

		/// <summary>
		/// Moves the first selected row one place earlier. The row index is used as the voice
		/// index, and both neighbours are read as Note.
		/// </summary>
		private void NoteUp(object sender, EventArgs e)
		{
			if (NotesListView.SelectedIndices.Count >= 1)
			{
				int row = NotesListView.SelectedIndices[0];
				if (row != 0)
				{
					// Swaps the items in the voice first, then rewrites both rows in place so the
					// row order matches the voice.
					IVoiceNote value = CurrentVoice[row - 1];
					CurrentVoice[row - 1] = CurrentVoice[row];
					CurrentVoice[row] = value;
					NotesListView.Items[row - 1].Text = ((Note)CurrentVoice[row - 1]).Tone;
					NotesListView.Items[row - 1].SubItems[1].Text = ((Note)CurrentVoice[row - 1]).Duration;
					NotesListView.Items[row - 1].Tag = CurrentVoice[row - 1];
					NotesListView.Items[row].Text = ((Note)CurrentVoice[row]).Tone;
					NotesListView.Items[row].SubItems[1].Text = ((Note)CurrentVoice[row]).Duration;
					NotesListView.Items[row].Tag = CurrentVoice[row];
					NotesListView.Items[row].Selected = false;
					// The selection follows the moved note, so SelectedIndexChanged loads it into
					// the panel.
					NotesListView.Items[row - 1].Selected = true;
					RefreshScoreView(true);
				}
			}
		}

		/// <summary>
		/// Moves the first selected row one place later, using the same row-to-voice indexing as
		/// NoteUp.
		/// </summary>
		private void NoteDown(object sender, EventArgs e)
		{
			if (NotesListView.SelectedIndices.Count >= 1)
			{
				int row = NotesListView.SelectedIndices[0];
				if (row != NotesListView.Items.Count - 1)
				{
					// Same as NoteUp but with the following item. The last row cannot move down.
					IVoiceNote value = CurrentVoice[row + 1];
					CurrentVoice[row + 1] = CurrentVoice[row];
					CurrentVoice[row] = value;
					NotesListView.Items[row + 1].Text = ((Note)CurrentVoice[row + 1]).Tone;
					NotesListView.Items[row + 1].SubItems[1].Text = ((Note)CurrentVoice[row + 1]).Duration;
					NotesListView.Items[row + 1].Tag = CurrentVoice[row + 1];
					NotesListView.Items[row].Text = ((Note)CurrentVoice[row]).Tone;
					NotesListView.Items[row].SubItems[1].Text = ((Note)CurrentVoice[row]).Duration;
					NotesListView.Items[row].Tag = CurrentVoice[row];
					NotesListView.Items[row].Selected = false;
					NotesListView.Items[row + 1].Selected = true;
					RefreshScoreView(true);
				}
			}
		}

		private void InstrumentsToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (MidiOutDevice != null)
			{
				SelnoVia.Music.Midi.Messages.Channel.ProgramChange programChange = new SelnoVia.Music.Midi.Messages.Channel.ProgramChange();
				// Channel 0 receives the program first, then channel 1 receives the same program.
				programChange.Channel = 0;
				programChange.Program = (byte)InstrumentsToolStripComboBox.SelectedIndex;
				// The same program goes to channel 0 and channel 1, so notes moved to channel 1
				// for pitch bend keep the chosen instrument. The combo index is used directly as
				// the GM program number, so the list order must match program numbers 0–127.
				MidiOutDevice.Send(programChange.Status, programChange.Program);
				programChange.Channel = 1;
				MidiOutDevice.Send(programChange.Status, programChange.Program);
			}
		}

		/// <summary>
		/// Only the view position changes here, so NotesChanged is not raised.
		/// </summary>
		private void Scroll_hScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			RefreshScoreView(false);
		}

		/// <summary>
		/// Only the view position changes here, so NotesChanged is not raised.
		/// </summary>
		private void Scroll_vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			RefreshScoreView(false);
		}

		private void picScores_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sets each selected note's tone to the item's Tag, a letter or "_" for a rest. Each note
		/// is loaded into NoteProperties and saved through it.
		/// </summary>
		private void ContextNoteMenuToneChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			// The flag holds off UpdateSongListView, which NoteProperties_Updated can trigger,
			// until the loop ends. That rebuild replaces the selected rows, which would change
			// SelectedItems while it is being enumerated.
			CanUpdateSongList = false;
			foreach (ListViewItem selectedItem in NotesListView.SelectedItems)
			{
				NoteProperties.CurrentNote = (Note)selectedItem.Tag;
				NoteProperties.SelectedTone = (string)toolStripMenuItem.Tag;
				NoteProperties.SaveNote();
			}
			CanUpdateSongList = true;
			// One rebuild of the selected rows runs after all the notes have been saved.
			UpdateSongListView();
		}

		/// <summary>
		/// Same pattern as the tone handler, but with Duration. The Tag is a fraction string, for
		/// example "1/8" for Crosh or "4/4" for Rond.
		/// </summary>
		private void ContextNoteMenuDurationChanged(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			CanUpdateSongList = false;
			foreach (ListViewItem selectedItem in NotesListView.SelectedItems)
			{
				NoteProperties.CurrentNote = (Note)selectedItem.Tag;
				NoteProperties.Duration = (string)toolStripMenuItem.Tag;
				NoteProperties.SaveNote();
			}
			CanUpdateSongList = true;
			UpdateSongListView();
		}

		/// <summary>
		/// Appends a chord of N new notes, where N comes from the count combo, all made from the
		/// same panel settings. It adds one "&gt; " row per member so each member can be edited on
		/// its own row.
		/// </summary>
		private void AddChordToolStripButton_Click(object sender, EventArgs e)
		{
			NoteProperties.CurrentNote = null;
			// The combo offers 2 to 16. Each member is a separate note made from the current
			// editor settings.
			int noteCount = int.Parse(NoteCountToolStripComboBox.SelectedItem.ToString());
			Chord chord = new Chord();
			for (int i = 0; i < noteCount; i++)
			{
				Note note = NoteProperties.GetNewNote();
				chord.Add(note);
			}
			CurrentVoice.Add(chord);
			RefreshScoreView(true);
			foreach (Note item in chord)
			{
				ListViewItem listViewItem = new ListViewItem("> " + item.Tone);
				listViewItem.SubItems.Add(item.Duration);
				listViewItem.Tag = item;
				NotesListView.Items.Add(listViewItem);
			}
		}

		/// <summary>
		/// Rewrites the accidental of each selected note through NoteProperties. The suffix comes
		/// from the menu item's Tag.
		/// </summary>
		private void ContextMenuAccidentalChange(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			CanUpdateSongList = false;
			foreach (ListViewItem selectedItem in NotesListView.SelectedItems)
			{
				NoteProperties.CurrentNote = (Note)selectedItem.Tag;
				// The "None" item has no Tag, so it strips the note back to its letter. Otherwise
				// the first character is kept and the tag is appended, so "C#" with "~" becomes
				// "C~". SelectedTone must be at least one character long.
				if (string.IsNullOrEmpty((string)toolStripMenuItem.Tag))
				{
					NoteProperties.SelectedTone = NoteProperties.SelectedTone.Substring(0, 1);
				}
				else
				{
					// Replaces any earlier accidental instead of adding to it.
					NoteProperties.SelectedTone = NoteProperties.SelectedTone.Substring(0, 1) + (string)toolStripMenuItem.Tag;
				}
				NoteProperties.SaveNote();
			}
			CanUpdateSongList = true;
			UpdateSongListView();
		}

		/// <summary>
		/// Previews only the selected rows, separate from the edited song, so the voice itself is
		/// not played or changed.
		/// </summary>
		private void playToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each selected row's Tag is written as text and joined with spaces to form MML, which
			// is then played as its own song.
			string text = string.Empty;
			foreach (ListViewItem selectedItem in NotesListView.SelectedItems)
			{
				text = text + selectedItem.Tag + " ";
			}
			Song song = Song.SongFromMML(text);
			song.PlayProcedure = PlayNote;
			song.StopProcedure = StopNote;
			// Tempo and key come from the edited song so the preview sounds like it.
			song.Tempo = ProgramSong.Tempo;
			// The preview's first voice takes the key of the edited song's first voice.
			song[0].Key = ProgramSong[0].Key;
			// Replaces PlayManager, so the Stop button and tempo changes act on this preview; the
			// play it replaces is stopped first.
			if (PlayManager != null)
			{
				PlayManager.StopAccurate();
			}
			PlayManager = song[0].GetTheEventsManager();
			PlayManager.FinishedEvent += PlayManager_FinishedEvent;
			PlayManager.StartAccurate();
		}

		/// <summary>
		/// Double-clicking a row plays the selected rows as a preview. The click handler does not
		/// use its EventArgs, so null is passed.
		/// </summary>
		private void NotesListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			playToolStripMenuItem_Click(sender, null);
		}
	}
}
