namespace SelnoVia.Music.Midi
{
  /// <summary>
  /// A note as MIDI plays it: the nearest note number and the pitch-bend MSB for the rest.
  /// </summary>
  public class MidiNote
  {
    public int Channel;
    public int NoteNumber;
    public int SemiTone;
  }
}
