/*
 * Represents quaternions as four doubles (real, i, j, k) and gives them arithmetic. The arithmetic
 * covers component-wise addition and subtraction, the non-commutative Hamilton product, division
 * by multiplying with an inverse, and integer powers by repeated squaring. Scalar operands act on
 * the real part for addition and subtraction, and on every component for multiplication and
 * division. An axis and angle can be turned into a quaternion, and a quaternion can be turned into
 * a 3×3 rotation matrix.
 */
namespace Geometry
{

    public struct Quaternion
    {

        public double Real
        {
            get
            {
                return a;
            }
        }

        public double i
        {
            get
            {
                return b;
            }

        }
        public double j
        {
            get
            {
                return c;
            }

        }
        public double k
        {
            get
            {
                return d;
            }

        }

        /// <summary>
        /// Real part and the i, j, k coefficients, exposed read-only through Real, i, j and k.
        /// </summary>
        double a, b, c, d;
        public Quaternion(double real = 0.0, double i = 0.0, double j = 0.0, double k = 0.0)
        {
            a = real;
            b = i;
            c = j;
            d = k;
        }
        public Quaternion(Quaternion quaternion)
        {
            a = quaternion.a;
            b = quaternion.b;
            c = quaternion.c;
            d = quaternion.d;
        }
        /// <summary>
        /// Lets a plain double stand wherever a Quaternion is expected, as the real quaternion (d,
        /// 0, 0, 0).
        /// </summary>
        public static implicit operator Quaternion(double d)
        {
            Quaternion quat = new Quaternion(d);
            return quat;
        }
        /// <summary>
        /// Uses invariant culture so the decimal point never depends on the machine's locale;
        /// (1,2,3,4) prints as "(1, 2i, 3j, 4k )".
        /// </summary>
        public override string ToString()
        {
            return "(" + a.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + b.ToString(System.Globalization.CultureInfo.InvariantCulture) + "i, " + c.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "j, " + d.ToString(System.Globalization.CultureInfo.InvariantCulture) + "k )";
        }
        /// <summary>
        /// Adding a scalar shifts only the real part; the i, j and k parts are kept.
        /// </summary>
        public static Quaternion operator +(Quaternion lhs, double rhs)
        {
            var Q = new Quaternion(lhs);
            Q.a += rhs;
            return Q;
        }
        public static Quaternion operator +(Quaternion lhs, Quaternion rhs)
        {
            Quaternion sum = new Quaternion(lhs);
            sum.a += rhs.a;
            sum.b += rhs.b;
            sum.c += rhs.c;
            sum.d += rhs.d;
            return sum;
        }
        public static Quaternion operator -(Quaternion lhs, double rhs)
        {
            Quaternion diff = new Quaternion(lhs);
            diff.a -= rhs;
            return diff;
        }
        public static Quaternion operator -(Quaternion lhs, Quaternion rhs)
        {
            Quaternion sum = new Quaternion(lhs);
            sum.a -= rhs.a;
            sum.b -= rhs.b;
            sum.c -= rhs.c;
            sum.d -= rhs.d;
            return sum;
        }
        public static Quaternion operator *(Quaternion lhs, double rhs)
        {
            Quaternion mult = new Quaternion(lhs);
            mult.a *= rhs;
            mult.b *= rhs;
            mult.c *= rhs;
            mult.d *= rhs;
            return mult;
        }
        /// <summary>
        /// Hamilton product, so lhs*rhs generally differs from rhs*lhs; for example i*j: lhs.b=1,
        /// w=1 gives k1=1, so i*j=k.
        /// </summary>
        public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
        {
            double x;
            var y = rhs.a;
            var z = rhs.b;
            var w = rhs.c;
            var splya = rhs.d;
            x = lhs.a * y - lhs.b * z - lhs.c * w - lhs.d * splya;
            double i1 = lhs.a * z + lhs.b * y + lhs.c * splya - lhs.d * w;
            double j1 = lhs.a * w - lhs.b * splya + lhs.c * y + lhs.d * z;
            double k1 = lhs.a * splya + lhs.b * w - lhs.c * z + lhs.d * y;

            Quaternion res = new Quaternion(x, i1, j1, k1);


            return res;
        }
        /// <summary>
        /// Divides every component by the scalar; a zero divisor yields infinities or NaN under
        /// IEEE rules.
        /// </summary>
        public static Quaternion operator /(Quaternion lhs, double rhs)
        {

            var x = lhs;
            x.a /= rhs;
            x.b /= rhs;
            x.c /= rhs;
            x.d /= rhs;
            return x;
        }
        /// <summary>
        /// Computes lhs times the conjugate of rhs, divided by the squared norm d, which is lhs
        /// multiplied on the right by the inverse of rhs. A zero rhs makes d zero, so every
        /// component comes out as infinity or NaN.
        /// </summary>
        public static Quaternion operator /(Quaternion lhs, Quaternion rhs)
        {


            var p = rhs.a;
            var q = rhs.b;
            var t = rhs.c;
            var s = rhs.d;

            double d = p * p + q * q + t * t + s * s;

            double x1 = (lhs.a * p + lhs.b * q + lhs.c * t + lhs.d * s) / d;
            double y1 = (-lhs.a * q + lhs.b * p - lhs.c * s + lhs.d * t) / d;
            double z1 = (-lhs.a * t + lhs.b * s + lhs.c * p - lhs.d * q) / d;
            double w1 = (-lhs.a * s - lhs.b * t + lhs.c * q + lhs.d * p) / d;

            Quaternion x = new Quaternion(x1, y1, z1, w1);

            return x;
        }
        /// <summary>
        /// The scalar becomes a real quaternion, so the result is a times the inverse of b.
        /// </summary>
        public static Quaternion operator /(double a, Quaternion b)
        {

            Quaternion x = new Quaternion(a);
            return x / b;
        }
        public static Quaternion operator *(double a, Quaternion b)
        {
            Quaternion x = new Quaternion(a);
            return x * b;
        }
        /// <summary>
        /// Truncates nn toward zero, so 2.7 acts as 2 and -1.5 as -1. It then squares the half
        /// power: for n=5, Pow(q,2)=q*q, squaring gives q^4, and since 5 is odd one more q gives
        /// q^5. Negative n raises the inverse to -n.
        /// </summary>
        public static Quaternion Pow(Quaternion q, double nn)
        {
            int n = (int)nn;
            if (n > 1)
            {
                int nm = n >> 1;
                Quaternion nmv = Pow(q, nm);
                nmv *= nmv;
                if (n != (nm << 1))
                {
                    nmv *= q;
                }
                return nmv;
            }
            else if (n == 1)
            {
                return q;
            }
            else if (n == 0)
            {
                return new Quaternion(1);
            }
            else
            {
                return Pow(new Quaternion(1) / q, -n);
            }


        }

        /// <summary>
        /// Exact comparison of all four doubles, so NaN components never compare equal.
        /// </summary>
        public static bool operator ==(Quaternion lhs, Quaternion rhs)
        {
            if (lhs.a == rhs.a && lhs.b == rhs.b && lhs.c == rhs.c && lhs.d == rhs.d) return true;
            return false;

        }

        public static bool operator !=(Quaternion lhs, Quaternion rhs)
        {
            return !(lhs == rhs);
        }
        /// <summary>
        /// Builds (cos(angle/2), sin(angle/2) times the first three components of
        /// vector.Normalize()), with angle in radians as System.Math expects.
        /// </summary>
        static public Quaternion ToQuaternion(GeneralVector vector, double angle)
        {
            var u = vector.Normalize();
            return new Quaternion(System.Math.Cos(angle / 2), u.X1 * System.Math.Sin(angle / 2), u.X2 * System.Math.Sin(angle / 2), u.X3 * System.Math.Sin(angle / 2));
        }

        /// <summary>
        /// Uses the 1−2(…) diagonal form, which matches the rotation only when the quaternion has
        /// unit norm; (1,0,0,0) yields the identity matrix.
        /// </summary>
        public Matrix RotationMatrix
        {
            get
            {
                var u = new Matrix(3, 3);
                // Here i holds the real part, and b1, j1, k1 hold the i, j, k coefficients.
                var i = a;
                var b1 = this.i;
                var j1 = this.j;
                var k1 = this.k;
                u[0, 0] = 1 - 2 * j1 * j1 - 2 * k1 * k1;
                u[0, 1] = 2 * b1 * j1 - 2 * i * k1;
                u[0, 2] = 2 * b1 * k1 + 2 * i * j1;
                u[1, 0] = 2 * b1 * j1 + 2 * i * k1;
                u[1, 1] = 1 - 2 * b1 * b1 - 2 * k1 * k1;
                u[1, 2] = 2 * j1 * k1 - 2 * i * b1;
                u[2, 0] = 2 * b1 * k1 - 2 * i * j1;
                u[2, 1] = 2 * j1 * k1 + 2 * i * b1;
                u[2, 2] = 1 - 2 * b1 * b1 - 2 * j1 * j1;
                return u;



            }
        }



    }



}
