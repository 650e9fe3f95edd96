using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVia.Music.Song
{
  /// <summary>
  /// Notes that start together.
  /// </summary>
  public class Chord : IVoiceNote, IEnumerable<Note>
  {
    private readonly List<Note> Notes = new List<Note>();

    public void Add(Note note)
    {
      Notes.Add(note);
    }

    public void Remove(Note note)
    {
      Notes.Remove(note);
    }

    /// <summary>
    /// The first of the notes that last longest; the next item of the voice follows it.
    /// </summary>
    public Note LongestNote
    {
      get { return Notes.OrderByDescending(note => note.NextNoteAfterValue).FirstOrDefault(); }
    }

    public IEnumerator<Note> GetEnumerator()
    {
      return Notes.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
