namespace SelnoVia.Music.Midi.Messages
{
  /// <summary>
  /// A MIDI channel message: its kind and channel make the status byte.
  /// </summary>
  public abstract class ChannelMessage
  {
    public int Channel;

    protected abstract byte Kind { get; }

    public byte Status
    {
      get { return (byte)(Kind | (Channel & 0x0F)); }
    }
  }
}

namespace SelnoVia.Music.Midi.Messages.Channel
{
  public class NoteOn : ChannelMessage
  {
    public byte NoteNumber;
    public byte Velocity;

    protected override byte Kind { get { return 0x90; } }
  }

  public class NoteOff : ChannelMessage
  {
    public byte NoteNumber;
    public byte Velocity;

    protected override byte Kind { get { return 0x80; } }
  }

  public class PitchBend : ChannelMessage
  {
    public byte LSB;
    public byte MSB;

    protected override byte Kind { get { return 0xE0; } }

    /// <summary>
    /// The message's bytes: the status, then LSB and MSB.
    /// </summary>
    public byte this[int index]
    {
      get { return new[] { Status, LSB, MSB }[index]; }
    }
  }

  public class ProgramChange : ChannelMessage
  {
    public byte Program;

    protected override byte Kind { get { return 0xC0; } }
  }
}
