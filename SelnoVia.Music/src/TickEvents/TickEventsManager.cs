using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace SelnoVia.TickEvents
{
  /// <summary>
  /// Plays timed notes on a thread of its own. Times are in whole notes; the tempo counts quarter
  /// notes a minute.
  /// </summary>
  public class TickEventsManager
  {
    private class TimedNote
    {
      public double Start;
      public double End;
      public Action Play;
      public Action Stop;
      public bool Sounding;
    }

    private readonly List<TimedNote> Notes = new List<TimedNote>();
    private Thread Player;
    private volatile bool Stopping;

    public event EventHandler FinishedEvent;

    public TickEventsManager(int tempo)
    {
      AccurateTempo = tempo;
    }

    /// <summary>
    /// Quarter notes a minute; a change takes effect in a play under way.
    /// </summary>
    public int AccurateTempo { get; set; }

    /// <summary>
    /// A note from start for length; a rest has no actions and only takes its time.
    /// </summary>
    public void AddNote(double start, double length, Action play, Action stop)
    {
      Notes.Add(new TimedNote { Start = start, End = start + length, Play = play, Stop = stop });
    }

    public void StartAccurate()
    {
      SynchronizationContext context = SynchronizationContext.Current;
      Stopping = false;
      Player = new Thread(() => Run(context)) { IsBackground = true, Name = "TickEventsManager" };
      Player.Start();
    }

    /// <summary>
    /// Ends the play and stops the notes that sound; FinishedEvent is not raised.
    /// </summary>
    public void StopAccurate()
    {
      Stopping = true;
      if (Player != null && Player != Thread.CurrentThread)
        Player.Join();
    }

    private void Run(SynchronizationContext context)
    {
      // Stops come before starts at the same time, so a repeated note ends before it sounds again.
      var events = Notes.Where(n => n.Play != null)
        .SelectMany(n => new[] { new { Time = n.Start, Start = true, Note = n }, new { Time = n.End, Start = false, Note = n } })
        .OrderBy(e => e.Time).ThenBy(e => e.Start).ToList();
      double end = Notes.Count == 0 ? 0 : Notes.Max(n => n.End);
      double position = 0, last = 0;
      Stopwatch clock = Stopwatch.StartNew();
      int next = 0;
      while (!Stopping)
      {
        double now = clock.Elapsed.TotalSeconds;
        position += (now - last) * AccurateTempo / 240.0;
        last = now;
        for (; next < events.Count && events[next].Time <= position; next++)
        {
          TimedNote note = events[next].Note;
          note.Sounding = events[next].Start;
          (note.Sounding ? note.Play : note.Stop)();
        }
        if (next == events.Count && position >= end)
          break;
        Thread.Sleep(1);
      }
      if (Stopping)
      {
        foreach (TimedNote note in Notes.Where(n => n.Sounding))
        {
          note.Sounding = false;
          note.Stop();
        }
        return;
      }
      if (context != null)
        context.Post(_ => FinishedEvent?.Invoke(this, EventArgs.Empty), null);
      else
        FinishedEvent?.Invoke(this, EventArgs.Empty);
    }
  }
}
