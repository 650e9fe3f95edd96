/*
 * Binds FluidSynth's C entry points in the Linux shared library libfluidsynth.so.3, with empty
 * structs typing the pointers; FluidSynth expects settings first, then a synth and an audio driver
 * built from them, and deletion in the reverse order.
 */
using System.Runtime.InteropServices;

namespace SelnoVia.Music
{
  // Opaque FluidSynth objects: only their addresses cross into managed code.
  public struct _fluid_hashtable_t { }
  public struct _fluid_synth_t { }
  public struct _fluid_audio_driver_t { }

  /// <summary>
  /// The FluidSynth C library calls that FluidSynth makes.
  /// </summary>
  internal static unsafe class NativeMethods
  {
    private const string Library = "libfluidsynth.so.3";

    [DllImport(Library)] public static extern _fluid_hashtable_t* new_fluid_settings();
    [DllImport(Library)] public static extern void delete_fluid_settings(_fluid_hashtable_t* settings);
    [DllImport(Library)] public static extern _fluid_synth_t* new_fluid_synth(_fluid_hashtable_t* settings);
    [DllImport(Library)] public static extern void delete_fluid_synth(_fluid_synth_t* synth);
    /// <summary>
    /// The file name must be a NUL-terminated byte string; the result is the new SoundFont's id, or
    /// -1 on failure.
    /// </summary>
    [DllImport(Library)] public static extern int fluid_synth_sfload(_fluid_synth_t* synth, sbyte* filename, int resetPresets);
    [DllImport(Library)] public static extern _fluid_audio_driver_t* new_fluid_audio_driver(_fluid_hashtable_t* settings, _fluid_synth_t* synth);
    [DllImport(Library)] public static extern void delete_fluid_audio_driver(_fluid_audio_driver_t* driver);
    [DllImport(Library)] public static extern int fluid_synth_noteon(_fluid_synth_t* synth, int channel, int key, int velocity);
    [DllImport(Library)] public static extern int fluid_synth_noteoff(_fluid_synth_t* synth, int channel, int key);
    /// <summary>
    /// Takes the full 14-bit bend, 0 to 16383 with 8192 for none, so a 7-bit MSB such as
    /// MidiNote.SemiTone needs shifting left by 7: 64 gives 8192.
    /// </summary>
    [DllImport(Library)] public static extern int fluid_synth_pitch_bend(_fluid_synth_t* synth, int channel, int value);
    [DllImport(Library)] public static extern int fluid_synth_program_change(_fluid_synth_t* synth, int channel, int program);
  }
}
