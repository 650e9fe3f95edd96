/*
 * Declares nine methods, each taking three doubles and returning a double: three take x, y, z
 * arguments, and six take x1, x2, x3 arguments.
 */
namespace Geometry.CoordinateSystem.Base
{
    public interface ICoordinateSystem
    {
        double x1(double x, double y, double z);

        double x2(double x, double y, double z);

        double x3(double x, double y, double z);

        double x(double x1, double x2, double x3);

        double y(double x1, double x2, double x3);

        double z(double x1, double x2, double x3);

        double h1(double x1, double x2, double x3);

        double h2(double x1, double x2, double x3);

        double h3(double x1, double x2, double x3);
    }
}
