/*
 * Plays the dress-up scene through button and click events: a tab shows its own panel and switches
 * its sprite to the on state, and clicking an item flies it from the last touch point to the
 * item's spot.
 */
using UnityEngine;
using Xunit;

public class DressTests : Play
{
    public DressTests() { Open("dressup"); }

    [Fact]
    public void AClickFliesTheItemFromTheTouchToItsSpot()
    {
        Do("event hatTab Button");
        Assert.Equal("hat tab on", Obj("hatTab").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.True(On("hatPanel"));
        Assert.False(On("shoePanel"));
        Assert.Equal("button (hat1)", Obj("hat1").GetComponent<UnityEngine.UI.Image>().sprite.name);
        // The touch at (-1,-3) comes first, so the particles start there; 30 frames (1.5 s) later
        // the hat has landed.
        Do("touch -1 -3", "release", "event hat1 click");
        Assert.True(On("hatFlying") && Playing("hat1"));
        Assert.Equal(new Vector2(-1, -3), (Vector2)At("particles"));
        Assert.True(At("hatFlying").y > -3 && At("hatFlying").y < 3);
        Do("frames 30");
        Assert.False(On("hatFlying"));
        Assert.True(On("hatSpot") && On("hatSparkle"));
        Assert.Equal("hat (hat1)", SpriteOf("hatSpot"));
    }

    [Fact]
    public void TheSameItemAgainTakesItOffAnotherSwapsIt()
    {
        // hat2 is clicked while hat1 is still flying, and the flying sprite stays hat1.
        Do("event hatTab Button", "event hat1 click", "event hat2 click");
        Assert.Equal("hat (hat1)", SpriteOf("hatFlying"));
        Do("frames 30", "event hat2 click", "frames 30");
        Assert.Equal("hat (hat2)", SpriteOf("hatSpot"));
        Do("event hat2 click");
        Assert.False(On("hatSpot") || On("hatFlying"));
        Do("event hat2 click", "frames 30");
        Assert.True(On("hatSpot"));
    }
}
