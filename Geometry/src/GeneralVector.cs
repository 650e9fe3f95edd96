using Geometry.CoordinateSystem;
using Geometry.CoordinateSystem.Base;
using System;
using System.Linq;

namespace Geometry
{
    /// <summary>
    /// Punkt ogólny opisany w nieznanym obecnie układzie współrzędnych
    /// </summary>
    public class GeneralVector : ICloneable
    {
        /// <summary>
        /// Equals compares this field by reference, so vectors must take their system from the
        /// shared instances in CoordinateSystems. A separately created CartesianSystem would make
        /// identical points unequal.
        /// </summary>
        private ICoordinateSystem _CoordinateSystem;
        /// <summary>
        /// One shared instance is returned by Zero. Its coordinates have public setters, so
        /// changing them changes Zero for every caller.
        /// </summary>
        private static GeneralVector _Zero = Cartesian(0, 0, 0);

        /// <summary>
        /// Współrzędna pierwsza w dowolnym układzie współrzędnych
        /// </summary>
        public double X1 { get; set; }

        /// <summary>
        /// Współrzędna druga w dowolnym układzie współrzędnych
        /// </summary>
        public double X2 { get; set; }

        /// <summary>
        /// Współrzędna trzecia w dowolnym układzie współrzędnych
        /// </summary>
        public double X3 { get; set; }

        /// <summary>
        /// Private, so every instance comes from a factory, a clone or an operator, each of which
        /// sets _CoordinateSystem. The converting setter and all conversions depend on it being
        /// set.
        /// </summary>
        private GeneralVector() { }

        /// <summary>
        /// Układ współrzędnych w którym zapisany jest obecny punkt
        /// </summary>
        public ICoordinateSystem CoordinateSystem
        {
            get { return _CoordinateSystem; }
            // The Cartesian values must be read through the old system before the field is
            // replaced. Reading them afterwards would decode the old numbers with the new
            // formulas. A null value replaces the field, then throws on the next line and leaves
            // the old coordinates in place. Cartesian (0,1,0) set to spherical becomes r=1, θ=π/2,
            // φ=π/2.
            set 
            {
                double x = _CoordinateSystem.x(X1, X2, X3);
                double y = _CoordinateSystem.y(X1, X2, X3);
                double z = _CoordinateSystem.z(X1, X2, X3);

                _CoordinateSystem = value;

                X1 = _CoordinateSystem.x1(x, y, z);
                X2 = _CoordinateSystem.x2(x, y, z);
                X3 = _CoordinateSystem.x3(x, y, z);
            }
        }

        /// <summary>
        /// Klonuje punkt ogólny
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return ClonePoint();
        }

        /// <summary>
        /// Klonuje punkt ogólny
        /// </summary>
        /// <returns></returns>
        public GeneralVector ClonePoint()
        {
            // The initializer sets the field directly, bypassing the converting setter, so the
            // copy keeps the same coordinates and shares the system instance.
            return new GeneralVector()
            {
                _CoordinateSystem = _CoordinateSystem,
                X1 = X1,
                X2 = X2,
                X3 = X3
            };
        }

        /// <summary>
        /// Klonuje punkt ogólny w nowy układ współrzędnych
        /// </summary>
        /// <param name="coordinateSystem">Nowy układ współrzędnych</param>
        /// <returns></returns>
        public GeneralVector ClonePoint(ICoordinateSystem coordinateSystem)
        {
            // The conversion runs on the copy, leaving this vector in its own system.
            GeneralVector newPoint = ClonePoint();
            newPoint.CoordinateSystem = coordinateSystem;

            return newPoint;
        }

        /// <summary>
        /// Konwertuje
        /// </summary>
        public override string ToString()
        {
            return CoordinateSystem.GetType().Name + ": (" + X1 + ", " + X2 + ", " + X3 + ")";
        }

        /// <summary>
        /// Odwłuje się do propertisów X1..3
        /// </summary>
        /// <param name="ix"></param>
        /// <returns></returns>
        public double this[int ix]
        {
            get
            {
                // Indexing is 1-based and read-only. Index 0 throws.
                switch (ix)
                {
                    case 1:
                        return X1;

                    case 2:
                        return X2;

                    case 3:
                        return X3;
                    default:
                        throw new IndexOutOfRangeException("Use indexes from 1 to 3");
                }
            }
        }

        /// <summary>
        /// Mnoży ten wektor przez podany wektor.
        /// </summary>
        /// <param name="gp">Wektor przez który mnożemy</param>
        /// <returns></returns>
        public GeneralVector CrossProduct(GeneralVector gp)
        {
            // Both operands are converted to Cartesian first because the component formula holds
            // only there. The result is always Cartesian: (1,0,0) × (0,1,0) = (0,0,1).
            GeneralVector left = ClonePoint(CoordinateSystems.CartesianCoordinates);
            GeneralVector right = gp.ClonePoint(CoordinateSystems.CartesianCoordinates);

            GeneralVector result = Cartesian(left[2] * right[3] - left[3] * right[2], left[3] * right[1] - left[1] * right[3], left[1] * right[2] - left[2] * right[1]);
            return result;
        }

        /// <summary>
        /// Skalowanie tego wektora
        /// </summary>
        /// <param name="sc">Czynnik Skali</param>
        /// <returns></returns>
        public GeneralVector Scale(double sc)
        {
            // This multiplies the Cartesian coordinates and converts back to the vector's own
            // system. Spherical(2, θ, φ).Scale(3) gives (6, θ, φ).
            GeneralVector newVector = ClonePoint(CoordinateSystems.CartesianCoordinates);

            newVector.X1 *= sc;
            newVector.X2 *= sc;
            newVector.X3 *= sc;

            newVector.CoordinateSystem = CoordinateSystem;
            return newVector;
        }

        /// <summary>
        /// Oblicza iloczyn dwóch wektorów
        /// </summary>
        /// <param name="gp">Wektor do iloczynu</param>
        /// <returns></returns>
        public double DotProduct(GeneralVector gp)
        {
            // Computed in Cartesian whatever the operands' systems: (1,2,3) · (4,5,6) = 4 + 10 +
            // 18 = 32.
            GeneralVector left = ClonePoint(CoordinateSystems.CartesianCoordinates);
            GeneralVector right = gp.ClonePoint(CoordinateSystems.CartesianCoordinates);

            return left[1] * right[1] + left[2] * right[2] + left[3] * right[3];
        }

        /// <summary>
        /// Długość wektora
        /// </summary>
        public double Length
        {
            get
            {
                GeneralVector vector = this;

                // The check is on the exact type, so a Cartesian vector skips the conversion.
                // (3,4,0) gives 5.
                if (CoordinateSystem.GetType() != typeof(CartesianSystem))
                {
                    vector = ClonePoint(CoordinateSystems.CartesianCoordinates);
                }
                    
                return Math.Sqrt(vector[1] * vector[1] + vector[2] * vector[2] + vector[3] * vector[3]);
            }
        }

        /// <summary>
        /// Normalizuje ten wektor
        /// </summary>
        /// <returns></returns>
        public GeneralVector Normalize()
        {
            double l = Length;

            GeneralVector cartesianNormalPoint = ClonePoint(CoordinateSystems.CartesianCoordinates);

            // A length of 0 or NaN fails this test and yields a new Cartesian zero vector instead
            // of a division. The result is always Cartesian.
            if (l > 0)
            {
                GeneralVector result = Cartesian(cartesianNormalPoint[1] / l, cartesianNormalPoint[2] / l, cartesianNormalPoint[3] / l);
                return result;
            }

            return Cartesian(0, 0, 0);
        }

        /// <summary>
        /// Dodaje wektor z drugim wektorem i zwraca nowy w układzie lewego wektora
        /// </summary>
        /// <param name="leftPoint">Lewy wektor</param>
        /// <param name="rightPoint">Prawy wektor</param>
        /// <returns></returns>
        public static GeneralVector Add(GeneralVector leftPoint, GeneralVector rightPoint)
        {
            // Both operands are converted into Cartesian, added there, and the sum is converted
            // into the left operand's system. The result keeps the left system, so a + b and b + a
            // may differ in system. Cartesian(1,0,0) + Spherical(1, π/2, π/2) gives about (1,1,0).
            GeneralVector tmpPoint = rightPoint.ClonePoint();
            tmpPoint.CoordinateSystem = CoordinateSystems.CartesianCoordinates;

            GeneralVector leftClone = leftPoint.ClonePoint(CoordinateSystems.CartesianCoordinates);

            leftClone.X1 += tmpPoint.X1;
            leftClone.X2 += tmpPoint.X2;
            leftClone.X3 += tmpPoint.X3;

            leftClone.CoordinateSystem = leftPoint.CoordinateSystem;
            return leftClone;
        }

        /// <summary>
        /// Odejmuje prawy wektor od lewego i zwraca nowy w układzie lewego wektora
        /// </summary>
        /// <param name="leftPoint">Lewy wektor</param>
        /// <param name="rightPoint">Prawy wektor</param>
        /// <returns></returns>
        public static GeneralVector Subtract(GeneralVector leftPoint, GeneralVector rightPoint)
        {
            // This mirrors Add. The difference is taken in Cartesian, and the result is converted
            // into the left operand's system.
            GeneralVector tmpPoint = rightPoint.ClonePoint();
            tmpPoint.CoordinateSystem = CoordinateSystems.CartesianCoordinates;

            GeneralVector leftClone = leftPoint.ClonePoint(CoordinateSystems.CartesianCoordinates);

            leftClone.X1 -= tmpPoint.X1;
            leftClone.X2 -= tmpPoint.X2;
            leftClone.X3 -= tmpPoint.X3;

            leftClone.CoordinateSystem = leftPoint.CoordinateSystem;
            return leftClone;
        }

        /// <summary>
        /// Dodaje wektor z drugim wektorem i zwraca nowy w układzie lewego wektora
        /// </summary>
        /// <param name="leftPoint">Lewy wektor</param>
        /// <param name="rightPoint">Prawy wektor</param>
        /// <returns></returns>
        public static GeneralVector operator +(GeneralVector leftPoint, GeneralVector rightPoint)
        {
            return Add(leftPoint, rightPoint);
        }

        /// <summary>
        /// Odejmuje prawy wektor od lewego i zwraca nowy w układzie lewego wektora
        /// </summary>
        /// <param name="leftPoint">Lewy wektor</param>
        /// <param name="rightPoint">Prawy wektor</param>
        /// <returns></returns>
        public static GeneralVector operator -(GeneralVector leftPoint, GeneralVector rightPoint)
        {
            return Subtract(leftPoint, rightPoint);
        }

        /// <summary>
        /// Mnoży dany wektor przez skalar
        /// </summary>
        /// <param name="point">Wektor</param>
        /// <param name="scalar">Wartość skalara</param>
        /// <returns></returns>
        public static GeneralVector operator *(GeneralVector point, double scalar)
        {
            // The same as Scale: multiplied in Cartesian, returned in the vector's own system.
            return point.Scale(scalar);
        }

        /// <summary>
        /// Dzieli dany wektor przez skalar
        /// </summary>
        /// <param name="point">Wektor</param>
        /// <param name="scalar">Wartość skalara</param>
        /// <returns></returns>
        public static GeneralVector operator /(GeneralVector point, double scalar)
        {
            // Dividing by 0 follows double arithmetic and gives infinities or NaN rather than an
            // exception. As in Scale, the division is done in Cartesian.
            GeneralVector cartesianPoint = point.ClonePoint(CoordinateSystems.CartesianCoordinates);
            return new GeneralVector()
            {
                X1 = cartesianPoint.X1 / scalar,
                X2 = cartesianPoint.X2 / scalar,
                X3 = cartesianPoint.X3 / scalar,
                _CoordinateSystem = CoordinateSystems.CartesianCoordinates
            }.ClonePoint(point._CoordinateSystem);
        }

        /// <summary>
        /// Tworzy nowy wektor we współrzędnych Kartezjańskich ze współrzędnymi
        /// </summary>
        /// <param name="x">Współrzędna x</param>
        /// <param name="y">Współrzędna y</param>
        /// <param name="z">Współrzędna z</param>
        /// <returns></returns>
        public static GeneralVector Cartesian(double x, double y, double z)
        {
            return new GeneralVector()
            {
                _CoordinateSystem = CoordinateSystems.CartesianCoordinates,
                X1 = x,
                X2 = y,
                X3 = z
            };
        }

        /// <summary>
        /// Tworzy nowy wektor we współrzędnych Sferycznych ze współrzędnymi
        /// </summary>
        /// <param name="r">Współrzędna r</param>
        /// <param name="theta">Współrzędna theta</param>
        /// <param name="phi">Współrzędna phi</param>
        /// <returns></returns>
        public static GeneralVector Spherical(double r, double theta, double phi)
        {
            return new GeneralVector()
            {
                _CoordinateSystem = CoordinateSystems.SphericalCoordinates,
                X1 = r,
                X2 = theta,
                X3 = phi
            };
        }

        /// <summary>
        /// Tworzy nowy wektor we współrzędnych Cylindrycznych ze współrzędnymi
        /// </summary>
        /// <param name="r">Współrzędna rho</param>
        /// <param name="theta">Współrzędna theta</param>
        /// <param name="z">Współrzędna z</param>
        /// <returns></returns>
        public static GeneralVector Cylindrical(double r, double theta, double z)
        {
            return new GeneralVector()
            {
                _CoordinateSystem = CoordinateSystems.CylindricalCoordinates,
                X1 = r,
                X2 = theta,
                X3 = z
            };
        }

        /// <summary>
        /// Zwraca wyzerowany wektor
        /// </summary>
        public static GeneralVector Zero
        {
            get { return _Zero; }
        }

        /// <summary>
        /// Equals override
        /// </summary>
        /// <param name="obj">Obiekt z którym porównujemy</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality requires the same system instance and bit-equal coordinates. The same point
            // held in two systems is unequal, and a NaN coordinate is never equal.
            GeneralVector rightPoint = obj as GeneralVector;

            if (rightPoint == null)
            {
                return false;
            }
            if (_CoordinateSystem != rightPoint._CoordinateSystem)
            {
                return false;
            }
            if (X1 != rightPoint.X1)
            {
                return false;
            }
            if (X2 != rightPoint.X2)
            {
                return false;
            }
            if (X3 != rightPoint.X3)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// HashCode dla tego punktu
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash ignores the system, which stays consistent with Equals. XOR makes permuted
            // coordinates collide, e.g. (1,2,3) and (3,2,1).
            return X1.GetHashCode() ^ X2.GetHashCode() ^ X3.GetHashCode();
        }

        /// <summary>
        /// h1 wektora
        /// </summary>
        public double h1
        {
            get
            {
                // h1 to h3 are the system's scale factors evaluated at this vector's own
                // coordinates.
                return _CoordinateSystem.h1(X1, X2, X3);
            }
        }

        /// <summary>
        /// h2 wektora
        /// </summary>
        public double h2
        {
            get
            {
                return _CoordinateSystem.h2(X1, X2, X3);
            }
        }

        /// <summary>
        /// h3 wektora
        /// </summary>
        public double h3
        {
            get
            {
                return _CoordinateSystem.h3(X1, X2, X3);
            }
        }
    }
}
