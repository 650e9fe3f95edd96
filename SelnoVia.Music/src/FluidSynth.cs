using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SelnoVia.Music
{
  /// <summary>
  /// Owns three native objects: the settings, the synthesizer built from them, and the audio driver
  /// that plays from the synthesizer.
  /// </summary>
  public class FluidSynth : IDisposable
  {
    //Fluid settings
    private unsafe _fluid_hashtable_t* settings;
    //Fluid synthesizer
    private unsafe _fluid_synth_t* synth;
    //Reference the driver
    private unsafe _fluid_audio_driver_t* adriver;

    //Id of loaded font sound, if id <= 0 then no soundfont is loaded
    private int LoadedFontId;

    public unsafe FluidSynth(String fontFile)
    {
      //Create the settings
      settings = NativeMethods.new_fluid_settings();
      //Create the fluid synthethizer
      synth = NativeMethods.new_fluid_synth(settings);
      //Load the Sound Font File
      IntPtr nativeFontFile = Marshal.StringToHGlobalAnsi(fontFile);
      // The final 1 asks FluidSynth to reset presets on all channels, so they pick up instruments
      // from the new font.
      int id = NativeMethods.fluid_synth_sfload(synth, (sbyte*)nativeFontFile.ToPointer(), 1);
      Marshal.FreeHGlobal(nativeFontFile);
      LoadedFontId = id;

      //Only if font is loaded
      if (id > 0)
      {
        //Create the audio driver
        adriver = NativeMethods.new_fluid_audio_driver(settings, synth);
      }
      else
      {
        // No audio driver is created without a font, and the note and program methods refuse to
        // run while LoadedFontId is not positive. No instance is returned to dispose, so the
        // native objects are freed here.
        ReleaseNativeResources();
        throw new Exception("Couldn't load sound font");
      }
    }

    /// <summary>
    /// Turn on a note for particular channel
    /// </summary>
    /// <param name="channel">Value between 0 to 15 (Because MIDI supports 16 channels)</param>
    /// <param name="key">Value between 0 to 127 which represents a specific note for example C4 or C5 etc</param>
    /// <param name="velocity">According to MIDI specifications velocity determines how loud a note should be 
    /// Range should be between 0 and 127</param>
    public unsafe void NoteOn(int channel, int key, int velocity)
    {
      //Check for loaded font
      if (LoadedFontId <= 0)
      {
        throw new Exception("Sound font is not loaded");
      }

      //Make sound on channel for specific key with specific velocity        
      int res = NativeMethods.fluid_synth_noteon(synth, channel, key, velocity);

      //Check for errors     
      if (res != 0)
      {
        throw new Exception("Not able to make sound");
      }
    }

    public void NoteOn(int channel, int key)
    {
      // 127 is the highest MIDI velocity, so this overload always plays at full loudness.
      NoteOn(channel, key, 127);
    }

    /// <summary>
    /// Stop the sound on any particular channel
    /// </summary>
    /// <param name="channel">Channel numbers between 0 and 15</param>
    /// <param name="key">Keys between 0 and 127</param>
    public unsafe void NoteOff(int channel, int key)
    {
      //Check for loaded font
      if (LoadedFontId <= 0)
      {
        throw new Exception("Sound font is not loaded");
      }

      NativeMethods.fluid_synth_noteoff(synth, channel, key);
    }

    /// <summary>
    /// Set the pitch bend of a channel; the value is multiplied by 128
    /// </summary>
    /// <param name="channel">Channel between 0 and 15</param>
    /// <param name="value">Value between 0 and 127 to indicate pitch</param>
    public unsafe void PitchBend(int channel, int value)
    {
      //Check for loaded font
      if (LoadedFontId <= 0)
      {
        throw new Exception("Sound font is not loaded");
      }

      // Scales 0..127 onto FluidSynth's 0..16383 bend range, where 8192 is centre: 64 gives 8192
      // (no bend) and 127 gives 16256.
      NativeMethods.fluid_synth_pitch_bend(synth, channel, value * 128);
    }

    /// <summary>
    /// Change program for individual channel
    /// </summary>
    /// <param name="channel">Channel between 0 and 15</param>
    /// <param name="program">Program between 0 and 127</param>
    public unsafe void ProgramChange(int channel, int program)
    {
      //Check for loaded font
      if (LoadedFontId <= 0)
      {
        throw new Exception("Sound font is not loaded");
      }

      NativeMethods.fluid_synth_program_change(synth, channel, program);
    }

    private unsafe void ReleaseNativeResources()
    {
      if (LoadedFontId != 0)
      {
        NativeMethods.delete_fluid_audio_driver(adriver);
      }

      //Direct destruction, for safety purpose
      NativeMethods.delete_fluid_synth(synth);
      NativeMethods.delete_fluid_settings(settings);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
      // A second Dispose finds the synthesizer cleared and frees nothing again.
      if (synth == null)
      {
        return;
      }
      if (disposing)
      {
        // The driver goes first because it pulls audio from the synthesizer, and the settings go
        // last because both were created from them.
        if (LoadedFontId != 0)
        {
          NativeMethods.delete_fluid_audio_driver(adriver);
        }

        //Direct destruction, for safety purpose
        NativeMethods.delete_fluid_synth(synth);
        NativeMethods.delete_fluid_settings(settings);
      }
      else
      {
        ReleaseNativeResources();
      }
      adriver = null;
      synth = null;
      settings = null;
    }

    #region IDisposable Members
    public void Dispose()
    {
      Dispose(true);
      // The native objects were already freed by Dispose(true), so no finalization pass is needed.
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
