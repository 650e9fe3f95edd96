/*
 * Checks the oud string model and the geometry it is built on. OudString turns a note into a
 * length along a string, measured from the string's own note in units of StringLengthFromOffset.
 * Line gives length, normals and a point along a segment by parameter, and HitRecord splits a
 * selection buffer into records.
 */
using System;
using Geometry;
using Instruments;
using Xunit;

public class InstrumentsTests
{
    /// <summary>
    /// A C string in octave 3, running 600 units along x from the origin.
    /// </summary>
    private static readonly OudString CString = new OudString("C", 3, GeneralVector.Cartesian(0, 0, 0), GeneralVector.Cartesian(600, 0, 0));

    [Fact]
    public void OudStringNoteLengthFollowsTheScale()
    {
        // The string's own note and the rest "_" both give length 0.
        Assert.Equal(0, CString.NoteLength("C"));
        Assert.Equal(0, CString.NoteLength("_"));
        Assert.Equal(OudString.StringLengthFromOffset(1.75), CString.NoteLength("E!"), 12);
        // One octave is 6 whole tones, so C4 on the C3 string is offset 6, D4 is 7 and D5 is 6 + 6
        // + 1 = 13.
        Assert.Equal(OudString.StringLengthFromOffset(6), CString.NoteLength("C", 4), 12);
        Assert.Equal(OudString.StringLengthFromOffset(7), CString.NoteLength("D", 4), 12);
        Assert.Equal(OudString.StringLengthFromOffset(13), CString.NoteLength("D", 5), 12);
        OudString gString = new OudString("G", 3, GeneralVector.Cartesian(0, 0, 0), GeneralVector.Cartesian(600, 0, 0));
        // Without an octave, the D is taken above the open G, 3.5 tones up (G–A 1, A–B 1, B–C 0.5,
        // C–D 1). D5 is 6 more, 9.5.
        Assert.Equal(OudString.StringLengthFromOffset(3.5), gString.NoteLength("D"), 12);
        Assert.Equal(OudString.StringLengthFromOffset(9.5), gString.NoteLength("D", 5), 12);
        Assert.Equal(OudString.StringLengthFromOffset(15), new OudString("C<", 3, GeneralVector.Zero, GeneralVector.Cartesian(600, 0, 0)).NoteLength("F#>", 4), 12);
    }

    [Fact]
    public void ActualStringOffsetIsThePointOnTheString()
    {
        OudString slanted = new OudString("C", 3, GeneralVector.Cartesian(100, 0, 0), GeneralVector.Cartesian(100, 600, 0));
        // On the string standing along y at x = 100, the offset is 100; on the string from the
        // origin it equals NoteLength.
        Assert.Equal(100, slanted.ActualStringOffset("F"), 12);
        Assert.Equal(CString.NoteLength("F"), CString.ActualStringOffset("F"), 12);
    }

    [Fact]
    public void LineNormalLengthAndCurve()
    {
        Line line = new Line(0, 0, 0, 2, 0, 0);
        Assert.Equal(2, line.Length);
        Assert.Equal(0, line.NormalXY.X1, 12);
        // The XY normal of (2, 0, 0) is the direction turned a quarter turn, (0, 2), with the same
        // length.
        Assert.Equal(2, line.NormalXY.X2, 12);
        Line normal = line.NormalizedNormalXYLine;
        // The unit normal line starts at the segment's midpoint (1, 0, 0) and reaches one unit
        // along y.
        Assert.Equal(GeneralVector.Cartesian(1, 0, 0), normal.FirstPoint);
        Assert.Equal(1, normal.LastPoint.X2, 12);
        // Curve(t) is the point a fraction t along the segment: 0.25 × 2 = 0.5.
        Assert.Equal(GeneralVector.Cartesian(0.5, 0, 0), line.Curve(0.25));
        Assert.Equal(GeneralVector.Cartesian(1.5, 0, 0), line.GetCurveEquation()(0.75));
        // A zero-length line has a NaN normal.
        Assert.True(double.IsNaN(new Line(1, 1, 1, 1, 1, 1).NormalXY.X1));
    }

    [Fact]
    public void HitRecordsAreReadFromTheSelectBuffer()
    {
        // Each record in the buffer is a name count, the minimum depth, the maximum depth, then
        // that many names. The buffer splits as {1, 10, 20, 7}, {0, 5, 6} and {2, 1, 2, 8, 9}.
        HitRecord[] records = HitRecord.ConstructHitRecords(3, new uint[] { 1, 10, 20, 7, 0, 5, 6, 2, 1, 2, 8, 9 });
        Assert.Equal(new uint[] { 7 }, records[0].Names);
        Assert.Equal(10u, records[0].MinimumDepth);
        Assert.Equal(20u, records[0].MaximumDepth);
        // A record with no names has null Names, not an empty array.
        Assert.Null(records[1].Names);
        Assert.Equal(5u, records[1].MinimumDepth);
        Assert.Equal(new uint[] { 8, 9 }, records[2].Names);
        Assert.Equal(2u, records[2].MaximumDepth);
    }
}
