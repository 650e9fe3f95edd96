/*
 * Stores the colour and shininess values of a fixed-function OpenGL material and pushes them into
 * GL state for a chosen face. Values come either from the per-component setters or from the shared
 * presets, which are built from 13-value tables when the type is initialized. ApplyMaterial reads
 * the two stored arrays and makes one GL.Material call per parameter. Each preset property returns
 * one static object, so a setter called on a preset changes it for every later user of that
 * preset.
 */
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;

namespace Instruments
{
	public class Material
	{
		/// <summary>
		/// Packed layout: indices 0–3 hold ambient RGBA, 4–7 diffuse RGBA, 8–11 specular RGBA, and
		/// index 12 holds the single shininess exponent. ApplyMaterial and the setters depend on
		/// this layout.
		/// </summary>
		private float[] ADSS = new float[13];
		/// <summary>
		/// Emission is kept apart from the 13-value table, so the private constructor never fills
		/// it. Every preset therefore has zero emission.
		/// </summary>
		private float[] EMISSION = new float[4];

        /// <summary>
        /// Expects at least 13 values; a shorter array throws IndexOutOfRangeException. Each double
        /// is narrowed to float, so f-suffixed literals in the tables go float to double to float
        /// unchanged.
        /// </summary>
        private Material(double[] ValuesSource)
        {
            for (int i = 0; i <= 12; i++)
            {
                this.ADSS[i] = (float)ValuesSource[i];
            }
        }

		/// <summary>
		/// All entries start at zero, which gives black components and shininess 0 until the
		/// setters are called.
		/// </summary>
		public Material()
        {
		
		}
		
		/// <summary>
		/// Changes the current GL material state for the given face, so it needs a current GL
		/// context. It affects only geometry drawn after the call, and it lasts until another
		/// material is applied to that face.
		/// </summary>
		public void ApplyMaterial(MaterialFace mf)
		{		
			Color4 
				colAmb = new Color4(ADSS[0], ADSS[1], ADSS[2], ADSS[3]),
				colDif = new Color4(ADSS[4], ADSS[5], ADSS[6], ADSS[7]),
				colSpc = new Color4(ADSS[8], ADSS[9], ADSS[10], ADSS[11]),
				colEmi = new Color4(EMISSION[0], EMISSION[1], EMISSION[2], EMISSION[3]);
			
			// Index 12 is the packed shininess slot, for example 27.8974 for Brass.
			float shininess = ADSS[12];
			
		
			GL.Material(mf, MaterialParameter.Ambient, colAmb);
			GL.Material(mf, MaterialParameter.Diffuse, colDif);

            // Emission is always sent, even when it is all zero. This overwrites any emission left
            // in GL state by an earlier material on the same face.
            GL.Material(mf, MaterialParameter.Emission, colEmi);
			
			GL.Material(mf, MaterialParameter.Specular, colSpc);
			
			// The value is passed to GL as stored; nothing here checks that it lies in OpenGL's
			// accepted 0–128 shininess range.
			GL.Material(mf, MaterialParameter.Shininess, shininess);
			
		}

        /// <summary>
        /// Setters change this instance in place and do no clamping. On a preset, that alters the
        /// shared object.
        /// </summary>
        public void Ambient(float R, float G, float B, float A)
        {
            this.ADSS[0] = R;
            this.ADSS[1] = G;
            this.ADSS[2] = B;
            this.ADSS[3] = A;
        }

        public void Diffuse(float R, float G, float B, float A)
        {
            this.ADSS[4] = R;
            this.ADSS[5] = G;
            this.ADSS[6] = B;
            this.ADSS[7] = A;
        }

        public void Specular(float R, float G, float B, float A)
        {
            this.ADSS[8] = R;
            this.ADSS[9] = G;
            this.ADSS[10] = B;
            this.ADSS[11] = A;
        }

        /// <summary>
        /// This is the only way to give a material non-zero emission, because the table constructor
        /// never writes EMISSION.
        /// </summary>
        public void Emission(float R, float G, float B, float A)
        {
            this.EMISSION[0] = R;
            this.EMISSION[1] = G;
            this.EMISSION[2] = B;
            this.EMISSION[3] = A;
        }

		/// <summary>
		/// Writes the packed slot 12 that ApplyMaterial sends as MaterialParameter.Shininess.
		/// </summary>
		public void Shininess(float sh)
		{
			this.ADSS[12] = sh;
		}


        /// <summary>
        /// Each preset property returns the same static instance on every call, not a fresh copy.
        /// </summary>
        public static Material Brass { get { return _Brass; } }
        public static Material Bronze { get { return _Bronze; } }
        public static Material Polished_Bronze { get { return _Polished_Bronze; } }
        public static Material Chrome { get { return _Chrome; } }
        public static Material Copper { get { return _Copper; } }
        public static Material Polished_Copper { get { return _Polished_Copper; } }
        public static Material Gold { get { return _Gold; } }
        public static Material Polished_Gold { get { return _Polished_Gold; } }
        public static Material Pewter { get { return _Pewter; } }
        public static Material Silver { get { return _Silver; } }
        public static Material Polished_Silver { get { return _Polished_Silver; } }
        public static Material Emerald { get { return _Emerald; } }
        public static Material Jade { get { return _Jade; } }
        public static Material Obsidian { get { return _Obsidian; } }
        public static Material Pearl { get { return _Pearl; } }
        public static Material Ruby { get { return _Ruby; } }
        public static Material Turquoise { get { return _Turquoise; } }
        public static Material Black_Plastic { get { return _Black_Plastic; } }
        public static Material Black_Rubber { get { return _Black_Rubber; } }

        #region Instances

        /// <summary>
        /// Each table is read row by row as ambient RGBA, diffuse RGBA, specular RGBA, then
        /// shininess, matching the ADSS layout. For Brass that gives ambient (0.329412, 0.223529,
        /// 0.027451, 1.0) and shininess 27.8974. A fourth column below 1.0, as in Emerald's 0.55,
        /// is only an alpha value handed to GL.
        /// </summary>
        private static Material
            _Brass = new Material(new double[13] {
                0.329412,0.223529,0.027451,1.0,
                0.780392,0.568627,0.113725,1.0,
                0.992157,0.941176,0.807843,1.0,
			    27.8974
            }),

            _Bronze = new Material(new double[13] {
            	0.2125f,    0.1275f,    0.054f, 	    1.0,
            	0.714f,    0.4284f,     0.18144f, 	  1.0,
            	0.393548f, 0.271906f, 0.166721f, 	  1.0,
            	25.6f
            }),

            _Chrome = new Material(new double[13] {
                0.25f,	    0.25f,	    0.25f,	    1.0,
                0.4f,	    0.4f,	    0.4f,	    1.0,
                0.774597f,	0.774597f,	0.774597f,	1.0,
                76.8f
            }),

            _Copper = new Material(new double[13] {
            	0.19125f,   0.0735f,    0.0225f, 	  1.0,
            	0.7038f,    0.27048f,   0.0828f, 	  1.0,
            	0.256777f,  0.137622f,  0.086014f,  1.0,
            	12.8f
            }),

            _Polished_Bronze = new Material(new double[13] {
            	0.25f,	    0.148f,	    0.06475f, 	  1.0f,
            	0.4f,	    0.2368f,	0.1036f, 	    1.0f,
            	0.774597f,  0.458561f,	0.200621f,	  1.0f,
            	76.8f
            }),

            _Black_Plastic = new Material(new double[13] {
                0.00f,	    0.00f,	    0.00f,	    1.00f,
                0.01f,	    0.01f,	    0.01f,	    1.00f,
                0.50f,      0.50f,      0.50f,      1.00f,
                32f
            }),

            _Black_Rubber = new Material(new double[13] {
                0.02f,	    0.02f,	    0.02f,	    1.00f,
                0.01f,	    0.01f,	    0.01f,	    1.00f,
                0.4f,	    0.4f,	    0.4f,	    1.00f,
                10f
            }),

            _Emerald = new Material(new double[13] {  
                0.0215f,	0.1745f,	0.0215f,	0.55f,
                0.07568f,	0.61424f,	0.07568f,	0.55f,
                0.633f,	    0.727811f,	0.633f,	    0.55f,
                76.8f}),

            _Gold = new Material(new double[13] {	
                0.24725f ,	0.1995f    , 0.0745f,	     1,
				0.75164 ,	0.60648f   , 0.22648f,	     1,
				0.628281f , 0.555802f  , 0.366065f,	     1,
				51.2f
			}),

            _Obsidian = new Material(new double[13] {	
                0.05375f,	0.05f,	    0.06625f,	0.82f,
                0.18275f,	0.17f,	    0.22525f,	0.82f,
                0.332741f,	0.328634f,	0.346435f,	0.82f,
                38.4f
            }),

            _Pearl		= new Material(new double[13] {	0.25f,	    0.20725f,	0.20725f,	    0.922f,
                                                        1f,	        0.829f,	    0.829f,	        0.922f, 
                                                        0.296648f,	0.296648f,	0.296648f, 	    0.922f,
                                                        11.264f}
            ),

            _Pewter = new Material(new double[13] { 0.105882f, 0.058824f, 0.113725f, 1.0f,
                                                    0.427451f, 0.470588f, 0.541176f, 1.0f,     
                                                    0.333333f, 0.333333f, 0.521569f, 1.0f,   
                                                    9.84615f	
            }),

            _Polished_Gold = new Material(new double[13] {	0.24725f,	0.2245f,	0.0645f,	    1.0f,	
                                                            0.34615f,	0.3143f,	0.0903f, 	    1.0f,	    
                                                            0.797357f,	0.723991f,	0.208006f, 	    1.0f,	    
                                                            83.2f	
            }),


            _Polished_Silver = new Material(new double[13] {	0.23125f, 0.23125f, 0.23125f, 1.0f,
                                                                0.2775f,  0.2775f,  0.2775f,  1.0f,     
                                                                0.773911f,0.773911f,0.773911f,1.0f,     
                                                                89.6f
            }),
	

            _Ruby = new Material(new double[13] {	0.1745f,	0.01175f,	0.01175f,	0.55f,
                                                    0.61424f,	0.04136f,	0.04136f,	0.55f,
                                                    0.727811f,	0.626959f,	0.626959f,	0.55f,
                                                    76.8f
            }),

            _Silver = new Material(new double[13] {	0.19225f,   0.19225f,   0.19225f,   1.0f,
                                                    0.50754f,   0.50754f,   0.50754f,   1.0f,
                                                    0.508273f,  0.508273f,  0.508273f,  1.0f,     
                                                    51.2f
            }),

            _Turquoise = new Material(new double[13] {	0.1f,	0.18725f,	0.1745f,	0.8f,
                                                        0.396f,	0.74151f,	0.69102f,	0.8f,
                                                        0.297254f,	0.30829f,	0.306678f,	0.8f,
                                                        12.8f}
            ),

            _Jade = new Material(new double[13] {   0.135f,	    0.2225f,	0.1575f,	0.95f,
                                                    0.54f,	    0.89f,	    0.63f,	    0.95f,
                                                    0.316228f,	0.316228f,	0.316228f,	0.95f,
                                                    12.8f
            }),

            _Polished_Copper = new Material(new double[13] {	0.2295f,	0.08825f,	0.0275f,	1,
                                                                0.5508f,	0.2118f,	0.066f, 	1,
                                                                0.580594f,	0.223257f,	0.06957f, 	1,
                                                                51.2f	
            });

        #endregion

	}
}
