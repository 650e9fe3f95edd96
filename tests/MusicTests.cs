/*
 * Checks the FluidSynth wrapper against a SoundFont on disk, how MusicScale turns tone names with
 * marks into whole-tone offsets from C, and the built-in maqam families.
 */
using System;
using System.Linq;
using Salalem;
using SelnoVia.Music;
using Xunit;

public class MusicTests
{
    [Fact]
    public void FluidSynthLoadsASoundFontAndPlays()
    {
        using (FluidSynth synth = new FluidSynth("/usr/share/sounds/sf2/TimGM6mb.sf2"))
        {
            synth.ProgramChange(0, 24);
            synth.NoteOn(0, 60);
            synth.PitchBend(0, 48);
            synth.NoteOff(0, 60);
            // The using block disposes it once more.
            synth.Dispose();
        }
    }

    [Fact]
    public void FluidSynthRefusesAMissingSoundFont()
    {
        Exception e = Assert.Throws<Exception>(() => new FluidSynth("/no/such/font.sf2"));
        Assert.Equal("Couldn't load sound font", e.Message);
    }

    [Fact]
    public void OffsetFromNoteCountsTonesFromC()
    {
        Assert.Equal(0, MusicScale.OffsetFromNote("C"));
        // Offsets are in whole tones from C, so B is 5.5. The letter may be lower case.
        Assert.Equal(5.5, MusicScale.OffsetFromNote("B"));
        Assert.Equal(2.5, MusicScale.OffsetFromNote("f"));
        // < lowers by 6 and ~ by 0.5: B is 5.5 − 0.5 − 6 = −1. For D#>, # and > add 0.5 and 6: 1 +
        // 0.5 + 6 = 7.5.
        Assert.Equal(-1, MusicScale.OffsetFromNote("B~<"));
        Assert.Equal(7.5, MusicScale.OffsetFromNote("D#>"));
        // ! takes off a quarter tone (2 − 0.25) and / adds one (3.5 + 0.25). A* gives 4.5, the
        // same as plain A.
        Assert.Equal(1.75, MusicScale.OffsetFromNote("E!"));
        Assert.Equal(3.75, MusicScale.OffsetFromNote("G/"));
        Assert.Equal(4.5, MusicScale.OffsetFromNote("A*"));
        // ' adds a ninth of a tone, and . takes one off.
        Assert.Equal(1 + 1.0 / 9, MusicScale.OffsetFromNote("D'"), 12);
        Assert.Equal(1.75 - 1.0 / 9, MusicScale.OffsetFromNote("E!."), 12);
    }

    [Fact]
    public void OffsetFromNoteRefusesWhatIsNoNote()
    {
        Assert.Throws<ArgumentException>(() => MusicScale.OffsetFromNote("H"));
        // The rest "_" has no pitch and is refused like an unknown letter or mark.
        Assert.Throws<ArgumentException>(() => MusicScale.OffsetFromNote("_"));
        Assert.Throws<ArgumentException>(() => MusicScale.OffsetFromNote("C?"));
    }

    [Fact]
    public void MaqamFamiliesHoldTheirScales()
    {
        MaqamFamily[] families = MaqamFamily.GetAllFamilies();
        Assert.Equal(12, families.Length);
        Assert.Equal("Western", families[0].EnglishName);
        Assert.Equal("Nawa Athar", families[11].EnglishName);
        MusicScale huzam = families.Single(f => f.EnglishName == "Sikah").SubScales.Single(s => s.Name == "Huzam");
        Assert.Equal("E!", huzam.ReferenceNote);
        // The seven steps add up to 6 whole tones, one octave.
        Assert.Equal(new[] { 0.75, 1, 0.5, 1.5, 0.5, 1, 0.75 }, huzam.Offsets);
    }
}
