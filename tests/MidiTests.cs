/*
 * Checks how a voice plays its notes through a TickEventsManager. Timing, chords, stopping and
 * tempo changes are seen through the play and stop procedures, which record each call instead of
 * sending MIDI. It also checks MIDI message bytes, the General MIDI name list and which output
 * device opens. The recording procedures run on the play's own timing, so every write to the
 * shared list goes through Lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SelnoVia.Music.Midi;
using SelnoVia.Music.Midi.IO;
using SelnoVia.Music.Midi.Messages.Channel;
using SelnoVia.Music.Song;
using SelnoVia.TickEvents;
using Xunit;

public class MidiTests
{
    private static readonly object Lock = new object();

    // A song whose procedures record "on"/"off", channel, note number and bend.
    private static Song RecordingSong(List<string> calls, int tempo, string key, params string[] mml)
    {
        // The MML parts are joined with spaces into one voice, song[0]. The key and tempo are set
        // before the procedures are swapped in.
        Song song = Song.SongFromMML(string.Join(" ", mml));
        song.Tempo = tempo;
        song[0].Key = key;
        song.PlayProcedure = n => { lock (Lock) calls.Add("on " + n.Channel + " " + n.NoteNumber + " " + n.SemiTone); };
        song.StopProcedure = n => { lock (Lock) calls.Add("off " + n.Channel + " " + n.NoteNumber + " " + n.SemiTone); };
        return song;
    }

    private static void PlayToTheEnd(TickEventsManager manager)
    {
        ManualResetEvent finished = new ManualResetEvent(false);
        manager.FinishedEvent += (s, e) => finished.Set();
        manager.StartAccurate();
        // Fails after 5 seconds if the play never reports that it finished.
        Assert.True(finished.WaitOne(5000), "FinishedEvent was not raised");
    }

    [Fact]
    public void AVoicePlaysItsNotesInTimeAsMidiNotes()
    {
        List<string> calls = new List<string>();
        Song song = RecordingSong(calls, 6000, "b!", "C4:1/4", "C#4:1/8", "E!4:1/4", "_4:1/4", "A<4:1/4", "B4:1/4", "C5:1/4");
        PlayToTheEnd(song[0].GetTheEventsManager());
        // SemiTone 64 is the centre bend and 48 a bend down. E! sends 64 with 48; the rest sends
        // nothing; A< is A an octave down, 57. The key "b!" turns the plain B into 71 with 48.
        Assert.Equal(new[]
        {
            "on 0 60 64", "off 0 60 64", "on 0 61 64", "off 0 61 64", "on 0 64 48", "off 0 64 48",
            "on 0 57 64", "off 0 57 64", "on 0 71 48", "off 0 71 48", "on 0 72 64", "off 0 72 64"
        }, calls);
    }

    [Fact]
    public void AChordStartsTogetherAndTheNextItemFollowsItsLongestNote()
    {
        List<string> calls = new List<string>();
        Song song = RecordingSong(calls, 3000, null, "D/4:1/8");
        Chord chord = new Chord();
        chord.Add(new Note { Tone = "C", Octave = 4, Duration = "1/2" });
        chord.Add(new Note { Tone = "G", Octave = 4, Duration = "1/4" });
        song[0][0] = chord;
        song[0].Add(new Note { Tone = "E", Octave = 4, Duration = "1/4" });
        PlayToTheEnd(song[0].GetTheEventsManager());
        // Both chord notes start together. The quarter-note G ends first, and E starts only after
        // the half-note C ends.
        Assert.Equal(new[] { "on 0 60 64", "on 0 67 64", "off 0 67 64", "off 0 60 64", "on 0 64 64", "off 0 64 64" }, calls);
    }

    [Fact]
    public void StopAccurateCutsThePlayShort()
    {
        List<string> calls = new List<string>();
        Song song = RecordingSong(calls, 120, null, "C4:4/4", "D4:4/4");
        TickEventsManager manager = song[0].GetTheEventsManager();
        bool finished = false;
        manager.FinishedEvent += (s, e) => finished = true;
        manager.StartAccurate();
        Thread.Sleep(300);
        manager.StopAccurate();
        // The stop leaves only C's on and off, D never starts, and FinishedEvent is not raised.
        Assert.Equal(new[] { "on 0 60 64", "off 0 60 64" }, calls);
        Assert.False(finished);
    }

    [Fact]
    public void ATempoChangeSpeedsUpAPlayUnderWay()
    {
        List<string> calls = new List<string>();
        Song song = RecordingSong(calls, 20, null, "C4:4/4", "D4:1/4");
        TickEventsManager manager = song[0].GetTheEventsManager();
        ManualResetEvent finished = new ManualResetEvent(false);
        manager.FinishedEvent += (s, e) => finished.Set();
        manager.StartAccurate();
        Thread.Sleep(100);
        manager.AccurateTempo = 6000;
        Assert.True(finished.WaitOne(3000));
        // At tempo 20 the whole note would outlast the 3 second wait, so the tempo change must
        // reach the note already sounding. Two notes give 4 calls.
        Assert.Equal(4, calls.Count);
    }

    [Fact]
    public void MessagesHoldTheirBytes()
    {
        NoteOn on = new NoteOn { Channel = 1, NoteNumber = 60, Velocity = 127 };
        // The status byte is the message type with the channel in its low four bits: 0x90 | 1 =
        // 0x91 and 0x80 | 15 = 0x8F.
        Assert.Equal(0x91, on.Status);
        Assert.Equal(0x8F, new NoteOff { Channel = 15 }.Status);
        PitchBend bend = new PitchBend { Channel = 1, LSB = 0, MSB = 48 };
        // The pitch bend bytes are status, LSB, then MSB.
        Assert.Equal(new byte[] { 0xE1, 0, 48 }, new[] { bend[0], bend[1], bend[2] });
        Assert.Equal(0xC0, new ProgramChange { Channel = 0, Program = 24 }.Status);
        Assert.Equal(128, SelnoVia.Music.Midi.Instruments.GM.Instruments.Length);
        Assert.Equal("Acoustic Guitar (nylon)", SelnoVia.Music.Midi.Instruments.GM.Instruments[24]);
    }

    [Fact]
    public void OnlyDeviceZeroOpens()
    {
        using (MidiOutputDevice device = new MidiOutputDevice(0))
            device.Send(0x90, 60, 127);
        // Only device 0 can be opened; device 1 throws InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => new MidiOutputDevice(1));
    }
}
