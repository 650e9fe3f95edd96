// Stand-in for the GUIDO score engine, a renderer: the Guido* calls that ManagedNoteFactory makes.
// It keeps the music it is given (voices of notes, rests and chords, by time) and draws it plainly:
// each voice on a five-line staff, a note as a head and its name, a rest as a bar, lines wrapping
// into pages, the marked span highlighted, on a white bitmap of the asked size (an HBITMAP).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;

namespace SelnoVia.Music.Guido
{
	public partial class ManagedNoteFactory
	{
		private const int Margin = 40, PixelsPerWhole = 160, SystemHeight = 160, LineSpacing = 8;
		private static readonly Color MarkColor = Color.Gold;

		private class GuidoEvent
		{
			public string Name;
			public int Octave;
			public double Start, Length;
		}

		// The music (an "AR" handle): its voices, and the marked span.
		private class GuidoMusic
		{
			public List<List<GuidoEvent>> Voices = new List<List<GuidoEvent>>();
			public int MarkVoice;
			public double MarkStart, MarkLength;
		}

		// A factory: the music being written, and where it stands.
		private class GuidoBuilder
		{
			public GuidoMusic Music;
			public GuidoEvent Event;
			public double Time, ChordStart, ChordLength;
			public bool InChord;
		}

		// The music laid out on pages of a size (a "GR" handle).
		private class GuidoLayout
		{
			public GuidoMusic Music;
			public int WholesPerLine, LinesPerPage;
			public IntPtr Hbitmap;   // the last page handed out

			public int LineOf(GuidoEvent e)
			{
				return (int)Math.Floor(e.Start / WholesPerLine + 1e-9);
			}

			public int LineCount
			{
				get { return Math.Max(1, Music.Voices.SelectMany(v => v).Select(e => LineOf(e) + 1).DefaultIfEmpty(1).Max()); }
			}
		}

		private static readonly Dictionary<uint, object> GuidoObjects = new Dictionary<uint, object>();
		private static uint LastGuidoHandle;

		private static uint GuidoNew(object engineObject)
		{
			lock (GuidoObjects)
			{
				GuidoObjects[++LastGuidoHandle] = engineObject;
				return LastGuidoHandle;
			}
		}

		private static T Guido<T>(uint handle)
		{
			lock (GuidoObjects)
				return (T)GuidoObjects[handle];
		}

		private static unsafe T Guido<T>(void* handle)
		{
			return Guido<T>((uint)handle);
		}

		private static void GuidoFree(uint handle)
		{
			lock (GuidoObjects)
				GuidoObjects.Remove(handle);
		}

		private static unsafe void GuidoFactoryOpen(void** factory)
		{
			*factory = (void*)GuidoNew(new GuidoBuilder());
		}

		private static unsafe void GuidoCloseFactory(void* factory) { GuidoFree((uint)factory); }
		private static unsafe void GuidoFreeAR(void* music) { GuidoFree((uint)music); }
		// Under Mono an HBITMAP is a GDI+ image of its own.
		[DllImport("gdiplus.dll")]
		private static extern int GdipDisposeImage(IntPtr image);

		private static void GuidoFreeHbitmap(GuidoLayout layout)
		{
			if (layout.Hbitmap != IntPtr.Zero)
				GdipDisposeImage(layout.Hbitmap);
			layout.Hbitmap = IntPtr.Zero;
		}

		private static void GuidoFreeGR(uint score)
		{
			if (score != 0)
				GuidoFreeHbitmap(Guido<GuidoLayout>(score));
			GuidoFree(score);
		}

		private static unsafe void GuidoFactoryOpenMusic(void* factory)
		{
			Guido<GuidoBuilder>(factory).Music = new GuidoMusic();
		}

		private static unsafe void* GuidoFactoryCloseMusic(void* factory)
		{
			GuidoBuilder builder = Guido<GuidoBuilder>(factory);
			GuidoMusic music = builder.Music;
			builder.Music = null;
			return (void*)GuidoNew(music);
		}

		private static unsafe void GuidoFactoryOpenVoice(void* factory)
		{
			GuidoBuilder builder = Guido<GuidoBuilder>(factory);
			builder.Music.Voices.Add(new List<GuidoEvent>());
			builder.Time = 0;
		}

		/// <summary>
		/// The body is empty because the voice joined the music when it opened; in the GUIDO engine
		/// it is this call that adds the finished voice to the music.
		/// </summary>
		private static unsafe void GuidoFactoryCloseVoice(void* factory) { }

		private static unsafe void GuidoFactoryOpenChord(void* factory)
		{
			GuidoBuilder builder = Guido<GuidoBuilder>(factory);
			builder.InChord = true;
			builder.ChordStart = builder.Time;
			builder.ChordLength = 0;
		}

		private static unsafe void GuidoFactoryCloseChord(void* factory)
		{
			GuidoBuilder builder = Guido<GuidoBuilder>(factory);
			builder.InChord = false;
			builder.Time = builder.ChordStart + builder.ChordLength;
		}

		/// <summary>
		/// Returns nothing here, where the GUIDO engine's GuidoFactoryOpenEvent returns an error
		/// code that a caller can check.
		/// </summary>
		private static unsafe void GuidoFactoryOpenEvent(void* factory, string name)
		{
			GuidoBuilder builder = Guido<GuidoBuilder>(factory);
			builder.Event = new GuidoEvent { Name = name, Start = builder.Time };
		}

		private static unsafe void GuidoFactorySetOctave(void* factory, int octave)
		{
			Guido<GuidoBuilder>(factory).Event.Octave = octave;
		}

		private static unsafe void GuidoFactorySetDuration(void* factory, int num, int den)
		{
			Guido<GuidoBuilder>(factory).Event.Length = (double)num / den;
		}

		private static unsafe void GuidoFactoryCloseEvent(void* factory)
		{
			GuidoBuilder builder = Guido<GuidoBuilder>(factory);
			builder.Music.Voices.Last().Add(builder.Event);
			if (builder.InChord)
				builder.ChordLength = Math.Max(builder.ChordLength, builder.Event.Length);
			else
				builder.Time += builder.Event.Length;
		}

		/// <summary>
		/// The highlight is always MarkColor here; the GUIDO engine's GuidoMarkVoice takes red,
		/// green and blue with each call and marks in that color.
		/// </summary>
		private static unsafe void GuidoMarkVoice(void* music, int voice, int startNum, int startDen, int lengthNum, int lengthDen)
		{
			GuidoMusic marked = Guido<GuidoMusic>(music);
			marked.MarkVoice = voice;
			marked.MarkStart = (double)startNum / startDen;
			marked.MarkLength = (double)lengthNum / lengthDen;
		}

		private static int GuidoGetPageCount(uint score)
		{
			GuidoLayout layout = Guido<GuidoLayout>(score);
			return (layout.LineCount - 1) / layout.LinesPerPage + 1;
		}

		private unsafe IntPtr GuidoGetPage(NoteFactory* factory, int scrollx, int scrolly, int width, int height, int page)
		{
			if (factory->score == 0)
			{
				GuidoMusic music = Guido<GuidoMusic>(factory->music);
				factory->score = GuidoNew(new GuidoLayout
				{
					Music = music,
					WholesPerLine = Math.Max(1, (factory->width - 2 * Margin) / PixelsPerWhole),
					LinesPerPage = Math.Max(1, (factory->height - 2 * Margin) / (SystemHeight * Math.Max(1, music.Voices.Count)))
				});
			}
			GuidoLayout layout = Guido<GuidoLayout>(factory->score);
			using (Bitmap bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height)))
			using (Graphics g = Graphics.FromImage(bitmap))
			using (PrivateFontCollection fonts = new PrivateFontCollection())
			{
				FontFamily family = FontFamily.GenericSansSerif;
				// Only the factory made with a font file has one to load; one that does not load is passed over.
				if (FontFile != null)
				{
					try
					{
						fonts.AddFontFile(FontFile);
						family = fonts.Families[0];
					}
					catch (Exception) { }
				}
				g.Clear(Color.White);
				g.ScaleTransform((float)width / factory->width, (float)width / factory->width);
				g.TranslateTransform(-scrollx, -scrolly);
				using (Font font = new Font(family, 12, GraphicsUnit.Pixel))
					GuidoDraw(g, font, layout, page);
				// The page handed out before has been read by now.
				GuidoFreeHbitmap(layout);
				layout.Hbitmap = bitmap.GetHbitmap();
				return layout.Hbitmap;
			}
		}

		private unsafe IntPtr GuidoGetPageForPrint(NoteFactory* factory, int width, int height, int page)
		{
			return GuidoGetPage(factory, 0, 0, width, height, page);
		}

		private static void GuidoDraw(Graphics g, Font font, GuidoLayout layout, int page)
		{
			List<List<GuidoEvent>> voices = layout.Music.Voices;
			int systemHeight = SystemHeight * Math.Max(1, voices.Count);
			int firstLine = (page - 1) * layout.LinesPerPage;
			int lastLine = Math.Min(firstLine + layout.LinesPerPage, layout.LineCount) - 1;
			for (int line = firstLine; line <= lastLine; line++)
				for (int v = 0; v < Math.Max(1, voices.Count); v++)
					for (int staffLine = 0; staffLine < 5; staffLine++)
					{
						int y = Margin + (line - firstLine) * systemHeight + v * SystemHeight + 68 + staffLine * LineSpacing;
						g.DrawLine(Pens.Black, Margin, y, Margin + layout.WholesPerLine * PixelsPerWhole, y);
					}
			for (int v = 0; v < voices.Count; v++)
				foreach (GuidoEvent e in voices[v])
				{
					int line = layout.LineOf(e);
					if (line < firstLine || line > lastLine)
						continue;
					float x = Margin + (float)((e.Start - line * layout.WholesPerLine) * PixelsPerWhole);
					float top = Margin + (line - firstLine) * systemHeight + v * SystemHeight;
					GuidoMusic music = layout.Music;
					if (music.MarkVoice == v + 1 && e.Start >= music.MarkStart - 1e-9 && e.Start < music.MarkStart + music.MarkLength - 1e-9)
						using (Brush mark = new SolidBrush(MarkColor))
							g.FillRectangle(mark, x - 4, top + 20, (float)(e.Length * PixelsPerWhole), SystemHeight - 30);
					if (e.Name.StartsWith("_"))
					{
						g.FillRectangle(Brushes.Black, x, top + 80, 10, 4);
					}
					else
					{
						// Steps from the staff's bottom line, E of GUIDO's octave 1.
						int steps = "cdefgab".IndexOf(char.ToLowerInvariant(e.Name[0])) + 7 * (e.Octave - 1) - 2;
						g.FillEllipse(Brushes.Black, x, top + 100 - steps * LineSpacing / 2f - 4, 11, 8);
					}
					g.DrawString(e.Name, font, Brushes.Black, x, top + 124);
				}
		}
	}
}
