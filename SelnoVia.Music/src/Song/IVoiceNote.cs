namespace SelnoVia.Music.Song
{
  /// <summary>
  /// One item of a voice: a Note or a Chord.
  /// </summary>
  public interface IVoiceNote
  {
  }
}
