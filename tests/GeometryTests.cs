/*
 * Checks GeneralVector conversions between Cartesian, spherical, cylindrical and parabolic
 * cylindrical coordinates, and vector arithmetic within those systems. It also checks how
 * FrameReference resolves vertex paths through parent and child frames, and Quaternion rotation
 * and algebra. Coordinates in other systems come from ClonePoint, which leaves the source vector
 * as it was. Most comparisons are made to 12 decimal places.
 */
using System;
using Geometry;
using Geometry.CoordinateSystem;
using Xunit;

public class GeometryTests
{
    [Fact]
    public void VectorsConvertBetweenSystems()
    {
        GeneralVector v = GeneralVector.Cartesian(0, 1, 0);
        // The point (0, 1, 0) becomes r = 1, X2 = π/2 and X3 = π/2. The sums in the test below
        // show that X2 is the angle from z and X3 the angle in the xy plane.
        GeneralVector spherical = v.ClonePoint(CoordinateSystems.SphericalCoordinates);
        Assert.Equal(1, spherical.X1, 12);
        Assert.Equal(Math.PI / 2, spherical.X2, 12);
        Assert.Equal(Math.PI / 2, spherical.X3, 12);
        // The source vector keeps its Cartesian coordinates after ClonePoint.
        Assert.Equal(0, v.X1);
        GeneralVector back = spherical.ClonePoint(CoordinateSystems.CartesianCoordinates);
        Assert.Equal(0, back.X1, 12);
        Assert.Equal(1, back.X2, 12);
        GeneralVector cylindrical = GeneralVector.Cartesian(3, 4, 2).ClonePoint(CoordinateSystems.CylindricalCoordinates);
        // For (3, 4, 2), X1 is the radius √(3² + 4²) = 5 and X3 is the height z = 2.
        Assert.Equal(5, cylindrical.X1, 12);
        Assert.Equal(2, cylindrical.X3, 12);
    }

    [Fact]
    public void VectorProductsAndSums()
    {
        GeneralVector x = GeneralVector.Cartesian(1, 0, 0), y = GeneralVector.Cartesian(0, 1, 0);
        // Ordered Cartesian vectors use the right-hand rule, so x × y = z.
        Assert.Equal(GeneralVector.Cartesian(0, 0, 1), x.CrossProduct(y));
        // The dot product is 1·4 + 2·5 + 3·6 = 32.
        Assert.Equal(32, GeneralVector.Cartesian(1, 2, 3).DotProduct(GeneralVector.Cartesian(4, 5, 6)));
        Assert.Equal(5, GeneralVector.Cartesian(3, 4, 0).Length);
        // Normalizing the zero vector gives the zero vector back.
        Assert.Equal(GeneralVector.Cartesian(0, 0, 0), GeneralVector.Cartesian(0, 0, 0).Normalize());
        GeneralVector sum = x + GeneralVector.Spherical(1, Math.PI / 2, Math.PI / 2);
        // A mixed sum takes the left operand's coordinate system; the spherical y is added as (0,
        // 1, 0).
        Assert.Same(CoordinateSystems.CartesianCoordinates, sum.CoordinateSystem);
        Assert.Equal(1, sum.X2, 12);
        // Index 0 is out of range for the vector indexer.
        Assert.Throws<IndexOutOfRangeException>(() => x[0]);
    }

    [Fact]
    public void CurvilinearVectorsScaleAddAndSubtractAsVectors()
    {
        // Scaling a spherical vector multiplies only the radius (2 × 3 = 6) and leaves both angles
        // as they are.
        AssertCoordinates(GeneralVector.Spherical(2, Math.PI / 3, Math.PI / 4).Scale(3), 6, Math.PI / 3, Math.PI / 4);
        // For a cylindrical vector, both the radius and z are scaled (1 → 3 and 2 → 6), and
        // division undoes this.
        AssertCoordinates(GeneralVector.Cylindrical(1, Math.PI / 2, 2) * 3, 3, Math.PI / 2, 6);
        AssertCoordinates(GeneralVector.Cylindrical(3, Math.PI / 2, 6) / 3, 1, Math.PI / 2, 2);
        GeneralVector x = GeneralVector.Spherical(1, Math.PI / 2, 0), y = GeneralVector.Spherical(1, Math.PI / 2, Math.PI / 2);
        // (1, 0, 0) + (0, 1, 0) = (1, 1, 0), which is r = √2 at azimuth π/4. The difference (−1,
        // 1, 0) lies at 3π/4, and the result stays spherical.
        AssertCoordinates(x + y, Math.Sqrt(2), Math.PI / 2, Math.PI / 4);
        AssertCoordinates(y - x, Math.Sqrt(2), Math.PI / 2, 3 * Math.PI / 4);
        Assert.Same(CoordinateSystems.SphericalCoordinates, (y - x).CoordinateSystem);
    }

    private static void AssertCoordinates(GeneralVector v, double x1, double x2, double x3)
    {
        Assert.Equal(x1, v.X1, 12);
        Assert.Equal(x2, v.X2, 12);
        Assert.Equal(x3, v.X3, 12);
    }

    [Fact]
    public void ParabolicCylindricalCoordinatesRoundTrip()
    {
        ParabolicCylindricalSystem system = new ParabolicCylindricalSystem();
        GeneralVector p = GeneralVector.Cartesian(4, 3, 7).ClonePoint(system);
        // (4, 3, 7) becomes σ = 3, τ = 1 and z = 7. This matches x = (σ² − τ²)/2 = (9 − 1)/2 = 4
        // and y = στ = 3.
        Assert.Equal(3, p.X1, 12);
        Assert.Equal(1, p.X2, 12);
        Assert.Equal(7, p.X3, 12);
        // Covers negative x and y, and a point on the negative x axis where y is 0.
        foreach (GeneralVector c in new[] { GeneralVector.Cartesian(-2, -5, 1), GeneralVector.Cartesian(-3, 0, 0) })
        {
            GeneralVector back = c.ClonePoint(system).ClonePoint(CoordinateSystems.CartesianCoordinates);
            Assert.Equal(c.X1, back.X1, 12);
            Assert.Equal(c.X2, back.X2, 12);
        }
    }

    [Fact]
    public void FrameReferencePathsReadVertices()
    {
        FrameReference world = new FrameReference("world");
        FrameReference child = new FrameReference("c");
        world.CartesianChildReference(child, 0, 2, 0);
        world.CartesianVertex("v", 1, 0, 0);
        child.CartesianVertex("w", 0, 0, 3);
        // A path adds up the child offsets: child c sits at (0, 2, 0), and its w at (0, 0, 3)
        // gives (0, 2, 3).
        Assert.Equal(GeneralVector.Cartesian(0, 2, 3), world["c/w"]);
        Assert.Equal(world["v"], world["c/../v"]);
        Assert.Equal(world["c/w"], world["./c/./w"]);
        Assert.Equal(world["v"], child["../v"]);
        // An unknown child name throws KeyNotFoundException, and ".." from the root frame throws
        // NullReferenceException.
        Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => world["d/w"]);
        Assert.Throws<NullReferenceException>(() => world["../v"]);
    }

    [Fact]
    public void FrameReferenceMovesAChildToItsNewParent()
    {
        FrameReference a = new FrameReference("a"), b = new FrameReference("b"), c = new FrameReference("c");
        a.CartesianChildReference(c, 1, 0, 0);
        b.CartesianChildReference(c, 0, 1, 0);
        c.CartesianVertex("v", 0, 0, 0);
        // Adding c under b takes it away from a, so only b still resolves "c/v".
        Assert.Equal(GeneralVector.Cartesian(0, 1, 0), b["c/v"]);
        Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => a["c/v"]);
        // A parent refuses a second child with a name it already has.
        Assert.Throws<ArgumentException>(() => b.CartesianChildReference(new FrameReference("c"), 0, 0, 0));
    }

    [Fact]
    public void QuaternionsRotateAndMultiply()
    {
        // The axis (0, 0, 2) is not unit length, yet a quarter turn about z still gives the plain
        // rotation matrix.
        Matrix m = Quaternion.ToQuaternion(GeneralVector.Cartesian(0, 0, 2), Math.PI / 2).RotationMatrix;
        double[,] expected = { { 0, -1, 0 }, { 1, 0, 0 }, { 0, 0, 1 } };
        for (int r = 0; r < 3; r++)
            for (int c = 0; c < 3; c++)
                Assert.Equal(expected[r, c], m[r, c], 12);
        // The arguments fill the components in order, so new Quaternion(0, 1) is i and new
        // Quaternion(0, 0, 0, 1) is k.
        Quaternion i = new Quaternion(0, 1), j = new Quaternion(0, 0, 1), k = new Quaternion(0, 0, 0, 1);
        Assert.Equal(k, i * j);
        // Products are not commutative: j·i = −k.
        Assert.Equal(k * -1, j * i);
        Quaternion q = new Quaternion(1, 2, 3, 4);
        // Pow with exponent 3 is compared exactly against the repeated product, and exponent 0
        // gives the identity 1.
        Assert.Equal(q * q * q, Quaternion.Pow(q, 3));
        Quaternion quotient = (q * j) / j;
        Assert.Equal(q.k, quotient.k, 12);
        Assert.Equal(new Quaternion(1), Quaternion.Pow(q, 0));
    }
}
