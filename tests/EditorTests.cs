/*
 * Drives the program's main editor window through its private controls, reached by reflection, and
 * checks four things: the song's notes, the list rows, the drawn score and the MIDI bytes sent.
 * The constructor builds a fresh MainForm for each test, and Dispose throws it away afterwards.
 * The helpers fill in the note properties or click a private button, then pump window messages so
 * the handlers have run before any assert. MIDI output is captured by pointing the process's
 * standard error at a temporary file while an action runs. Parallel runs are switched off because
 * tests share the static MIDI device, standard error and the message loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SelnoVia.Music.Midi.IO;
using SelnoVia.Music.Song;
using Xunit;
using ZenroviaControls;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The editor as the program joins it: a MainForm with Program.MidiOutDevice, shown under Xvfb.
public class EditorTests : IDisposable
{
    /// <summary>
    /// Looked up by name in the MainForm assembly; its static fields MidiOutDevice and ProgramSong
    /// are read and written by reflection.
    /// </summary>
    private static readonly Type ProgramType = typeof(Zenrovia.MainForm).Assembly.GetType("Zenrovia.Program");
    private readonly Form Form;
    private readonly NoteEditor Editor;

    public EditorTests()
    {
        // FinishedEvent then comes through xunit's context, which waits for it even when a test fails.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        // The device is set only while the field is still null, so the first test instance opens
        // device 0 and every later instance reuses it.
        if (ProgramType.GetField("MidiOutDevice").GetValue(null) == null)
            ProgramType.GetField("MidiOutDevice").SetValue(null, new MidiOutputDevice(0));
        Form = new Zenrovia.MainForm();
        // The cast assumes the editor is the form's first control; any other control there throws
        // InvalidCastException.
        Editor = (NoteEditor)Form.Controls[0];
        Form.Show();
        // Handles the messages queued by Show before a test starts acting on the controls.
        Application.DoEvents();
    }

    public void Dispose()
    {
        Form.Dispose();
    }

    private Voice Voice { get { return Editor.CurrentVoice; } }

    /// <summary>
    /// Reads a private instance field by name. GetType() is the runtime type, so private fields
    /// declared only on a base class are not found. A misspelt name makes GetField return null and
    /// GetValue throw.
    /// </summary>
    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// ToolStripItem covers both toolbar buttons and context menu items. Any other control is cast
    /// to Button, so a field of another type throws InvalidCastException.
    /// </summary>
    private void Click(string item, NoteEditor editor = null)
    {
        editor = editor ?? Editor;
        object control = editor.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
        if (control is ToolStripItem)
            ((ToolStripItem)control).PerformClick();
        else
            ((Button)control).PerformClick();
        // Lets the click's handlers and any redraw they post run before the caller asserts.
        Application.DoEvents();
    }

    /// <summary>
    /// The note is added with whatever tone, duration and octave the property panel holds. The
    /// octave defaults to 4, so AddNote("C", "1/4") yields "C4:1/4" in Notes.
    /// </summary>
    private void AddNote(string tone, string duration, int octave = 4)
    {
        Editor.NoteProperties.SelectedTone = tone;
        Editor.NoteProperties.Duration = duration;
        Field<NumericUpDown>(Editor.NoteProperties, "numOctave").Value = octave;
        Click("AddNoteToolStripButton");
    }

    /// <summary>
    /// Leaves selected exactly the listed rows and deselects all others; an index with no row is
    /// ignored.
    /// </summary>
    private void Select(params int[] rows)
    {
        foreach (ListViewItem item in Editor.NotesListView.Items)
            item.Selected = rows.Contains(item.Index);
        Application.DoEvents();
    }

    private string[] Rows
    {
        // Joins each row's first two columns, for example "E! 1/8" for the note E!5:1/8; the
        // octave is not shown in the row.
        get { return Editor.NotesListView.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray(); }
    }

    private string[] Notes
    {
        // Each note's text form, tone then octave then duration, for example "E!5:1/8".
        get { return Voice.AllNotes.Select(n => n.ToString()).ToArray(); }
    }

    private Bitmap Score
    {
        get { return (Bitmap)Field<PictureBox>(Editor, "ScoresPictureBox").Image; }
    }

    /// <summary>
    /// Samples every second pixel in each direction, about a quarter of the image (a 640 by 900
    /// page gives 320 × 450 = 144000 samples). The count is only compared against zero or against
    /// another count from this same method.
    /// </summary>
    private static int Count(Bitmap page, Color color)
    {
        int count = 0;
        for (int x = 0; x < page.Width; x += 2)
            for (int y = 0; y < page.Height; y += 2)
                if (page.GetPixel(x, y).ToArgb() == color.ToArgb())
                    count++;
        return count;
    }

    [DllImport("libc")] private static extern int dup(int fd);
    [DllImport("libc")] private static extern int dup2(int fd, int fd2);
    [DllImport("libc")] private static extern int close(int fd);
    [DllImport("libc")] private static extern int open(string path, int flags, int mode);

    // What the winmm stand-in prints while the action runs.
    private static string MidiSent(Action action)
    {
        // GetTempFileName has already created the file, so open needs only a write flag and mode
        // 0. Descriptor 2 is duplicated first so standard error can be put back afterwards.
        string path = Path.GetTempFileName();
        int saved = dup(2), file = open(path, 1 | 0x200, 0);
        // Standard error now writes to the file, and the separate descriptor for the file can be
        // closed.
        dup2(file, 2);
        close(file);
        try
        {
            action();
        }
        finally
        {
            // Restores the original standard error even when the action throws, so later output is
            // not lost into the file.
            dup2(saved, 2);
            close(saved);
        }
        // Removes the function-name prefix so that only the hex bytes of each message are left,
        // one message per line.
        return File.ReadAllText(path).Replace("midiOutShortMsg ", "");
    }

    // Runs the window's messages (FinishedEvent comes through them) for a while, or until Play is enabled again.
    private void Pump(int milliseconds, bool untilPlayEnds = false)
    {
        ToolStripButton play = Field<ToolStripButton>(Editor, "tsPlayButton");
        // Steps in 10 ms slices up to the limit. With untilPlayEnds set, it also stops as soon as
        // Play is enabled again, so Pump(2000, true) waits at most 200 slices.
        for (int waited = 0; waited < milliseconds && !(untilPlayEnds && play.Enabled); waited += 10)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(play.Enabled, "the play did not end");
    }

    [Fact]
    public void AddNoteAddsTheNoteOfTheProperties()
    {
        AddNote("E!", "1/8", 5);
        AddNote("B<#'", "3/8", 3);
        AddNote("_", "1/2");
        Assert.Equal(new[] { "E!5:1/8", "B<#'3:3/8", "_4:1/2" }, Notes);
        Assert.Equal(new[] { "E! 1/8", "B<#' 3/8", "_ 1/2" }, Rows);
        // The editor's song must be the same object as the program's static ProgramSong, not a
        // copy.
        Assert.Same(Editor.ProgramSong, ProgramType.GetField("ProgramSong").GetValue(null));
    }

    [Fact]
    public void UpdateAndTheContextMenuChangeTheSelectedNote()
    {
        AddNote("C", "1/4");
        AddNote("D", "1/4");
        Select(0);
        Editor.NoteProperties.SelectedTone = "F/";
        Field<Button>(Editor.NoteProperties, "cmdUpdate").PerformClick();
        Assert.Equal("F/4:1/4", Notes[0]);
        Select(1);
        // Together these three menu clicks turn D4:1/4 into G!4:1/8 and keep the octave.
        Click("gToolStripMenuItem1");
        Click("reduceHalfFlatToolStripMenuItem");
        Click("croshToolStripMenuItem");
        Assert.Equal(new[] { "F/4:1/4", "G!4:1/8" }, Notes);
        Assert.Equal(new[] { "F/ 1/4", "G! 1/8" }, Rows);
    }

    [Fact]
    public void ACustomDurationShowsAgainWhenItsRowIsSelected()
    {
        AddNote("C", "3/4");
        AddNote("D", "1/4");
        AddNote("E", "5/8");
        Assert.Equal(new[] { "C4:3/4", "D4:1/4", "E4:5/8" }, Notes);
        // Row 1 is selected first so the duration box holds 1/4; the 3/4 read next must then come
        // from row 0 itself.
        Select(1);
        Select(0);
        Assert.Equal("3/4", Editor.NoteProperties.Duration);
        Select(2);
        Assert.Equal("5/8", Editor.NoteProperties.Duration);
    }

    [Fact]
    public void NotesMoveUpAndDownAndAreRemoved()
    {
        AddNote("C", "1/4");
        AddNote("D", "1/4");
        AddNote("E", "1/4");
        Select(1);
        Click("toolStripButton2");
        Assert.Equal(new[] { "D4:1/4", "C4:1/4", "E4:1/4" }, Notes);
        // The selection follows the moved note, so the second click moves D down again.
        Click("toolStripButton3");
        Click("toolStripButton3");
        Assert.Equal(new[] { "C4:1/4", "E4:1/4", "D4:1/4" }, Notes);
        Assert.Equal(new[] { "C 1/4", "E 1/4", "D 1/4" }, Rows);
        Click("toolStripButton4");
        Assert.Equal(new[] { "C4:1/4", "E4:1/4" }, Notes);
        Assert.Equal(new[] { "C 1/4", "E 1/4" }, Rows);
        // After the last row is removed, the row that is now last is the one selected.
        Assert.True(Editor.NotesListView.Items[1].Selected);
    }

    [Fact]
    public void RemovingARowOfAChordOrAfterItRemovesThatNote()
    {
        Song song = Song.SongFromMML("C4:1/4 E4:1/4 G4:1/2 F4:1/4");
        Chord chord = new Chord();
        chord.Add((Note)song[0][1]);
        chord.Add((Note)song[0][2]);
        song[0][1] = chord;
        // After the chord replaces index 1 the list is C, chord, G, F, so RemoveAt(2) drops the
        // loose G that is now inside the chord.
        song[0].RemoveAt(2);
        Editor.UpdateCurrentSong(song);
        // Chord members are listed as their own rows, each prefixed with "> ".
        Assert.Equal(new[] { "C 1/4", "> E 1/4", "> G 1/2", "F 1/4" }, Rows);
        Select(3);
        Click("toolStripButton4");
        Select(1);
        Click("toolStripButton4");
        Assert.Equal(new[] { "C 1/4", "> G 1/2" }, Rows);
        // Removing one member of the chord keeps the same Chord object in the voice, now holding
        // only G.
        Assert.Same(chord, Voice[1]);
        Assert.Equal("G4:1/2", chord.Single().ToString());
        Select(1);
        Click("toolStripButton4");
        // Removing the last member of a one-note chord removes the chord itself.
        Assert.Equal(new[] { "C4:1/4" }, Notes);
    }

    [Fact]
    public void AnEditorWithoutASongTakesNoNoteTempoOrPageUntilOneIsSet()
    {
        using (Form form = new Form())
        {
            // A bare editor with no song, outside MainForm. Changing the tempo and paging must not
            // throw, and adding notes stays off until MakeNewSong gives it a song.
            NoteEditor editor = new NoteEditor();
            form.Controls.Add(editor);
            form.Show();
            Assert.False(Field<ToolStripButton>(editor, "AddNoteToolStripButton").Enabled);
            Field<NumericUpDown>(editor, "numTempo").Value = 60;
            Click("cmdPageUp", editor);
            editor.MakeNewSong();
            Click("AddNoteToolStripButton", editor);
            Assert.Equal(1, editor.NotesListView.Items.Count);
        }
    }

    [Fact]
    public void TheScoreShowsTheNotesHighlightsTheSelectionPagesZoomsAndScrolls()
    {
        for (int i = 0; i < 70; i++)
            AddNote("CDEFGAB"[i % 7].ToString(), "1/4");
        Label page = Field<Label>(Editor, "lblCurrentPage");
        // Seventy quarter notes fill two pages.
        Assert.Equal("1/2", page.Text);
        Assert.Equal(0, Count(Score, Color.Gold));
        Select(0);
        // The gold highlight is drawn only once a note is selected.
        Assert.NotEqual(0, Count(Score, Color.Gold));
        Click("cmdPageUp");
        // The second click is already past the last page and leaves the label at "2/2".
        Click("cmdPageUp");
        Assert.Equal("2/2", page.Text);
        // No gold on page 2, because the selected note 0 is on page 1.
        Assert.Equal(0, Count(Score, Color.Gold));
        Click("cmdPageDown");
        Assert.Equal("1/2", page.Text);
        Size shown = Score.Size;
        Click("cmdZoomIn");
        Assert.Equal(shown.Width * 2, Score.Width);
        HScrollBar scroll = Field<HScrollBar>(Editor, "Scroll_hScrollBar");
        // After the zoom-in the picture is twice as wide, and the scroll range runs to 2.
        Assert.Equal(2, scroll.Maximum);
        int white = Count(Score, Color.White);
        scroll.Value = 2;
        // The score is redrawn explicitly after the scroll value is set, so the view read next
        // shows the scrolled part.
        Editor.RefreshScoreView();
        Assert.NotEqual(white, Count(Score, Color.White));
        Click("cmdZoomOut");
        Click("cmdZoomOut");
        // Two zoom-outs bring the size back to what it was before the zoom-in.
        Assert.Equal(shown, Score.Size);
    }

    [Fact]
    public void PlayPlaysTheSongFasterAfterATempoChangeAndStopStopsIt()
    {
        AddNote("C", "1/4");
        AddNote("E!", "1/4");
        NumericUpDown tempo = Field<NumericUpDown>(Editor, "numTempo");
        tempo.Value = 20;
        ToolStripComboBox instruments = Field<ToolStripComboBox>(Editor, "InstrumentsToolStripComboBox");
        string sent = MidiSent(() =>
        {
            instruments.SelectedIndex = 24;
            Click("tsPlayButton");
            // Play begins at tempo 20 and is sped up after 200 ms. The play must then end within
            // Pump's 2000 ms limit.
            Thread.Sleep(200);
            tempo.Value = 600;
            Pump(2000, true);
        });
        // In MIDI bytes: program change 0x18 (24, the chosen instrument) on channels 0 and 1, then
        // note 0x3C (60) with centre bend 0x40 and its note-off on channel 0. Then note 0x40 (64)
        // on channel 1 with bend 0x30 (48) for E!.
        Assert.Equal("C0 18\nC1 18\n90 3C 7F\nE0 00 40\n80 3C 7F\n91 40 7F\nE1 00 30\n81 40 7F\n", sent);
        AddNote("D", "4/4");
        sent = MidiSent(() =>
        {
            Click("tsPlayButton");
            Thread.Sleep(400);
            Click("tsStopButton");
        });
        // No program change this time, since the instrument was not changed. Stop still sends the
        // note-off for D (0x3E), and Play is enabled right after the click.
        Assert.Equal("90 3C 7F\nE0 00 40\n80 3C 7F\n91 40 7F\nE1 00 30\n81 40 7F\n90 3E 7F\nE0 00 40\n80 3E 7F\n", sent);
        Assert.True(Field<ToolStripButton>(Editor, "tsPlayButton").Enabled);
    }

    [Fact]
    public void PlayNotesAndADoubleClickPlayTheSelectedNotes()
    {
        AddNote("C", "1/16");
        AddNote("D#", "1/16");
        AddNote("E", "1/16");
        Select(1, 2);
        // Only the selected rows 1 and 2 are played: D# as note 0x3F and E as 0x40, both with
        // centre bend.
        Assert.Equal("90 3F 7F\nE0 00 40\n80 3F 7F\n90 40 7F\nE0 00 40\n80 40 7F\n", MidiSent(() =>
        {
            Click("playToolStripMenuItem");
            Pump(600);
        }));
        Select(0);
        Assert.Equal("90 3C 7F\nE0 00 40\n80 3C 7F\n", MidiSent(() =>
        {
            // The private double-click handler is invoked directly with null event arguments, and
            // it plays the single selected row, C.
            Editor.GetType().GetMethod("NotesListView_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Editor, new object[] { Editor.NotesListView, null });
            Pump(400);
        }));
    }
}
