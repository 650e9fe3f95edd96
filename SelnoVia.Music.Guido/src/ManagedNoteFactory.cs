using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelnoVia.Music.Guido
{	
	public partial class ManagedNoteFactory : IDisposable
	{
		private static int NeutralOctave = 3;

		public ManagedNoteFactory(){
			unsafe {
				NoteFactory* created;
				// Allocates 40 bytes of native memory for the factory. If construction throws,
				// constructed stays false and the finally block frees that block. A null
				// allocation leaves both created and nf null.
				NoteFactory* memory = (NoteFactory*)AllocateNative(40u);
				bool constructed = false;
				try
				{
					created = memory != null ? ConstructNoteFactory(memory) : null;
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						FreeNative(memory);
					}
				}
				nf = created;

				// The freshly constructed factory is passed to the Guido open call as a pointer to
				// a pointer.
				ManagedNoteFactory.GuidoFactoryOpen((void**)created);
			}
		}

		public ManagedNoteFactory(int width, int height)
		{
			unsafe
			{
				NoteFactory* created;
				NoteFactory* memory = (NoteFactory*)AllocateNative(40u);
				bool constructed = false;
				try
				{
					// Uses the same allocate, construct and free-on-throw pattern as the
					// parameterless constructor, but passes width and height to the native
					// constructor.
					created = memory != null ? ConstructNoteFactory(memory, width, height) : null;
					constructed = true;
				}
				finally
				{
					if (!constructed)
					{
						FreeNative(memory);
					}
				}
				nf = created;
				ManagedNoteFactory.GuidoFactoryOpen((void**)created);
			}
		}

		~ManagedNoteFactory()
		{
			// The finalizer runs the same native release as Dispose.
			ReleaseOnFinalize();
		}

		public void BeginRender() 
		{
			unsafe
			{
				// Resets Tags before the music is opened. musicOpen marks that EndRender still has
				// music to close.
				Tags = 0;
				ManagedNoteFactory.GuidoFactoryOpenMusic(nf->musicFactory);
				nf->musicOpen = 1;
			}
		}

		public void EndRender()
		{
			unsafe
			{
				// The check makes EndRender a no-op when it is called twice or without
				// BeginRender. Otherwise the closed music is stored in nf->music.
				if (nf->musicOpen!=0)
				{
					nf->music = ManagedNoteFactory.GuidoFactoryCloseMusic(nf->musicFactory);
					nf->musicOpen=0;
				}
			}
		}

		public System.Drawing.Image GetPage(int scrollx, int scrolly, int Width, int Height, int Page){
			unsafe{
				// Wraps the native bitmap handle for the requested page region in a managed image
				// and keeps it in bmp.
				bmp = System.Drawing.Image.FromHbitmap(GuidoGetPage(nf, scrollx, scrolly, Width, Height, Page));
				return bmp;
			}
		}

		public System.Drawing.Image GetPageForPrint(int Width, int Height, int Page){
			unsafe{
				bmp = System.Drawing.Image.FromHbitmap(GuidoGetPageForPrint(nf, Width, Height, Page));
				return bmp;
			}
		}

		public void BeginVoice()
		{
			unsafe
			{
				// Voice and chord calls forward to the same music factory that BeginRender opened.
				ManagedNoteFactory.GuidoFactoryOpenVoice(nf->musicFactory);
			}
		}
		public void EndVoice()
		{
			unsafe
			{
				ManagedNoteFactory.GuidoFactoryCloseVoice(nf->musicFactory);
			}
		}
		public void BeginChord()
		{
			unsafe
			{
				ManagedNoteFactory.GuidoFactoryOpenChord(nf->musicFactory);
			}
		}
		public void EndChord()
		{
			unsafe
			{
				ManagedNoteFactory.GuidoFactoryCloseChord(nf->musicFactory);
			}
		}

		public int PagesCount
		{
			get
			{
				unsafe{
					// A zero score gives a count of 0 without calling native code.
					return nf->score != 0 ? GuidoGetPageCount(nf->score) : 0;
				}
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches release native resources, so an explicit Dispose and the finalizer
			// free the same state.
			if (disposing)
			{
				ReleaseNativeResources();
			}
			else
			{
				ReleaseNativeResources();
			}
		}

		private unsafe NoteFactory* nf;
		private System.Drawing.Bitmap bmp;
		private int Tags;

		private void ReleaseOnFinalize()
		{
			ReleaseNativeResources();
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization stops the finalizer from running a second release after
			// Dispose.
			System.GC.SuppressFinalize(this);
		}
	}
}
