/*
 * Builds score pages from songs through ManagedNoteFactory and checks them by counting pixels of a
 * given colour. This Count reads every pixel. Pages come either from Song.PrepareScores or from
 * Begin/End calls made directly on a factory.
 */
using System.Drawing;
using System.Linq;
using SelnoVia.Music.Guido;
using SelnoVia.Music.ScoreGraphics;
using SelnoVia.Music.Song;
using Xunit;

public class ScoreTests
{
    private static int Count(Bitmap page, Color color)
    {
        int count = 0;
        for (int x = 0; x < page.Width; x++)
            for (int y = 0; y < page.Height; y++)
                if (page.GetPixel(x, y).ToArgb() == color.ToArgb())
                    count++;
        return count;
    }

    [Fact]
    public void ASongGivesAPageWithItsNotesAndItsMarkedSpan()
    {
        Song song = Song.SongFromMML("C4:1/4 E!4:1/8 _4:1/8");
        Chord chord = new Chord();
        chord.Add(new Note { Tone = "G", Octave = 4, Duration = "1/2" });
        chord.Add(new Note { Tone = "B<", Octave = 5, Duration = "1/4" });
        song[0].Add(chord);
        song[0].Add(new Note { Tone = "D>", Octave = 3, Duration = "1/4" });
        using (ManagedNoteFactory score = song.PrepareScores())
        {
            // The page count is 0 until a page is first rendered, and 1 afterwards.
            Assert.Equal(0, score.PagesCount);
            Bitmap blank = (Bitmap)score.GetPage(0, 0, 640, 900, 1);
            Assert.Equal(1, score.PagesCount);
            Assert.Equal(0, Count(blank, Color.Gold));
            using (ManagedNoteFactory marked = song.PrepareScores())
            {
                marked.MarkNote(1, 1, 4, 1, 8);
                Bitmap page = (Bitmap)marked.GetPage(0, 0, 640, 900, 1);
                Assert.Equal(new Size(640, 900), page.Size);
                int gold = Count(page, Color.Gold);
                // The marked span shows some gold but no more than 2600 pixels.
                Assert.InRange(gold, 1, 20 * 130);
                // At least 1000 pixels are neither white nor gold, so notation was drawn around
                // the mark.
                Assert.True(Count(page, Color.White) < 640 * 900 - gold - 1000);
            }
            Bitmap empty = (Bitmap)new Song(120) { new Voice(null, 0) }.PrepareScores().GetPage(0, 0, 640, 900, 1);
            // A voice with no notes draws less black than the song with notes.
            Assert.True(Count(empty, Color.Black) < Count(blank, Color.Black));
        }
    }

    [Fact]
    public void ALongSongHasMorePages()
    {
        Song song = Song.SongFromMML(string.Join(" ", Enumerable.Range(0, 100).Select(i => "CDEFGAB"[i % 7] + "4:1/4")));
        ManagedNoteFactory score = song.PrepareScores();
        Bitmap first = (Bitmap)score.GetPage(0, 0, 320, 450, 1);
        Bitmap second = (Bitmap)score.GetPage(0, 0, 320, 450, 2);
        // At 320 by 450, a hundred quarter notes need two pages, and the two differ.
        Assert.Equal(2, score.PagesCount);
        Assert.NotEqual(Count(first, Color.White), Count(second, Color.White));
        score.Dispose();
        // A second Dispose must not throw.
        score.Dispose();
    }

    [Fact]
    public void EachConstructorGivesItsPageSize()
    {
        using (ManagedNoteFactory sized = new ManagedNoteFactory(300, 200))
        using (ManagedNoteFactory withFont = new ManagedNoteFactory("/usr/share/fonts/truetype/dejavu/DejaVuSerif.ttf"))
        {
            Assert.Equal(300, sized.PageWidth);
            Assert.Equal(200, sized.PageHeight);
            // The font constructor keeps a page width of 640.
            Assert.Equal(640, withFont.PageWidth);
            foreach (ManagedNoteFactory factory in new[] { sized, withFont })
            {
                // The voice's events go between BeginVoice and EndVoice, inside BeginRender and
                // EndRender.
                factory.BeginRender();
                factory.BeginVoice();
                factory.AddEvent("c", 4, 1, 4);
                factory.EndVoice();
                factory.EndRender();
                // The printed page takes the requested size whatever the factory's page size.
                Assert.Equal(new Size(100, 80), factory.GetPageForPrint(100, 80, 1).Size);
            }
        }
    }
}
