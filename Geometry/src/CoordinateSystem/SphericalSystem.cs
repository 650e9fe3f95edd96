/*
 * Converts points between Cartesian (x, y, z) and spherical (r, θ, φ) coordinates, with θ measured
 * from the z axis and φ in the xy plane from the x axis, and gives the scale factors 1, r and
 * r·sin θ; GeneralVector calls x, y and z to leave a system and x1, x2 and x3 to enter one.
 */
using Geometry.CoordinateSystem.Base;
using System;

namespace Geometry.CoordinateSystem
{
    public class SphericalSystem : ICoordinateSystem
    {
        public double x1(double x, double y, double z)
        {
            double result = Math.Sqrt(Math.Pow(x, 2.0) + Math.Pow(y, 2.0) + Math.Pow(z, 2.0));
            return result;
        }

        public double x2(double x, double y, double z)
        {
            double r = x1(x, y, z);
            // θ lies in [0, π]; for (1, 0, 1), r = √2 and θ = acos(1/√2) = π/4.
            double result = Math.Acos(z / r);
            return result;
        }

        public double x3(double x, double y, double z)
        {
            // Atan2 keeps the quadrant and gives φ in (−π, π]: (−1, −1, z) gives −3π/4.
            double result = Math.Atan2(y, x);
            return result;
        }

        public double x(double x1, double x2, double x3)
        {
            double result = x1 * Math.Sin(x2) * Math.Cos(x3);
            return result;
        }

        public double y(double x1, double x2, double x3)
        {
            double result = x1 * Math.Sin(x2) * Math.Sin(x3);
            return result;
        }

        public double z(double x1, double x2, double x3)
        {
            double result = x1 * Math.Cos(x2);
            return result;
        }


        public double h1(double x1, double x2, double x3)
        {
            double result = 1;
            return result;
        }

        public double h2(double x1, double x2, double x3)
        {
            double result = x1;
            return result;
        }

        public double h3(double x1, double x2, double x3)
        {
            double result = x1 * Math.Sin(x2);
            return result;
        }
    }
}
