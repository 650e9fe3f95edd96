using Geometry.CoordinateSystem.Base;

namespace Geometry.CoordinateSystem
{
    /// <summary>
    /// Kartezjański układ współrzędnych
    /// </summary>
    public class CartesianSystem : ICoordinateSystem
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
            // Converting from Cartesian is the identity. GeneralVector routes every change of
            // system through Cartesian x, y, z, so this side adds no rounding.
            double result = x;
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
            double result = y;
            return result;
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
            // Converting back to Cartesian also returns the stored values unchanged, so a
            // Cartesian vector survives a round trip through this system exactly.
            double result = x1;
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
            double result = x2;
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
            // All three scale factors are 1 because a unit step in any coordinate is a unit
            // distance, whatever the point.
            double result = 1;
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
            double result = 1;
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
