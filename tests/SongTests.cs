/*
 * Checks that notes round-trip through their MML text, that a chord's length is its longest
 * note's, that a voice's key gives each tone its marks, and that Fraction reduces sums.
 */
using System;
using System.Linq;
using SelnoVia.Music;
using SelnoVia.Music.Song;
using Xunit;

public class SongTests
{
    [Fact]
    public void NotesWrittenAsMMLReadBack()
    {
        Note[] notes =
        {
            new Note { Tone = "E!", Octave = 4, Duration = "1/4" },
            new Note { Tone = "A<#/'", Octave = 3, Duration = "3/8" },
            new Note { Tone = "_", Octave = 4, Duration = "1/2" },
            new Note { Tone = "D>~!.", Octave = 5, Duration = "12/32" },
            new Note { Tone = "C*", Octave = 4, Duration = "4/4" },
        };
        Assert.Equal("E!4:1/4", notes[0].ToString());
        // Trailing space and a newline in the MML are accepted.
        Song song = Song.SongFromMML(string.Join(" ", notes.Select(n => n.ToString())) + " \n");
        Assert.Equal(120, song.Tempo);
        Assert.Equal(0, song[0].Channel);
        Note[] read = song[0].AllNotes.Cast<Note>().ToArray();
        Assert.Equal(notes.Select(n => n.ToString()), read.Select(n => n.ToString()));
        // Name is the tone in lower case, marks kept.
        Assert.Equal("d>~!.", read[3].Name);
        Assert.Equal(12, read[3].DurationNumerator);
        // The duration 12/32 is kept as written, not reduced.
        Assert.Equal(32, read[3].DurationDenominator);
        // 3/8 is 0.375.
        Assert.Equal(0.375, read[1].NextNoteAfterValue);
        // Empty MML still gives a voice, with no notes.
        Assert.Empty(Song.SongFromMML("")[0].AllNotes);
        // A note without an octave throws FormatException.
        Assert.Throws<FormatException>(() => Song.SongFromMML("C:1/4"));
    }

    [Fact]
    public void AChordLastsItsLongestNote()
    {
        Chord chord = new Chord();
        Note quarter = new Note { Tone = "C", Octave = 4, Duration = "1/4" };
        Note half = new Note { Tone = "E", Octave = 4, Duration = "2/4" };
        chord.Add(quarter);
        chord.Add(half);
        chord.Add(new Note { Tone = "G", Octave = 4, Duration = "1/2" });
        // 2/4 and 1/2 are equally long; the first one added is returned.
        Assert.Same(half, chord.LongestNote);
        Assert.Equal(new[] { quarter, half }, chord.Take(2));
    }

    [Fact]
    public void AKeyGivesEachToneItsMarks()
    {
        Voice voice = new Voice(new Song(90), 1);
        // ToneKeys stays null until a key is set.
        Assert.Null(voice.ToneKeys);
        voice.Key = "e!b!f#'";
        // The key text splits into each tone letter and the marks after it; tones not in the key
        // have no entry.
        Assert.Equal("!", voice.ToneKeys["e"]);
        Assert.Equal("!", voice.ToneKeys["b"]);
        Assert.Equal("#'", voice.ToneKeys["f"]);
        Assert.False(voice.ToneKeys.ContainsKey("c"));
    }

    [Fact]
    public void FractionsAddInLowestTerms()
    {
        Fraction sum = new Fraction(0, 1) + new Fraction(1, 4) + new Fraction(1, 8);
        // 0/1 + 1/4 + 1/8 = 3/8.
        Assert.Equal(3, sum.num);
        Assert.Equal(8, sum.den);
        Fraction whole = new Fraction(3, 12) + new Fraction(3, 4);
        // 3/12 + 3/4 = 1/4 + 3/4 = 1, stored as 1/1.
        Assert.Equal(1, whole.num);
        Assert.Equal(1, whole.den);
    }
}
