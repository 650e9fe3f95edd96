using System;
using System.Collections;
using System.Collections.Generic;
using SelnoVia.Music.Midi;

namespace SelnoVia.Music.Song
{
  public class Song : IEnumerable<Voice>
  {
    private readonly List<Voice> Voices = new List<Voice>();

    /// <summary>
    /// Quarter notes a minute.
    /// </summary>
    public int Tempo { get; set; }

    /// <summary>
    /// Called when a note starts and when it stops.
    /// </summary>
    public Action<MidiNote> PlayProcedure;
    public Action<MidiNote> StopProcedure;

    public Song(int tempo)
    {
      Tempo = tempo;
    }

    public void Add(Voice voice)
    {
      Voices.Add(voice);
    }

    public Voice this[int index]
    {
      get { return Voices[index]; }
    }

    public IEnumerator<Voice> GetEnumerator()
    {
      return Voices.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Reads whitespace-separated note tokens, as Note.ToString writes them, into one voice on
    /// channel 0 at tempo 120.
    /// </summary>
    public static Song SongFromMML(string mml)
    {
      Song song = new Song(120);
      Voice voice = new Voice(song, 0);
      song.Add(voice);
      foreach (string token in mml.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
      {
        voice.Add(Note.FromMML(token));
      }
      return song;
    }
  }
}
