/*
 * Checks that bike_selection's arrow methods step through three bikes, keeping one bike and only
 * the arrows that lead on from it on screen.
 */
using System.Linq;
using Xunit;

public class BikeSelectionTests : Scene
{
    [Fact]
    public void ArrowsKeepOneBikeAndItsArrowsOnScreen()
    {
        var choice = Obj("selection").AddComponent<bike_selection>();
        // Each object goes into the bike_selection field of the same name, so these names must
        // match its public fields.
        var shown = new[] { "bike1", "bike2", "bike3", "right", "right1", "left", "left1", "left2" }.Select(name =>
        {
            var o = Obj(name);
            typeof(bike_selection).GetField(name).SetValue(choice, o);
            return o;
        }).ToArray();
        string Shown() => string.Join(" ", shown.Where(o => o.activeInHierarchy).Select(o => o.name));

        // The step runs Start, which leaves bike1 and the right arrow shown; Shown lists names in
        // the array's order.
        UnityEngine.Engine.Step(0.1f);
        Assert.Equal("bike1 right", Shown());
        choice.right11();
        Assert.Equal("bike2 right1 left2", Shown());
        choice.right12();
        Assert.Equal("bike3 left1", Shown());
        choice.left12();
        Assert.Equal("bike2 right1 left2", Shown());
        choice.left11();
        Assert.Equal("bike1 right", Shown());
    }
}
