/*
 * Holds a segment between two GeneralVector points, draws it with OpenGL and derives from it a
 * direction, a point for a parameter u, its length and a normal in the xy plane. Drawing, the
 * midpoint and the curve read X1 to X3 directly, so they take the coordinates as Cartesian, while
 * subtraction and Length convert to Cartesian through GeneralVector. The normal and the curve
 * function are computed on first use and then kept.
 */
using Geometry;
using Geometry.CoordinateSystem;
using System;
using OpenTK.Graphics.OpenGL;

namespace Instruments
{
    /// <summary>
    /// Kartezjańska reprezentacja prostej
    /// </summary>
    public class Line
    {
        private readonly GeneralVector _FirstPoint;
        private readonly GeneralVector _LastPoint;

        /// <summary>
        /// Null until NormalXY is first read.
        /// </summary>
        private GeneralVector _NormalXY;

        /// <summary>
        /// Built by GetCurveEquation on its first call and reused afterwards.
        /// </summary>
        private Func<double, GeneralVector> _CurveEquation;

        /// <summary>
        /// Stores the given vectors themselves, not clones, so later changes to them show through
        /// this line.
        /// </summary>
        public Line(GeneralVector firstPoint, GeneralVector secondPoint)
        {
            _FirstPoint = firstPoint;
            _LastPoint = secondPoint;
        }

        public Line(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            _FirstPoint = GeneralVector.Cartesian(x1, y1, z1);
            _LastPoint = GeneralVector.Cartesian(x2, y2, z2);
        }

        /// <summary>
        /// Pierwszy punkt prostej
        /// </summary>
        public GeneralVector FirstPoint
        {
            get { return _FirstPoint; }
        }

        /// <summary>
        /// Ostatni punkt prostej
        /// </summary>
        public GeneralVector LastPoint
        {
            get { return _LastPoint; }
        }

        /// <summary>
        /// Renderuje odcinek między dwoma punktami w przestrzeni 3D
        /// </summary>
        public void OpenGLRender()
        {
            // Needs a current OpenGL context, and Begin and End must stay paired around the two
            // vertices.
            GL.Begin(BeginMode.Lines);

            GL.Vertex3(FirstPoint.X1, FirstPoint.X2, FirstPoint.X3);
            GL.Vertex3(LastPoint.X1, LastPoint.X2, LastPoint.X3);

            GL.End();
        }
        
        public GeneralVector NormalXY
        {
            get
            {
                if (_NormalXY == null)
                {
                    GeneralVector point1 = FirstPoint;
                    GeneralVector point2 = LastPoint;

                    // The difference is taken in Cartesian and turned into spherical, so adding
                    // π/2 to φ turns the direction by 90° about the z axis and keeps its length
                    // and z part: direction (2, 0, 0) becomes about (0, 2, 0).
                    GeneralVector v2Sub1 = (point2 - point1).ClonePoint(CoordinateSystems.SphericalCoordinates);

                    v2Sub1.X3 += Math.PI / 2;

                    _NormalXY = v2Sub1.ClonePoint(CoordinateSystems.CartesianCoordinates);
                }
                
                return _NormalXY;
            }
        }

        public Line NormalXYLine
        {
            get
            {
                GeneralVector normalXY = NormalXY;

                GeneralVector point1 = FirstPoint;
                GeneralVector point2 = LastPoint;

                // Half the xy difference, so the new line starts at the segment's midpoint at z =
                // 0: from (0,0,0) to (2,0,0) it runs from (1, 0, 0) to about (1, 2, 0).
                double vector2X_2 = (point2.X1 - point1.X1) / 2.0;
                double vector2Y_2 = (point2.X2 - point1.X2) / 2.0;

                Line normalLine = new Line(
                    point1.X1 + vector2X_2, 
                    point1.X2 + vector2Y_2, 
                    0,
                    point1.X1 + vector2X_2 + normalXY.X1, 
                    point1.X2 + vector2Y_2 + normalXY.X2, 
                    0);

                return normalLine;
            }
        }

        public Line NormalizedNormalXYLine
        {
            get
            {
                // Normalize gives a unit Cartesian vector, or the zero vector for a segment of no
                // length, in which case both ends of the new line coincide.
                GeneralVector normalXY = NormalXY.Normalize();

                GeneralVector point1 = FirstPoint;
                GeneralVector point2 = LastPoint;

                double vector2X_2 = (point2.X1 - point1.X1) / 2.0;
                double vector2Y_2 = (point2.X2 - point1.X2) / 2.0;

                Line normalLine = new Line(
                    point1.X1 + vector2X_2,
                    point1.X2 + vector2Y_2,
                    0,
                    point1.X1 + vector2X_2 + normalXY.X1,
                    point1.X2 + vector2Y_2 + normalXY.X2,
                    0);

                return normalLine;
            }
        }

        public double Length
        {
            get
            {
                // The difference is in LastPoint's system; Length converts it to Cartesian before
                // measuring.
                GeneralVector v2Sub1 = LastPoint - FirstPoint;

                return v2Sub1.Length;
            }
        }  
       
        public Func<double, GeneralVector> GetCurveEquation()
        {
            if (_CurveEquation == null)
            {
                // The direction keeps LastPoint's system and the lambda reads its X1 to X3
                // directly; with Cartesian points u = 0 gives FirstPoint and u = 1 gives
                // LastPoint.
                GeneralVector line = _LastPoint - _FirstPoint;

                _CurveEquation = new Func<double, GeneralVector>(u =>
                {
                    return GeneralVector.Cartesian(_FirstPoint.X1 + line.X1 * u, 
                        _FirstPoint.X2 + line.X2 * u,
                        _FirstPoint.X3 + line.X3 * u);
                });
            }

            return _CurveEquation;
        }

        /// <summary>
        /// Represents a line in vector form
        /// </summary>
        public GeneralVector LineVector
        {
            get
            {
                return LastPoint - FirstPoint;

            }
        }
        
        public GeneralVector Curve(double u)
        {
            return GeneralVector.Cartesian(_FirstPoint.X1 + LineVector.X1 * u,
                        _FirstPoint.X2 + LineVector.X2 * u,
                        _FirstPoint.X3 + LineVector.X3 * u);
        }

        public GeneralVector Tangent(double u)
        {
            // The tangent does not depend on u.
            return LineVector;
        }

        public GeneralVector Normal(double u)
        {
            // Returns the cached NormalXY object itself, so changing it changes the cache.
            return NormalXY;
        }
    }
}
