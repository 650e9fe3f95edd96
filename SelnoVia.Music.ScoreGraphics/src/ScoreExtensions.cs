/*
 * Turns a song into notation events on a Guido ManagedNoteFactory. PrepareScores creates the
 * factory, calls BeginRender, writes each voice in song order, calls EndRender and returns the
 * factory. Each voice sits between BeginVoice and EndVoice, and each chord's notes sit between
 * BeginChord and EndChord. Before a note is added, the voice's ToneKeys map can add a key string
 * to its name.
 */
namespace SelnoVia.Music.ScoreGraphics {
  public static class VoiceExtensions {

    #region Private members (Voice)
    private static char[] ToneChars = "cdefgab".ToCharArray();

    /// <summary>
    /// Adds one event from the note's possibly adjusted name, its octave and its duration numerator
    /// and denominator, then returns the note's NextNoteAfterValue for the caller to keep as
    /// lastDuration.
    /// </summary>
    private static double NoteNode(Song.Voice thisVoice, Guido.ManagedNoteFactory mnFactory, Song.Note note, double lastDuration) {
      int o = note.Octave;
      string n = note.Name;

      //get mod key
      if (thisVoice.ToneKeys != null) {
        // A bare one-letter name, such as e, gets the voice's ToneKeys entry for that letter
        // appended.
        if (n.Length == 1 && thisVoice.ToneKeys.ContainsKey(n)) //1 length note: e 
          n += thisVoice.ToneKeys[n];
        // For a two-character name ending in < or >, the letter's ToneKeys entry goes between the
        // letter and that mark; if e maps to #, e< becomes e#<.
        if (n.Length == 2) {
          char accessory = n.ToCharArray()[1];
          if (accessory == '<' || accessory == '>') {
            char[] nameChars = n.ToCharArray();
            if (thisVoice.ToneKeys.ContainsKey(nameChars[0].ToString())) {
              n = n.Insert(1, thisVoice.ToneKeys[nameChars[0].ToString()]);
            }
          }
        }
      }
      mnFactory.AddEvent(n, o, note.DurationNumerator, note.DurationDenominator);
      return note.NextNoteAfterValue;
    }


    #endregion

    /// <summary>
    /// Writes the voice into the factory's music: each note, a chord's notes between BeginChord
    /// and EndChord.
    /// </summary>
    public static void PrepareScore(this Song.Voice thisVoice, Guido.ManagedNoteFactory mnFactory) {
      double lastDuration = 0;
      mnFactory.BeginVoice();
      foreach (Song.IVoiceNote item in thisVoice.AllNotes) {
        if (item is Song.Chord chord) {
          mnFactory.BeginChord();
          foreach (Song.Note note in chord)
            lastDuration = NoteNode(thisVoice, mnFactory, note, lastDuration);
          mnFactory.EndChord();
        } else {
          lastDuration = NoteNode(thisVoice, mnFactory, (Song.Note)item, lastDuration);
        }
      }
      mnFactory.EndVoice();
    }

  }

  public static class SongExtensions {
    public static Guido.ManagedNoteFactory PrepareScores(this Song.Song thisSong, string fontFile) {
      // Does the same as the overload without a font file; only the factory constructor differs.
      Guido.ManagedNoteFactory mnFactory = new Guido.ManagedNoteFactory(fontFile);

      mnFactory.BeginRender();
      foreach (Song.Voice tVoice in thisSong) {
        tVoice.PrepareScore(mnFactory);
      }
      mnFactory.EndRender();
      return mnFactory;
    }


    public static Guido.ManagedNoteFactory PrepareScores(this Song.Song thisSong) {
      Guido.ManagedNoteFactory mnFactory = new Guido.ManagedNoteFactory();

      mnFactory.BeginRender();
      foreach (Song.Voice tVoice in thisSong) {
        tVoice.PrepareScore(mnFactory);
      }
      mnFactory.EndRender();
      return mnFactory;
    }


  }
}
