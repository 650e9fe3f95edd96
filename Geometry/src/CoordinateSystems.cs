using Geometry.CoordinateSystem;
using Geometry.CoordinateSystem.Base;

namespace Geometry
{
    /// <summary>
    /// Consts for all coordinate systems
    /// </summary>
    public static class CoordinateSystems
    {
        /// <summary>
        /// There is one instance per system for the whole program. GeneralVector.Equals compares
        /// systems by reference, so vectors that should compare equal must use these instances.
        /// </summary>
        private static CartesianSystem _CartesianSystem = new CartesianSystem();
        private static SphericalSystem _SphericalSystem = new SphericalSystem();
        private static CylindricalSystem _CylindricalSystem = new CylindricalSystem();

        /// <summary>
        /// Kartezjański układ współrzędnych
        /// </summary>
        public static CartesianSystem CartesianCoordinates
        {
            get { return _CartesianSystem; }
        }

        /// <summary>
        /// Sferyczny układ współrzędnych
        /// </summary>
        public static SphericalSystem SphericalCoordinates
        {
            get { return _SphericalSystem; }
        }

        /// <summary>
        /// Cylindryczny układ współrzędnych
        /// </summary>
        public static CylindricalSystem CylindricalCoordinates
        {
            get { return _CylindricalSystem; }
        }
    }
}
