using System.Drawing;
using System.Windows.Forms;
using ZenroviaControls;

namespace Zenrovia
{
    /// <summary>
    /// The main window: a note editor on a new song, playing through Program.MidiOutDevice.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "Zenrovia";
            ClientSize = new Size(1000, 560);
            NoteEditor editor = new NoteEditor { Dock = DockStyle.Fill, MidiOutDevice = Program.MidiOutDevice };
            Controls.Add(editor);
            Program.ProgramSong = editor.MakeNewSong();
        }
    }
}
