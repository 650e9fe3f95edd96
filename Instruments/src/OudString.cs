/*
 * Models one oud course as two drawn lines and turns a note name and octave into a distance along
 * the string. NoteLength takes the scale-offset difference between the note and the string's own
 * note, folds it into the right octave using 6 offset units per octave, and maps it through a
 * rational curve scaled to millimetres. Render relies on SelectedNote and SelectedOctave being set
 * by the caller. It places a copper sphere at that distance along line A, then draws the lines,
 * with line B drawn only when DualString is true.
 */
using System;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;

namespace Instruments
{
	// OUD STRING CLASS:




    public class OudString
    {
        /// <summary>
        /// Line B is built from ClonePoint results shifted in X2, 1 unit at the start and 2 at the
        /// end. This makes it run beside line A with a widening gap, while start and end themselves
        /// are not modified here.
        /// </summary>
        public OudString(string stringNote, int octave, Geometry.GeneralVector start, Geometry.GeneralVector end)
        {
            this.StringNote = stringNote;
            this.Octave = octave;
            OudStringLineA = new Line(start, end);
            Geometry.GeneralVector bStart = start.ClonePoint(), bEnd = end.ClonePoint();
            bStart.X2 += SecondStringYDelta / 2;
            bEnd.X2 += SecondStringYDelta;
            OudStringLineB = new Line(bStart, bEnd);
		
		}
	
	
	    public string SelectedNote { get; set; }
	
	    const double SecondStringYDelta = -2;
        Line OudStringLineA;
        Line OudStringLineB;
        Material StringMaterial = Material.Polished_Silver;
	    public readonly string StringNote;
	    public readonly int Octave;
	    public bool DualString = true;

	
	    public double NoteLength(string note)
	    {
		    return NoteLength(note, this.Octave);
	    }

	    /// <summary>
	    /// An octave below the string's own octave gets no adjustment at all.
	    /// </summary>
	    public double NoteLength(string note, int octave)
	    {
		
		    if (note == "_")
		    {
                //the note "_" means no note
			    return 0;
		    }
		
		    double scaleOffsetForTheGivenNote = SelnoVia.Music.MusicScale.OffsetFromNote(note);
            double scaleOffsetForTheStringNote = SelnoVia.Music.MusicScale.OffsetFromNote(this.StringNote);
		    
            double scaleOffsetDiff = scaleOffsetForTheGivenNote - scaleOffsetForTheStringNote;

		    #region octave adjustment
		    // With the string note at offset 2 and the note at 1, the difference is -1 and becomes
		    // 5. A negative difference is therefore already counted one octave up, so a higher
		    // octave adds only 6 for each octave beyond the first.
		    if (scaleOffsetDiff < 0)
		    {
			    scaleOffsetDiff = 6 + scaleOffsetDiff;
			    if (octave > this.Octave)
			    {
				    scaleOffsetDiff += 6*(octave - this.Octave - 1);
			    }
		    }
		    else if (scaleOffsetDiff < 6 && octave > this.Octave)
		    {
			    // With a difference of 3 and octave one above the string's, this adds 6, giving 9.
			    scaleOffsetDiff += 6*(octave - this.Octave);
		    }
		    else if (octave > this.Octave)
		    {
			    // A difference of 6 or more already spans an octave, so one fewer octave's worth
			    // of 6 is added.
			    scaleOffsetDiff += 6*(octave - this.Octave - 1);
		    }
		    #endregion
		
		    double stringLength = StringLengthFromOffset(scaleOffsetDiff);
            
		    return stringLength;

	    }

	    public double ActualStringOffset(string note)
        {
            // The note's length is divided by line A's length to give the ratio that is passed to
            // Curve; only the X1 component of the result is returned.
            double lengthRatio = NoteLength(note) / OudStringLineA.Length;
            Geometry.GeneralVector stringLineCurve = OudStringLineA.Curve(lengthRatio);
            return stringLineCurve.X1;
        }




	
	    public void Render()
	    {		
		    StringMaterial.ApplyMaterial(MaterialFace.FrontAndBack);

            // The marker is skipped for null, empty or "_" notes; "_" would give length 0 anyway.
            if (!string.IsNullOrEmpty(SelectedNote) && SelectedNote != "_")
            {
                double noteLength = NoteLength(SelectedNote, SelectedOctave);
                double lengthRatio = noteLength / OudStringLineA.Length;
                Geometry.GeneralVector stringLineCurve = OudStringLineA.Curve(lengthRatio);

                Material.Copper.ApplyMaterial(MaterialFace.Front);

                GL.PushMatrix();
                {
                    GL.Translate(stringLineCurve.X1, stringLineCurve.X2, stringLineCurve.X3);
                    ViewportHelper.DrawSphere(3.0, 20, 20);
                }
                GL.PopMatrix();

                // This leaves Polished_Gold on front faces, so the lines below are drawn with gold
                // fronts and silver backs when a note is selected.
                Material.Polished_Gold.ApplyMaterial(MaterialFace.Front);
            }
	    	
		    GL.LineWidth(0.5f);
		    OudStringLineA.OpenGLRender();
		    if(DualString == true)
		    {
			    OudStringLineB.OpenGLRender();
		    }
		    // Resets the width to 1.0 so later line drawing is not left at 0.5.
		    GL.LineWidth(1.0f);
	    }
	
	    public static double StringLengthFromOffset(double x)
	    {		

		    double a = 99.9083559879412,
			       b = 14.4657175246083;
		
		    // Gives 0 at x = 0 and rises toward a (times 10) as x grows. For x = 6: 599.45 /
		    // 20.466 ≈ 29.29, which returns about 292.9.
		    double l = (a * x) / (b + x);

		    return l * 10; //cm -> mm
	    }



	    public static double Poly10StringLengthFromOffset(double x)
	    {
            double p10, p9, p8, p7, p6, p5, p4, p3, p2, p1, c;
            p10 = -4.9863052912838E-05;
            p9 = 0.00217480773927256;
            p8 = -0.0401614282949872;
            p7 = 0.408235739377717;
            p6 = -2.48440245863289;
            p5 = 9.2097834061632;
            p4 = -20.1878314942951;
            p3 = 23.9747310212068;
            p2 = -12.8745209027866;
            p1 = 8.12146050907153;
            c = -0.00346683280571455;

		    // The early return matters because the constant term would otherwise give -0.0347 mm
		    // at zero.
		    if (x==0) return 0;

		    double l = p10 * Math.Pow(x, 10) +
                       p9 * Math.Pow(x, 9) +
                       p8 * Math.Pow(x, 8) +
                       p7 * Math.Pow(x, 7) + 
		               p6 * Math.Pow(x, 6) +
		               p5 * Math.Pow(x, 5) +
                       p4 * Math.Pow(x, 4) +
                       p3 * Math.Pow(x, 3) +
                       p2 * Math.Pow(x, 2) +
                       p1 * x + c;

		    return l * 10; //cm -> mm;
	    }


        [Obsolete("Don't use it")]
        static double OldStringLengthFromOffset(double x)
	    {

            double p8, p7, p6, p5, p4, p3, p2, p1, c;
            p8 = 0.00045918436506577;
            p7 = -0.0171745807267909;
            p6 = 0.260776532291402;
            p5 = -2.07819236776118;
            p4 = 9.33746550842868;
            p3 = -23.4392451662864;
            p2 = 29.7230984743447;
            p1 = -8.29195886636209;
            c = 0.000240413451578882;

		    // Without this check, the constant c would give about 0.0024 mm at zero.
		    if(x==0) return 0;

		    double l =  p8 * Math.Pow(x,8) +
		                p7 * Math.Pow(x,7) + 
			            p6 * Math.Pow(x,6) +
			            p5 * Math.Pow(x,5) +
			            p4 * Math.Pow(x,4) +
			            p3 * Math.Pow(x,3) +
			            p2 * Math.Pow(x,2) +
			            p1 * x + c;

		    return l * 10; //cm -> mm;
	    }


        public int SelectedOctave { get; set; }
    }
}
