/*
 * Runs one demonstration, chosen by the first command-line argument. The choices are notes played
 * through a FluidSynth sound font, the maqam families and their scales, points and rotations
 * converted with the geometry types, or the lengths of an oud string for a few notes. Main returns
 * 0 after the example runs, or prints the usage line and returns 1.
 */
using System;
using System.Linq;
using System.Threading;
using Geometry;
using Instruments;
using Salalem;
using SelnoVia.Music;

// One short example a library: mono Examples.exe fluidsynth | maqam | geometry | oud
static class Examples
{
    static int Main(string[] args)
    {
        // With no arguments FirstOrDefault gives null, which falls through to the usage line, as
        // does any unknown word.
        switch (args.FirstOrDefault())
        {
            case "fluidsynth": FluidSynthExample(); return 0;
            case "maqam": MaqamExample(); return 0;
            case "geometry": GeometryExample(); return 0;
            case "oud": OudExample(); return 0;
            default:
                Console.WriteLine("usage: Examples.exe fluidsynth|maqam|geometry|oud");
                return 1;
        }
    }

    static void FluidSynthExample()
    {
        using (FluidSynth synth = new FluidSynth("/usr/share/sounds/sf2/TimGM6mb.sf2"))
        {
            Console.WriteLine("TimGM6mb.sf2 loaded; program 24 (nylon guitar) on channel 0");
            synth.ProgramChange(0, 24);
            // In MIDI numbering 60, 62 and 64 are C, D and E starting at middle C; each sounds for
            // 300 ms before its NoteOff.
            foreach (int key in new[] { 60, 62, 64 })
            {
                Console.WriteLine("note " + key);
                synth.NoteOn(0, key);
                Thread.Sleep(300);
                synth.NoteOff(0, key);
            }
            // 48 is 16 below the centre value 64, which is half of the 32 steps per semitone used
            // by Voice.MidiNoteOf, so the note is a quarter tone flat. The bend is set back to 64
            // afterwards so that channel 0 is no longer bent.
            Console.WriteLine("note 64 bent a quarter tone down (pitch bend 48)");
            synth.PitchBend(0, 48);
            synth.NoteOn(0, 64, 100);
            Thread.Sleep(300);
            synth.NoteOff(0, 64);
            synth.PitchBend(0, 64);
        }
        // Only this constructor is guarded. If it throws for the missing font file, its message is
        // printed, and either way the example returns 0.
        try
        {
            new FluidSynth("/no/such/font.sf2");
        }
        catch (Exception e)
        {
            Console.WriteLine("/no/such/font.sf2: " + e.Message);
        }
    }

    static void MaqamExample()
    {
        foreach (MaqamFamily family in MaqamFamily.GetAllFamilies())
        {
            Console.WriteLine(family.EnglishName);
            foreach (MusicScale scale in family.SubScales)
                Console.WriteLine("  " + scale.Name + " on " + scale.ReferenceNote + ": " + string.Join(" ", scale.Offsets));
        }
    }

    static void GeometryExample()
    {
        GeneralVector v = GeneralVector.Cartesian(0, 1, 0);
        Console.WriteLine(v + " -> " + v.ClonePoint(CoordinateSystems.SphericalCoordinates) + " -> " + v.ClonePoint(CoordinateSystems.CylindricalCoordinates));
        Console.WriteLine("(4, 3, 2) -> " + GeneralVector.Cartesian(4, 3, 2).ClonePoint(new Geometry.CoordinateSystem.ParabolicCylindricalSystem()));

        FrameReference world = new FrameReference("world");
        FrameReference neck = new FrameReference("neck");
        world.CartesianChildReference(neck, 0, 2, 0);
        world.CartesianVertex("v", 1, 0, 0);
        neck.CartesianVertex("w", 0, 0, 3);
        foreach (string path in new[] { "v", "neck/w", "neck/../v", "./neck/w" })
            Console.WriteLine("world[\"" + path + "\"] = " + world[path]);

        Quaternion q = Quaternion.ToQuaternion(GeneralVector.Cartesian(0, 0, 1), Math.PI / 2);
        Console.WriteLine("rotation of " + q + " (90 degrees about z):");
        Matrix m = q.RotationMatrix;
        // Matrix is read by [row, column] from 0. Each row prints its three columns, six
        // characters wide, with at most three decimals.
        for (int r = 0; r < 3; r++)
            Console.WriteLine(string.Format("  {0,6:0.###} {1,6:0.###} {2,6:0.###}", m[r, 0], m[r, 1], m[r, 2]));
    }

    static void OudExample()
    {
        OudString rast = new OudString("C", 3, GeneralVector.Cartesian(0, 0, 0), GeneralVector.Cartesian(600, 0, 0));
        Console.WriteLine("string C3, 600 mm");
        // The names use the marks that MusicScale.OffsetFromNote reads: "E!" is a quarter tone
        // below E, and "A<" is A an octave lower.
        foreach (string note in new[] { "C", "D", "E!", "F", "G", "A<" })
            Console.WriteLine(string.Format("  {0,-3} NoteLength {1:0.0} mm (octave 3), {2:0.0} mm (octave 4); ActualStringOffset {3:0.0}",
                note, rast.NoteLength(note), rast.NoteLength(note, 4), rast.ActualStringOffset(note)));
    }
}
