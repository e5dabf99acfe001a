/*
 * Scripted touches and animation events drive the yard and lice scenes, then each test checks
 * sprites, animators and task state; the broom should start only once all four branches have
 * dropped.
 */
using UnityEngine;
using Xunit;

public class YardTests : Play
{
    /// <summary>
    /// Shared drag: press low-left, sweep right, release, then step one frame before asserting.
    /// </summary>
    static readonly string[] Brush = { "touch -2 -4", "move -1.5 0", "move 1.5 0", "release", "frames 1" };

    [Fact]
    public void BranchesAndBrushStartTheBroom()
    {
        Open("yard");
        for (int i = 1; i <= 4; i++) Do("event branch" + i + " BranchDrop");
        Assert.True(On("fallenBranch4") && AnimatorOf("broom").enabled);
        Do(Brush);
        Assert.False(On("leaves1") || On("leaves4"));
        Assert.Equal(0, branchesAnimDone.count);
        Assert.False(brushDrag.brush1);
        Do("event broom changeBroom", "event broom Sound", "event broom BroomDone");
        Assert.Equal("road clean", SpriteOf("road"));
        Assert.Equal("sweeper sweeping", SpriteOf("sweeper"));
        Assert.True(Playing("broom") && CheckListController.isTaskComplete[4]);
    }

    [Fact]
    public void TheBroomWaitsForEveryBranch()
    {
        Open("yard");
        // Only three of four branches drop, so brushing must leave the broom disabled.
        for (int i = 1; i <= 3; i++) Do("event branch" + i + " BranchDrop");
        Do(Brush);
        Assert.False(AnimatorOf("broom").enabled);
        Assert.True(brushDrag.brush4);
        // After reloading, brushing with no branch drops still leaves the broom off.
        Reload("yard");
        Do(Brush);
        Assert.False(AnimatorOf("broom").enabled);
    }

    [Fact]
    public void TheTrayTakesOnlyThePickedLice()
    {
        Open("lice");
        Do("touch -2 -4", "move -1.5 2", "move 0.5 2", "move 0 -2.5", "release", "event tray LiceFalse");
        Assert.False(On("louse1") || On("louse2") || On("louse3"));
        Assert.True(On("louse4"));
    }
}
