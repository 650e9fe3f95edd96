/*
 * Opens one Windows MIDI output, sends short messages through the handle that midiOutOpen filled
 * in, and closes it on Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoVia.Music.Midi.IO
{
  /// <summary>
  /// A MIDI output opened through the Windows multimedia API.
  /// </summary>
  public class MidiOutputDevice : IDisposable
  {
    private IntPtr Handle;

    [DllImport("winmm.dll")]
    private static extern int midiOutOpen(out IntPtr handle, int deviceId, IntPtr callback, IntPtr instance, int flags);

    [DllImport("winmm.dll")]
    private static extern int midiOutShortMsg(IntPtr handle, int message);

    [DllImport("winmm.dll")]
    private static extern int midiOutClose(IntPtr handle);

    public MidiOutputDevice(int deviceId)
    {
      // A null callback with flags 0 asks for no notifications; any nonzero result is a winmm
      // error code.
      int result = midiOutOpen(out Handle, deviceId, IntPtr.Zero, IntPtr.Zero, 0);
      if (result != 0)
        throw new InvalidOperationException("MIDI output device " + deviceId + " did not open (error " + result + ")");
    }

    public void Send(byte status, byte data1)
    {
      Send(status, data1, 0);
    }

    public void Send(byte status, byte data1, byte data2)
    {
      // Status goes in the low byte and the data bytes above it: 0x90, 60, 100 packs to 0x643C90.
      midiOutShortMsg(Handle, status | data1 << 8 | data2 << 16);
    }

    public void Dispose()
    {
      midiOutClose(Handle);
    }
  }
}
