using Geometry.CoordinateSystem.Base;
using System;

namespace Geometry.CoordinateSystem
{
    /// <summary>
    /// Paraboliczny cylindryczny układ współrzędnych
    /// </summary>
    public class ParabolicCylindricalSystem : ICoordinateSystem
    {
        /// <summary>
        /// Oblicza punkt X1
        /// </summary>
        /// <param name="x">Punkt X w innym układzie</param>
        /// <param name="y">Punkt Y w innym układzie</param>
        /// <param name="z">Punkt Z w innym układzie</param>
        /// <returns></returns>
        public double x1(double x, double y, double z)
        {
            // The inverse of x and y: (4, 3, z) gives X1 = √(5 + 4) = 3.
            double result = Math.Sqrt(Math.Sqrt(x * x + y * y) + x);
            return result;
        }

        /// <summary>
        /// Oblicza punkt X2
        /// </summary>
        /// <param name="x">Punkt X w innym układzie</param>
        /// <param name="y">Punkt Y w innym układzie</param>
        /// <param name="z">Punkt Z w innym układzie</param>
        /// <returns></returns>
        public double x2(double x, double y, double z)
        {
            // X2 takes the sign of y, so that X1 · X2 = y: (4, 3, z) gives X2 = √(5 − 4) = 1.
            double result = Math.Sqrt(Math.Sqrt(x * x + y * y) - x);
            return y < 0 ? -result : result;
        }

        /// <summary>
        /// Oblicza punkt X3
        /// </summary>
        /// <param name="x">Punkt X w innym układzie</param>
        /// <param name="y">Punkt Y w innym układzie</param>
        /// <param name="z">Punkt Z w innym układzie</param>
        /// <returns></returns>
        public double x3(double x, double y, double z)
        {
            double result = z;
            return result;
        }

        /// <summary>
        /// Oblicza wartość X w Układzie Kartezjańskim
        /// </summary>
        /// <param name="x1">Punkt X1</param>
        /// <param name="x2">Punkt X2</param>
        /// <param name="x3">Punkt X3</param>
        /// <returns></returns>
        public double x(double x1, double x2, double x3)
        {
            // Cartesian x is half the difference of the squares of X1 and X2. For (3, 1, z) it is
            // (9 − 1) / 2 = 4.
            double result = (x1 * x1 - x2 * x2) / 2;
            return result;
        }

        /// <summary>
        /// Oblicza wartość Y w Układzie Kartezjańskim
        /// </summary>
        /// <param name="x1">Punkt X1</param>
        /// <param name="x2">Punkt X2</param>
        /// <param name="x3">Punkt X3</param>
        /// <returns></returns>
        public double y(double x1, double x2, double x3)
        {
            // Cartesian y is the product of X1 and X2, so (3, 1, z) maps to y = 3. Together with x
            // this places the point at (4, 3, z).
            double result = x1 * x2;
            return result;
        }

        /// <summary>
        /// Oblicza wartość Z w Układzie Kartezjańskim
        /// </summary>
        /// <param name="x1">Punkt X1</param>
        /// <param name="x2">Punkt X2</param>
        /// <param name="x3">Punkt X3</param>
        /// <returns></returns>
        public double z(double x1, double x2, double x3)
        {
            // The third coordinate passes straight through as height along the cylinder axis,
            // which is why h3 is a constant 1.
            double result = x3;
            return result;
        }

        /// <summary>
        /// Oblicza h1 wektora
        /// </summary>
        /// <param name="x1">Punkt X1</param>
        /// <param name="x2">Punkt X2</param>
        /// <param name="x3">Punkt X3</param>
        /// <returns></returns>
        public double h1(double x1, double x2, double x3)
        {
            // The scale factor for X1 grows with distance from the origin of the X1-X2 plane. (3,
            // 1) gives √10 ≈ 3.16, and it is zero only when X1 = X2 = 0.
            double result = Math.Sqrt(x1 * x1 + x2 * x2);
            return result;
        }

        /// <summary>
        /// Oblicza h2 wektora
        /// </summary>
        /// <param name="x1">Punkt X1</param>
        /// <param name="x2">Punkt X2</param>
        /// <param name="x3">Punkt X3</param>
        /// <returns></returns>
        public double h2(double x1, double x2, double x3)
        {
            // This is the same expression as h1, so both in-plane scale factors are equal at every
            // point.
            double result = Math.Sqrt(x1 * x1 + x2 * x2);
            return result;
        }

        /// <summary>
        /// Oblicza h3 wektora
        /// </summary>
        /// <param name="x1">Punkt X1</param>
        /// <param name="x2">Punkt X2</param>
        /// <param name="x3">Punkt X3</param>
        /// <returns></returns>
        public double h3(double x1, double x2, double x3)
        {
            double result = 1;
            return result;
        }
    }
}
