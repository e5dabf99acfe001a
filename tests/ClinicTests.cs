/*
 * Plays the clinic scene: each tool is dragged from the bottom row to its targets, the gems mini
 * game is tapped through, and AppController's counters are checked, with dogScene counting
 * finished steps. Tweezers, Cotton and Ice are whole strokes; their "frames 50" pauses hold the
 * tool on a spot while it works over time. Round chains all eight steps and expects the last one
 * to ask for level 2 and reset dogScene. The two ad tests differ only in how long Round waits
 * before the gems.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ClinicTests : Play
{
    /// <summary>
    /// From the rest point (-2,-4) over the dust at (-1.5,4), across to (1.5,4), then down to the
    /// tray at (0,-2.5); the trailing frame matches TweezersPickTheDustAndDropItOnTheTray, which
    /// sees the tweezers gone after release and one frame.
    /// </summary>
    static readonly string[] Tweezers = { "touch -2 -4", "move -1.5 4", "move 1.5 4", "move 0 -2.5", "release", "frames 1" };
    /// <summary>
    /// Three stitches along y 2.5, held 50 frames each; at the stub's 0.05 s a frame that is 2.5 s
    /// per stitch.
    /// </summary>
    static readonly string[] Cotton = { "touch 0 -4", "move -1 2.5", "frames 50", "move 0 2.5", "frames 50", "move 1 2.5", "frames 50", "release", "frames 1" };
    /// <summary>
    /// Four swellings along y 1 from x -1.5 to 1.5, each held 50 frames (2.5 s).
    /// </summary>
    static readonly string[] Ice = { "touch 2 -4", "move -1.5 1", "frames 50", "move -0.5 1", "frames 50", "move 0.5 1", "frames 50", "move 1.5 1", "frames 50", "release", "frames 1" };

    public ClinicTests() { Open("clinic"); }

    /// <summary>Taps each gem twice as it shows, then waits for it to go.</summary>
    static void TapGems(int taps)
    {
        // The 2000-frame cap (100 s at 0.05 s) bounds the wait; if gems stop showing, taps stays
        // above zero and the assert below fails.
        for (int frame = 0; taps > 0 && frame < 2000; frame++)
        {
            // Takes the first active gem whose GemsKill.test is false, so objects with that flag
            // set are never tapped.
            GameObject gem = Engine.Objects.FirstOrDefault(g => g.name.StartsWith("gem") && g.GetComponent<GemsKill>() != null && !g.GetComponent<GemsKill>().test && g.activeInHierarchy);
            if (gem == null)
            {
                Do("frames 1");
                continue;
            }
            // Invariant formatting keeps a dot as the decimal separator whatever the culture, e.g.
            // "touch 1.5 -2" and not "touch 1,5 -2".
            string touch = FormattableString.Invariant($"touch {gem.transform.position.x} {gem.transform.position.y}");
            Do(touch);
            // One tap turns the gem's sprite to a broken one; the second tap and 20 frames must
            // hide it and restore the sprite named as the gem.
            Assert.StartsWith("broken gem", gem.GetComponent<SpriteRenderer>().sprite.name);
            Do("release", touch, "release", "frames 20");
            Assert.False(gem.activeInHierarchy);
            Assert.Equal(gem.name, gem.GetComponent<SpriteRenderer>().sprite.name);
            taps--;
        }
        Assert.Equal(0, taps);
    }

    [Fact]
    public void TweezersPickTheDustAndDropItOnTheTray()
    {
        Do("touch -2 -4", "move -1.5 4");
        Assert.False(On("dust1"));
        Assert.Equal(1, AppController.dust);
        Assert.True(On("tweezersDust") && Playing("dustSound"));
        Assert.True(On("tray") && AnimatorOf("tray").GetBool("tray"));
        Do("move 1.5 4", "move 0 -2.5");
        Assert.True(On("trayDust"));
        Assert.False(On("tweezersDust"));
        Do("release", "frames 1");
        Assert.False(On("tweezers"));
        Assert.False(AnimatorOf("tray").GetBool("tray"));
        Assert.Equal(1, AppController.dogScene);
        Assert.Equal(0, AppController.dust);
    }

    [Fact]
    public void ToolsLetGoUnfinishedSlideHomeWithNoStep()
    {
        // The tweezers are let go after picking dust but before the tray, and the syringe is
        // dropped at (0,0); 25 frames give both time to slide back to their start y values, -4 and
        // -2.5.
        Do("touch -2 -4", "move -1.5 4", "release", "frames 25", "touch -2 -2.5", "move 0 0");
        Assert.True(On("hand"));
        Do("release", "frames 25");
        Assert.True(On("tweezers") && On("syringe"));
        Assert.Equal(-4, At("tweezers").y, 2);
        Assert.Equal(-2.5f, At("syringe").y, 2);
        Assert.Equal(0, AppController.dogScene);
    }

    [Fact]
    public void CottonCleansTheStitches()
    {
        // After 20 frames (1 s) on the first stitch its alpha is part way; Skip(2) then continues
        // the same held stroke from its first "frames 50", so the first stitch gets 70 frames in
        // all.
        Do("touch 0 -4", "move -1 2.5", "frames 20");
        Assert.True(On("stitch1"));
        Assert.InRange(Obj("stitch1").GetComponent<SpriteRenderer>().color.a, 0.01f, 0.99f);
        Do(Cotton.Skip(2).ToArray());
        Assert.True(On("cleanStitch1") && On("cleanStitch2") && On("cleanStitch3"));
        Assert.False(On("stitch3") || On("cotton"));
        Assert.Equal(1, AppController.dogScene);
    }

    [Fact]
    public void IceBringsTheSwellingsDown()
    {
        Do(Ice);
        Assert.False(On("swelling1") || On("swelling4") || On("ice"));
        Assert.Equal(0, AppController.swel);
        Assert.Equal(1, AppController.dogScene);
    }

    [Fact]
    public void BandagesShowOnceTheFirstToolsAreDoneAndGoOnTheirTargets()
    {
        Do(Tweezers);
        Do(Cotton);
        Assert.False(On("bandage1"));
        Do(Ice);
        // One more frame after the ice stroke before the bandages are expected to show.
        Do("frames 1");
        Assert.True(On("bandage1") && On("bandage2") && On("bandage3"));
        // Bandage sprites are named by a number from 1 to 9, and each target shows the same sprite
        // as its bandage.
        Assert.InRange(int.Parse(SpriteOf("bandage1")), 1, 9);
        Assert.Equal(SpriteOf("bandage1"), SpriteOf("bandageTarget1"));
        Assert.False(Obj("bandageTarget1").GetComponent<SpriteRenderer>().enabled);
        Do("touch -2 -4", "move -1.5 -0.5");
        Assert.True(Obj("bandageTarget1").GetComponent<SpriteRenderer>().enabled);
        Assert.True(Playing("bandageTarget1"));
        Assert.False(On("bandage1"));
        // Three tools done plus the first bandage on its target gives 4.
        Assert.Equal(4, AppController.dogScene);
    }

    [Fact]
    public void TheSyringeGivesTheShot()
    {
        Do("touch -2 -2.5", "move 1.5 -1.8");
        Assert.True(AnimatorOf("pimple").GetBool("remove"));
        Assert.False(On("syringe") || On("hand"));
        Assert.Equal(1, AppController.dogScene);
    }

    [Fact]
    public void EightGemsFinishTheMiniGame()
    {
        Do("touch 2.3 -2.5", "release");
        Assert.True(On("gemsPanel"));
        TapGems(8);
        Assert.False(On("gemsPanel"));
        Assert.Equal(1, AppController.dogScene);
        Assert.Equal(0, GemsKill.count);
    }

    [Fact]
    public void TheCrossClosesTheGemsWithNoStep()
    {
        Do("touch 2.3 -2.5", "release");
        TapGems(1);
        Do("touch 2.3 4.5", "release");
        Assert.False(On("gemsPanel"));
        Assert.Equal(0, GemsKill.count);
        Assert.Equal(0, AppController.dogScene);
    }

    /// <summary>Eight steps: the first three tools, three bandages, the syringe and the gems.</summary>
    void Round(int framesBeforeTheLastStep)
    {
        Do(Tweezers);
        Do(Cotton);
        Do(Ice);
        // Drags the three bandages from the bottom row (x -2, 0 and 2) up to y -0.5.
        Do("frames 1", "touch -2 -4", "move -1.5 -0.5", "release", "touch 0 -4", "move 0 -0.5", "release", "touch 2 -4", "move 1.5 -0.5", "release");
        // After the syringe, the chosen wait, then the gems button; seven steps are expected done
        // before the gems.
        Do("touch -2 -2.5", "move 1.5 -1.8", "release", "frames " + framesBeforeTheLastStep, "touch 2.3 -2.5", "release");
        Assert.Equal(7, AppController.dogScene);
        TapGems(8);
        Assert.Equal(2, Application.levelAsked);
        Assert.Equal(0, AppController.dogScene);
    }

    [Fact]
    public void EightStepsEndTheRoundWithAnAdAfterAMinute()
    {
        // 1200 frames at 0.05 s are 60 s, so the round runs past a minute; the test then expects
        // an interstitial request, the chartBoostMainMenu flag set and AdTimer under 60.
        Round(1200);
        Assert.Contains("interstitial asked", output.ToString());
        Assert.True(AppController.chartBoostMainMenu);
        Assert.True(AppController.AdTimer < 60);
    }

    [Fact]
    public void ARoundUnderAMinuteAsksForNoAd()
    {
        // With no added wait the round is expected to stay under a minute, so nothing about an
        // interstitial is printed.
        Round(0);
        Assert.DoesNotContain("interstitial", output.ToString());
        Assert.False(AppController.chartBoostMainMenu);
    }
}
