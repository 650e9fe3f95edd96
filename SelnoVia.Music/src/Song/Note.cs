using System;

namespace SelnoVia.Music.Song
{
  public class Note : IVoiceNote
  {
    /// <summary>
    /// The tone notation: a base (A&lt;, B&lt;, C..B, C&gt;, D&gt;, E&gt; or _ for a rest) and its marks.
    /// </summary>
    public string Tone { get; set; }

    public int Octave { get; set; }

    /// <summary>
    /// "num/den" of a whole note.
    /// </summary>
    public string Duration { get; set; }

    public int DurationNumerator
    {
      get { return int.Parse(Duration.Split('/')[0]); }
    }

    public int DurationDenominator
    {
      get { return int.Parse(Duration.Split('/')[1]); }
    }

    /// <summary>
    /// The tone in lower case, as the score and the voice's key name it.
    /// </summary>
    public string Name
    {
      get { return Tone.ToLowerInvariant(); }
    }

    public double NextNoteAfterValue
    {
      get { return (double)DurationNumerator / DurationDenominator; }
    }

    /// <summary>
    /// The note's MML token: tone, octave, ':' and duration, e.g. "E!4:1/4".
    /// </summary>
    public override string ToString()
    {
      return Tone + Octave + ":" + Duration;
    }

    internal static Note FromMML(string token)
    {
      int colon = token.IndexOf(':');
      int octaveStart = colon;
      while (octaveStart > 0 && char.IsDigit(token[octaveStart - 1]))
        octaveStart--;
      if (colon < 0 || octaveStart == 0 || octaveStart == colon)
        throw new FormatException("Not a note: " + token);
      return new Note
      {
        Tone = token.Substring(0, octaveStart),
        Octave = int.Parse(token.Substring(octaveStart, colon - octaveStart)),
        Duration = token.Substring(colon + 1)
      };
    }
  }
}
