/*
 * Converts between Cartesian and cylindrical coordinates: x1 is the radius, x2 the angle and x3
 * the height. x, y and z convert back, and h1 to h3 return 1, x1 and 1.
 */
using Geometry.CoordinateSystem.Base;
using System;

namespace Geometry.CoordinateSystem
{
    public class CylindricalSystem : ICoordinateSystem
    {
        public double x1(double x, double y, double z)
        {
            // The radius is never negative and is 0 at the origin.
            return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
        }

        public double x2(double x, double y, double z)
        {
            // Atan2 gives an angle in [-π, π], so (0, 1) gives π/2 and (-1, 0) gives π.
            return Math.Atan2(y, x);
        }

        public double x3(double x, double y, double z)
        {
            return z;
        }

        public double x(double x1, double x2, double x3)
        {
            return x1 * Math.Cos(x2);
        }

        public double y(double x1, double x2, double x3)
        {
            return x1 * Math.Sin(x2);
        }

        public double z(double x1, double x2, double x3)
        {
            return x3;
        }


        public double h1(double x1, double x2, double x3)
        {
            return 1;
        }

        public double h2(double x1, double x2, double x3)
        {
            return x1;
        }

        public double h3(double x1, double x2, double x3)
        {
            return 1;
        }
    }
}
