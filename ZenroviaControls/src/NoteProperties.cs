/*
 * Lets a user view and edit one Note through radio-button groups and numeric boxes, converting
 * between the control state and the note's text forms for tone and duration. Assigning CurrentNote
 * parses the note's Tone, Duration and Octave into the controls. SelectedTone and Duration read
 * the controls back as strings whenever GetNewNote or SaveNote needs them. The duration presets
 * keep the numerator and denominator boxes in step through their CheckedChanged handlers, which
 * call CheckDuration, so Duration always reads from the boxes. SaveNote, reached from the Update
 * button, writes the controls into the held note in place and raises Updated.
 */
using System;
using System.Windows.Forms;
using SelnoVia.Music.Song;

namespace ZenroviaControls
{
    public partial class NoteProperties : UserControl
    {
        /// <summary>
        /// The designer defaults leave Do, no accidentals, Noir (1/4) and octave 4 selected until a
        /// note is assigned.
        /// </summary>
        public NoteProperties()
        {
            InitializeComponent();
        }               

        /// <summary>
        /// Holds the note that SaveNote edits in place; only a non-null assignment to CurrentNote
        /// replaces it.
        /// </summary>
        private Note _CurrentNote;
        public Note CurrentNote
        {
            get
            {
                return _CurrentNote;
            }
            set
            {
                // A null assignment only disables Update; the previous note stays in _CurrentNote,
                // so a direct SaveNote call still writes to it.
                if (value != null)
                {
                    _CurrentNote = value;
                    SelectedTone = _CurrentNote.Tone;
                    Duration = _CurrentNote.Duration;
                    // The octave box accepts only 3 to 5, so a note whose Octave lies outside that
                    // range makes the NumericUpDown Value setter throw
                    // ArgumentOutOfRangeException, after _CurrentNote, tone and duration have
                    // already been set.
                    numOctave.Value = _CurrentNote.Octave;
                    cmdUpdate.Enabled = true;
                }
                else
                {
                    cmdUpdate.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The text form is "numerator/denominator", built from the two boxes; for example, with
        /// Crosh checked, CheckDuration has filled them with 1 and 8, giving "1/8".
        /// </summary>
        public string Duration
        {
            get
            {
                return numNumerator.Value.ToString() + "/" + numDenominator.Value.ToString();
            }
            set
            {
                // The value must contain a '/', or the index 1 lookup throws; any text after a
                // second '/' is ignored. Matching is on exact strings, so "01/4" does not count as
                // Noir and falls through to Custom.
                string num = value.Split('/')[0];
                string den = value.Split('/')[1];

                // Quarters other than 4/4, 2/4 and 1/4 (3/4, say) are Custom, like any other fraction.
                if (den=="4" && (num == "4" || num == "2" || num == "1"))
                {
                    // Checking a preset does not write the boxes here; its CheckedChanged handler
                    // runs CheckDuration for that, which only fires when the radio's state
                    // actually changes.
                    if (num == "4")
                    {
                        radDurRond.Checked = true;
                    }
                    if (num == "2")
                    {
                        radDurBlanch.Checked = true;
                    }
                    if (num == "1")
                    {
                        radDurNoir.Checked = true;
                    }
                }
                else
                {
                    // 1/8 selects Crosh, 1/16 selects Double Crosh and 1/12 selects the button
                    // labelled 1/3 Noir; any other fraction is Custom.
                    if (den == "8" && num == "1")
                    {
                        radDurCrosh.Checked = true;
                    }
                    else
                    {
                        if (den == "16" && num == "1")
                        {
                            radDurDoubleCrosh.Checked = true;
                        }
                        else
                        {
                            if (den == "12" && num == "1")
                            {
                                radDurTolt.Checked = true;
                            }
                            else
                            {
                                // Custom has no CheckedChanged handler, so the boxes are filled
                                // directly here. Each part must parse as a number from 1 to 32:
                                // "5/8" gives 5 and 8, "0/8" or "1/64" throws
                                // ArgumentOutOfRangeException, and non-numeric text throws
                                // FormatException.
                                radDurCustom.Checked = true;
                                numNumerator.Value = decimal.Parse(num);
                                numDenominator.Value = decimal.Parse(den);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a separate Note from the current control state and leaves _CurrentNote untouched,
        /// unlike SaveNote, which edits the held note.
        /// </summary>
        public Note GetNewNote()
        {
            Note NewNote = new Note();
            NewNote.Duration = this.Duration;
            NewNote.Tone = this.SelectedTone;
            NewNote.Octave = Convert.ToInt16(numOctave.Value);
            return NewNote;
        }

        /// <summary>
        /// Runs on every preset's CheckedChanged, which fires for the button being unchecked as
        /// well as the one being checked, so it runs twice per switch; only the checked preset's
        /// branch writes. With Custom checked no branch matches, and the boxes keep whatever they
        /// held.
        /// </summary>
        private void CheckDuration()
        {
            if (radDurRond.Checked)
            {
                numNumerator.Value = 4;
                numDenominator.Value = 4;
            }
            if (radDurBlanch.Checked)
            {
                numNumerator.Value = 2;
                numDenominator.Value = 4;
            }
            if (radDurNoir.Checked)
            {
                numNumerator.Value = 1;
                numDenominator.Value = 4;
            }
            if (radDurCrosh.Checked)
            {
                numNumerator.Value = 1;
                numDenominator.Value = 8;
            }
            if (radDurDoubleCrosh.Checked)
            {
                numNumerator.Value = 1;
                numDenominator.Value = 16;
            }
            if (radDurTolt.Checked)
            {
                numNumerator.Value = 1;
                numDenominator.Value = 12;
            }
        }

        /// <summary>
        /// Tone text is a base code followed by up to three accidental marks, at most one from each
        /// radio group.
        /// </summary>
        public string SelectedTone
        {
            get
            {
                string Tone = "";
                // Rest yields "_" alone and drops any accidental that is still selected.
                if (!radHold.Checked)
                {
                    // The twelve pitch buttons and Rest share one panel, so only one of them is
                    // checked at a time. The two buttons below Do carry '<' and the three above Si
                    // carry '>'.
                    if (radBA.Checked)
                    {
                        Tone = "A<";
                    }
                    if (radBB.Checked)
                    {
                        Tone = "B<";
                    }
                    if (radC.Checked)
                    {
                        Tone = "C";
                    }
                    if (radD.Checked)
                    {
                        Tone = "D";
                    }
                    if (radE.Checked)
                    {
                        Tone = "E";
                    }
                    if (radF.Checked)
                    {
                        Tone = "F";
                    }
                    if (radG.Checked)
                    {
                        Tone = "G";
                    }
                    if (radA.Checked)
                    {
                        Tone = "A";
                    }
                    if (radB.Checked)
                    {
                        Tone = "B";
                    }
                    if (radAC.Checked)
                    {
                        Tone = "C>";
                    }
                    if (radAD.Checked)
                    {
                        Tone = "D>";
                    }
                    if (radAE.Checked)
                    {
                        Tone = "E>";
                    }


                    // Marks are appended in group order: the main accidental (* # ~), then the
                    // half group (/ !), then the coma group (' .). For example, La with Sharp and
                    // Flat Coma gives "A#.".
                    if (radTonePicar.Checked)
                    {
                        Tone += "*";
                    }
                    if (radToneSharp.Checked)
                    {
                        Tone += "#";
                    }
                    if (radToneFlat.Checked)
                    {
                        Tone += "~";
                    }

                    if (radToneHalfSharp.Checked)
                    {
                        Tone += "/";
                    }
                    if (radToneHalfFlat.Checked)
                    {
                        Tone += "!";
                    }

                    if (radToneSharpComa.Checked)
                    {
                        Tone += "'";
                    }
                    if (radToneFlatComa.Checked)
                    {
                        Tone += ".";
                    }

                }
                else
                {
                    Tone = "_";
                }               
                return Tone;
            }
            set
            {
                // Needs a non-empty string: an empty value makes the index 0 lookup throw, and
                // null throws on ToCharArray.
                char[] splitedTone = value.ToCharArray();
                // The second character decides the form. If it is '<' or '>', the base is two
                // characters, such as "B<"; otherwise the first character alone is the base. A
                // one-character value like "E" uses that character for both checks.
                char OctaveMark = splitedTone.Length >= 2 ? splitedTone[1] : splitedTone[0];

                if (OctaveMark == '<' || OctaveMark == '>')
                {
                    string BaseTone = splitedTone[0].ToString() + OctaveMark.ToString();
                    // An unlisted code such as "F<" matches no case and leaves the previously
                    // checked pitch button in place.
                    switch (BaseTone)
                    {
                        case "A<":
                            radBA.Checked = true;
                            break;
                        case "B<":
                            radBB.Checked = true;
                            break;
                        case "C>":
                            radAC.Checked = true;
                            break;
                        case "D>":
                            radAD.Checked = true;
                            break;
                        case "E>":
                            radAE.Checked = true;
                            break;
                    }
                    // All three accidental groups are reset to None before the marks are scanned,
                    // so marks from the previously loaded tone do not linger.
                    radToneNone.Checked = true;
                    radHalfNone.Checked = true;
                    radComaNone.Checked = true;
                }
                else
                {
                    string BaseTone = splitedTone[0].ToString();                   
                    // An unlisted letter leaves the previous pitch selected; "_" selects Rest,
                    // which also unchecks any pitch button because they share a panel.
                    switch (BaseTone)
                    {
                        case "C":
                            radC.Checked = true;
                            break;
                        case "D":
                            radD.Checked = true;
                            break;
                        case "E":
                            radE.Checked = true;
                            break;
                        case "F":
                            radF.Checked = true;
                            break;
                        case "G":
                            radG.Checked = true;
                            break;
                        case "A":
                            radA.Checked = true;
                            break;
                        case "B":
                            radB.Checked = true;
                            break;
                        case "_":
                            radHold.Checked = true;
                            break;
                    }
                    radToneNone.Checked = true;
                    radHalfNone.Checked = true;
                    radComaNone.Checked = true;
                }

                if (splitedTone.Length>=2)
                {
                    int i = 1;
                    bool ChangedHalf = false, ChangedComa = false;
                    // Scanning starts at index 1, so for a marked base the '<' or '>' there
                    // matches no case and is skipped. For example, "C>/" checks the Do above and
                    // then Half Sharp. If one group's marks appear twice, the later one stays
                    // checked.
                    for (i = 1; i < splitedTone.Length; i++)
                    {
                        char tone = splitedTone[i];
                        switch (tone)
                        {
                            case '*':
                                radTonePicar.Checked = true;
                                break;
                            case '#':
                                radToneSharp.Checked = true;
                                break;
                            case '~':
                                radToneFlat.Checked = true;
                                break;

                            case '/':
                                radToneHalfSharp.Checked = true;
                                ChangedHalf = true;
                                break;
                            case '!':
                                radToneHalfFlat.Checked = true;
                                ChangedHalf = true;
                                break;

                            case '\'':
                                radToneSharpComa.Checked = true;
                                ChangedComa = true;
                                break;
                            case '.':
                                radToneFlatComa.Checked = true;
                                ChangedComa = true;
                                break;
                        }
                    }
                    if (!ChangedHalf)
                    {
                        radHalfNone.Checked = true;
                    }
                    if (!ChangedComa)
                    {
                        radComaNone.Checked = true;
                    }
                }
                else
                {
                    // A one-character tone carries no marks; only the main accidental group is set
                    // here, because the half and coma groups were already reset above.
                    radToneNone.Checked = true;
                }
            }
        }

        private void NoteProperties_Load(object sender, EventArgs e)
        {

        }

        private void radDurRond_CheckedChanged(object sender, EventArgs e)
        {
            CheckDuration();
        }

        private void radDurBlanch_CheckedChanged(object sender, EventArgs e)
        {
            CheckDuration();
        }

        private void radDurNoir_CheckedChanged(object sender, EventArgs e)
        {
            CheckDuration();
        }

        private void radDurDoubleCrosh_CheckedChanged(object sender, EventArgs e)
        {
            CheckDuration();
        }

        private void radDurCrosh_CheckedChanged(object sender, EventArgs e)
        {
            CheckDuration();
        }

        private void radDurTolt_CheckedChanged(object sender, EventArgs e)
        {
            CheckDuration();
        }

        /// <summary>
        /// Raised only by SaveNote, with null EventArgs, after the held note has been changed.
        /// </summary>
        public event EventHandler Updated;

        /// <summary>
        /// Copies the controls into the held note in place rather than replacing it, so every
        /// holder of that Note reference sees the change. It does nothing if no note has ever been
        /// assigned.
        /// </summary>
        public void SaveNote()
        {
            if (_CurrentNote != null)
            {
                _CurrentNote.Duration = Duration;
                _CurrentNote.Tone = SelectedTone;
                _CurrentNote.Octave =Convert.ToInt16(numOctave.Value);
                // The null check keeps the call from throwing when nothing has subscribed.
                if (Updated != null)
                {
                    Updated(this, null);
                }
            }
        }

        private void radBA_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radBB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radC_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radD_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radE_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radF_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radG_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radA_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radAC_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radAD_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radAE_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radHold_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radToneNone_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radTonePicar_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radToneSharp_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radToneFlat_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void numNumerator_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numDenominator_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numOctave_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            // Within this control, the Update button is the only caller of SaveNote. A null
            // CurrentNote assignment disables the button, and a non-null one enables it again.
            SaveNote();
        }


    }
}
