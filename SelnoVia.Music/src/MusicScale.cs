using System;

namespace SelnoVia.Music
{
  /// <summary>
  /// A scale: a reference note and the steps, in tones, that follow it.
  /// </summary>
  public class MusicScale
  {
    private const string Letters = "CDEFGAB";
    private static readonly double[] LetterOffsets = { 0, 1, 2, 2.5, 3.5, 4.5, 5.5 };

    public readonly string Name;
    public readonly string ReferenceNote;
    public readonly double[] Offsets;

    public MusicScale(string name, string referenceNote, params double[] offsets)
    {
      Name = name;
      ReferenceNote = referenceNote;
      Offsets = offsets;
    }

    /// <summary>
    /// The note's distance from C in tones: the letter, then each mark after it.
    /// "E!" is 2 - 0.25 = 1.75, "B~&lt;" is 5.5 - 0.5 - 6 = -1.
    /// </summary>
    public static double OffsetFromNote(string note)
    {
      int letter = Letters.IndexOf(char.ToUpperInvariant(note[0]));
      if (letter < 0)
        throw new ArgumentException("Not a note: " + note);
      double offset = LetterOffsets[letter];
      for (int i = 1; i < note.Length; i++)
      {
        switch (note[i])
        {
          case '<': offset -= 6; break;
          case '>': offset += 6; break;
          case '#': offset += 0.5; break;
          case '~': offset -= 0.5; break;
          case '/': offset += 0.25; break;
          case '!': offset -= 0.25; break;
          case '\'': offset += 1.0 / 9; break;
          case '.': offset -= 1.0 / 9; break;
          case '*': break;
          default: throw new ArgumentException("Not a note: " + note);
        }
      }
      return offset;
    }
  }
}
