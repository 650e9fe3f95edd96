using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVia.Music.Midi;
using SelnoVia.TickEvents;

namespace SelnoVia.Music.Song
{
  public class Voice
  {
    private readonly List<IVoiceNote> Notes = new List<IVoiceNote>();

    public readonly Song Song;
    public readonly int Channel;

    public Voice(Song song, int channel)
    {
      Song = song;
      Channel = channel;
    }

    public void Add(IVoiceNote note)
    {
      Notes.Add(note);
    }

    public void RemoveAt(int index)
    {
      Notes.RemoveAt(index);
    }

    public IVoiceNote this[int index]
    {
      get { return Notes[index]; }
      set { Notes[index] = value; }
    }

    /// <summary>
    /// The voice's items in order; a chord is one item.
    /// </summary>
    public IEnumerable<IVoiceNote> AllNotes
    {
      get { return Notes; }
    }

    /// <summary>
    /// The key signature: tone letters, each followed by its marks, e.g. "e!b!".
    /// </summary>
    public string Key { get; set; }

    /// <summary>
    /// Each lower-case tone letter of the key and its marks; null when the voice has no key.
    /// </summary>
    public Dictionary<string, string> ToneKeys
    {
      get
      {
        if (string.IsNullOrEmpty(Key))
          return null;
        Dictionary<string, string> keys = new Dictionary<string, string>();
        string letter = null;
        foreach (char c in Key)
        {
          if (char.IsLetter(c))
          {
            letter = c.ToString();
            keys[letter] = "";
          }
          else if (letter != null)
          {
            keys[letter] += c;
          }
        }
        return keys;
      }
    }

    /// <summary>
    /// Plays the voice at its song's tempo: each note starts (Song.PlayProcedure) at the sum of
    /// the durations before it and stops (Song.StopProcedure) after its own. A chord's notes start
    /// together and the next item follows its longest note; a rest only takes its time.
    /// </summary>
    public TickEventsManager GetTheEventsManager()
    {
      TickEventsManager manager = new TickEventsManager(Song.Tempo);
      double time = 0;
      foreach (IVoiceNote item in Notes)
      {
        Chord chord = item as Chord;
        Note[] notes = chord != null ? chord.ToArray() : new[] { (Note)item };
        foreach (Note note in notes)
        {
          if (note.Tone == "_")
          {
            manager.AddNote(time, note.NextNoteAfterValue, null, null);
            continue;
          }
          MidiNote midiNote = MidiNoteOf(note);
          manager.AddNote(time, note.NextNoteAfterValue,
            () => Song.PlayProcedure?.Invoke(midiNote), () => Song.StopProcedure?.Invoke(midiNote));
        }
        time += (chord != null ? chord.LongestNote : (Note)item).NextNoteAfterValue;
      }
      return manager;
    }

    /// <summary>
    /// The nearest MIDI note and the pitch bend for what remains (64 is none, 32 a semitone).
    /// A note with no accidental of its own takes its key's marks, as the score does.
    /// </summary>
    private MidiNote MidiNoteOf(Note note)
    {
      string tone = note.Name;
      Dictionary<string, string> keys = ToneKeys;
      string marks;
      if (keys != null && tone.Trim('<', '>').Length == 1 && keys.TryGetValue(tone.Substring(0, 1), out marks))
        tone = tone.Insert(1, marks);
      double semitones = 12 * (note.Octave + 1) + 2 * MusicScale.OffsetFromNote(tone);
      int noteNumber = (int)Math.Floor(semitones + 0.5);
      return new MidiNote
      {
        Channel = Channel,
        NoteNumber = noteNumber,
        SemiTone = 64 + (int)Math.Round((semitones - noteNumber) * 32)
      };
    }
  }
}
