using System;
using System.Runtime.InteropServices;

namespace SelnoVia.Music.Guido
{
	/// <summary>
	/// The native state of a ManagedNoteFactory, in the 40 bytes that its constructors allocate.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct NoteFactory
	{
		public void* musicFactory;  // the engine's factory (GuidoFactoryOpen writes it)
		public void* music;         // the music it closed (EndRender)
		public uint score;          // the music laid out on pages; 0 until a page is drawn
		public int musicOpen;       // 1 while the music is open
		public int width;           // the page size in pixels
		public int height;
	}

	public partial class ManagedNoteFactory
	{
		private const int DefaultPageWidth = 640;
		private const int DefaultPageHeight = 900;

		private string FontFile;

		/// <summary>
		/// A factory whose pages are drawn with the font in fontFile, where it loads.
		/// </summary>
		public ManagedNoteFactory(string fontFile) : this()
		{
			FontFile = fontFile;
		}

		private static unsafe void* AllocateNative(uint size)
		{
			return (void*)Marshal.AllocHGlobal((int)size);
		}

		private static unsafe void FreeNative(void* memory)
		{
			Marshal.FreeHGlobal((IntPtr)memory);
		}

		private static unsafe NoteFactory* ConstructNoteFactory(NoteFactory* memory)
		{
			return ConstructNoteFactory(memory, DefaultPageWidth, DefaultPageHeight);
		}

		private static unsafe NoteFactory* ConstructNoteFactory(NoteFactory* memory, int width, int height)
		{
			*memory = new NoteFactory { width = width, height = height };
			return memory;
		}

		/// <summary>
		/// Frees the engine's objects and the native state, once.
		/// </summary>
		private unsafe void ReleaseNativeResources()
		{
			if (nf == null)
				return;
			GuidoFreeGR(nf->score);
			GuidoFreeAR(nf->music);
			GuidoCloseFactory(nf->musicFactory);
			FreeNative(nf);
			nf = null;
			bmp?.Dispose();
		}

		/// <summary>
		/// One note, or a rest ("_"). Octave 4 holds middle C, GUIDO's octave 1; a '&lt;' or '&gt;'
		/// in the name moves the note an octave down or up.
		/// </summary>
		public unsafe void AddEvent(string name, int octave, int num, int den)
		{
			int shift = (name.Contains(">") ? 1 : 0) - (name.Contains("<") ? 1 : 0);
			GuidoFactoryOpenEvent(nf->musicFactory, name.Replace("<", "").Replace(">", ""));
			GuidoFactorySetOctave(nf->musicFactory, octave - NeutralOctave + shift);
			GuidoFactorySetDuration(nf->musicFactory, num, den);
			GuidoFactoryCloseEvent(nf->musicFactory);
		}

		/// <summary>
		/// Highlights the span of a voice (from 1) that starts and lasts the given fractions of a
		/// whole note.
		/// </summary>
		public unsafe void MarkNote(int voice, int startNum, int startDen, int lengthNum, int lengthDen)
		{
			GuidoMarkVoice(nf->music, voice, startNum, startDen, lengthNum, lengthDen);
		}

		public unsafe int PageWidth
		{
			get { return nf->width; }
		}

		public unsafe int PageHeight
		{
			get { return nf->height; }
		}
	}
}
