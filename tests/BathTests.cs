/*
 * Plays the bath scene with touch, drag, release and animation-event commands, and checks the
 * collar choice, the soap foam, the shower, the dustbin checklist and the scissor trims. The
 * constructor opens a fresh bath scene for each test. Most tests first send the dustbin's two
 * events through CloseCheckList, because while the checklist is on, touches change nothing
 * (NothingWhileTheCheckListIsOn asserts this). Soap is a whole scrub stroke that the shower test
 * replays as its precondition.
 */
using UnityEngine;
using Xunit;

public class BathTests : Play
{
    /// <summary>
    /// Starts on the soap's rest point (-2,-4) and drags over four spots before releasing;
    /// TheSoapFoamsEachSpotAndGoesHome shows foam3 already on after the second move, and isSoapDone
    /// set once released.
    /// </summary>
    static readonly string[] Soap = { "touch -2 -4", "move -1 2", "move 1 2", "move 1 1", "move -1 1", "release" };

    public BathTests() { Open("bath"); }

    /// <summary>
    /// The first event leaves isCheckListOn true; only the second clears it (see
    /// TheDustbinClosesTheCheckList), so both are needed before touches act.
    /// </summary>
    static void CloseCheckList() { Do("event dustbin DestroyChild", "event dustbin DestroylastChild"); }

    [Fact]
    public void CollarsGoToTheCatThenTheDog()
    {
        CloseCheckList();
        // The tap at (2.3,4.5) opens the collar choice for the cat first; the same tap again opens
        // it for the dog, and only then is task 3 marked done.
        Do("touch 2.3 4.5", "release");
        Assert.True(On("collarChoice") && On("catPreview"));
        Do("touch -0.5 -1", "release");
        Assert.Equal("red", SpriteOf("catCollar"));
        Assert.True(Obj("catCollar").GetComponent<SpriteRenderer>().enabled);
        Assert.False(On("collarChoice") || Obj("dogCollar").GetComponent<SpriteRenderer>().enabled);
        Assert.False(CheckListController.isTaskComplete[3]);
        Do("touch 2.3 4.5", "release");
        Assert.True(On("dogPreview") && CheckListController.isTaskComplete[3]);
        Do("touch 0.5 -1", "release");
        Assert.Equal("blue", SpriteOf("dogCollar"));
        Assert.Equal("red", SpriteOf("catCollar"));
        Assert.False(collarSelection.isCat);
    }

    [Fact]
    public void NothingWhileTheCheckListIsOn()
    {
        Do("touch 2.3 4.5", "release");
        // CloseCheckList is skipped on purpose, so the whole stroke must leave the soap at its
        // start y of -4 and the foam off.
        Do(Soap);
        Assert.False(On("collarChoice") || AnimatorOf("foam1").enabled);
        Assert.Equal(-4, At("soap").y);
        Assert.False(CheckListController.isSoapDone);
    }

    [Fact]
    public void TheSoapFoamsEachSpotAndGoesHome()
    {
        CloseCheckList();
        Do("touch -2 -4", "move -1 2", "move 1 2");
        Assert.True(AnimatorOf("foam3").enabled && Playing("soap"));
        Assert.False(AnimatorOf("foam6").enabled || CheckListController.isSoapDone);
        Do("move 1 1", "move -1 1", "release");
        Assert.True(CheckListController.isSoapDone && CheckListController.isTaskComplete[2]);
        Assert.Equal(new Vector2(-2, -4), (Vector2)At("soap"));
        Assert.False(Playing("soap"));
    }

    [Fact]
    public void TheShowerRunsOnlyAfterTheSoapAndWhileHeld()
    {
        CloseCheckList();
        // Before the soap is done, holding the shower shows no water.
        Do("touch 2 -4");
        Assert.False(On("showerWater"));
        Do("release");
        Do(Soap);
        Do("touch 2 -4");
        Assert.True(On("showerWater"));
        Do("release");
        Assert.False(On("showerWater"));
        // The mud animator is paused rather than disabled on release: speed goes from 1 while held
        // to 0.
        Do("touch 2 -3");
        Assert.True(AnimatorOf("mud").enabled && On("mudShowerWater"));
        Assert.Equal(1, AnimatorOf("mud").speed);
        Do("release");
        Assert.Equal(0, AnimatorOf("mud").speed);
        Assert.False(On("mudShowerWater"));
    }

    [Fact]
    public void TheDustbinClosesTheCheckList()
    {
        Assert.True(AnimatorOf("dustbin").GetBool("movIn"));
        Do("touch -2.3 4.5", "release");
        Assert.True(AnimatorOf("checkList").GetBool("on"));
        // Only the last child's event closes the checklist; after the first, isCheckListOn is
        // still true.
        Do("event dustbin DestroyChild");
        Assert.False(On("garbage1"));
        Assert.True(CheckListController.isCheckListOn);
        Do("event dustbin DestroylastChild");
        Assert.False(On("garbage2"));
        Assert.False(CheckListController.isCheckListOn);
    }

    [Fact]
    public void TheScissorTrimsTheCatAndTheDog()
    {
        // Sends hair1 to hair9, the scissor's nine trim events; every fur piece checked afterwards
        // must be off.
        for (int i = 1; i <= 9; i++) Do("event scissorAnim hair" + i);
        Assert.False(On("catFurLeftEar") || On("catFurTail") || On("dogFurHead") || On("dogFurTail"));
        Do("event scissorAnim CatCutting");
        Assert.True(scissorAnim.Iscat);
        Assert.False(On("catCut") || On("scissorCut"));
        Assert.True(Obj("scissor").GetComponent<Collider2D>().enabled);
        Do("event scissorAnim DogCutting");
        Assert.False(On("dogCut"));
        // The collider stays on after the cat's cut and goes off after the dog's; Reload keeps the
        // game's statics but rebuilds the scene, so it is on again.
        Assert.False(Obj("scissor").GetComponent<Collider2D>().enabled);
        Reload("bath");
        Assert.True(Obj("scissor").GetComponent<Collider2D>().enabled);
    }
}
