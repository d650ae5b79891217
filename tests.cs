/*
 * Runs the TYSyf draw action against the stub CAD classes and checks the polylines it leaves in
 * the shared Plines list, both for given sizes and for empty sizes that fall back on the Road
 * rows.
 */
#:project src
#:package xunit.v3@3.2.2
using DrawMethod_TYSy;
using MainFormWithIterface;
using Mrx.Plugin;
using Xunit;

public class DrawTests
{
    static Dictionary<string, double> Sizes() => new() { ["H1"] = 2, ["W1"] = 3, ["LYSW"] = 0.15, ["x"] = 10, ["y"] = 20, ["z"] = 5, ["北偏角"] = Math.PI / 2, ["右偏角"] = 90 };

    [Fact]
    public void SizesDrawTurnedMovedProfileWithXData()
    {
        var (flag, draw) = new DrawMethod_TYSyf().DrawMethod();
        var ids = new List<ulong>();
        draw(new() { ["name"] = "curb" }, Sizes(), ids);
        var (points, xdata) = CCreateObject.Plines[(int)Assert.Single(ids)];
        Assert.Equal(["TYSyf"], flag);
        // Z is rounded to nine places first, so a tiny floating-point error cannot fail the exact
        // comparison.
        Assert.Equal(new Point(10, 23, 2.82), points[0] with { Z = Math.Round(points[0].Z, 9) });
        Assert.Equal(22.92, points[2].Y);
        Assert.Equal(("curb", "3"), (xdata["name"], xdata["W1"]));
    }

    [Fact]
    public void EmptySizesDrawEachRowOfTheRoad()
    {
        // Road is static, so these two rows stay for any later test in the run.
        BuildRoadExtension.Road.AddRange([Sizes(), Sizes()]);
        BuildRoadExtension.Road[1]["LYH2"] = 0.3;
        var ids = new List<ulong>();
        new DrawMethod_TYSyf().DrawMethod().Item2(new(), new(), ids);
        Assert.Equal(2.7, CCreateObject.Plines[(int)ids[1]].Points[0].Z, 9);
    }
}
