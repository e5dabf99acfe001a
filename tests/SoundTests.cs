/*
 * Covers the sound on/off toggle, one-shot sounds that play when shown and then hide, the sound
 * manager's clip playing, and the rate-us dialogue that Escape opens. There is no constructor, so
 * each test opens its own scene.
 */
using UnityEngine;
using Xunit;

public class SoundTests : Play
{
    [Fact]
    public void ATapFlipsTheSound()
    {
        Open("menu");
        Do("touch 2.3 4.5", "release");
        Assert.False(AppController.isSound);
        Assert.Equal("sound off", SpriteOf("soundIcon"));
        Do("touch 2.3 4.5", "release");
        Assert.True(AppController.isSound);
        Assert.Equal("sound on", SpriteOf("soundIcon"));
    }

    [Fact]
    public void AOneShotSoundPlaysTwoSecondsThenHides()
    {
        Open("menu");
        // 38 frames are 1.9 s at 0.05 s, so the jingle still plays; 3 more give 2.05 s, past two
        // seconds, and it is hidden.
        Do("frames 38");
        Assert.True(On("jingle") && Playing("jingle"));
        Do("frames 3");
        Assert.False(On("jingle"));
    }

    [Fact]
    public void AOneShotSoundPlaysAgainWhenShownAgain()
    {
        Open("clinic");
        // After 45 frames over the dust the one-shot sound has hidden; moving to the next dust
        // must show it and play it again.
        Do("touch -2 -4", "move -1.5 4", "frames 45");
        Assert.False(On("dustSound"));
        Do("move -0.5 4", "frames 20");
        Assert.True(On("dustSound") && Playing("dustSound"));
    }

    [Fact]
    public void TheSoundHandlerPlaysTheClipAskedFor()
    {
        Open("menu");
        Do("event SoundManager playClip 1");
        AudioSource music = Obj("SoundManager").GetComponent<AudioSource>();
        Assert.True(music.isPlaying && music.loop);
        Assert.Equal("button click", music.clip.name);
        // Called directly rather than through an event: a false second argument turns looping off,
        // while the event call above left loop on.
        soundHandLer.playClip(0, false);
        Assert.Equal("menu music", music.clip.name);
        Assert.False(music.loop);
        Do("event SoundManager stopSound");
        Assert.False(music.isPlaying);
        AppController.isMusic = false;
        // With isMusic false, playClip does not start playback.
        soundHandLer.playClip(1);
        Assert.False(music.isPlaying);
    }

    [Fact]
    public void EscapeOpensRateUsWhoseQuitStopsTheSoundAndQuits()
    {
        Open("menu");
        Do("event SoundManager playClip 0", "key escape");
        Assert.True(On("rateUs") && EscapeScript.isRatus);
        // The label holds a literal backslash-n, as show prints it.
        Assert.Contains("label: Do you like  \\nOur Game ?", Show());
        Do("touch 1 -1", "release");
        Assert.True(Application.quitAsked);
        Assert.False(Playing("SoundManager"));
        Do("key escape");
        Assert.False(On("rateUs") || EscapeScript.isRatus);
    }

    [Fact]
    public void QuitDoesNothingWhileADialogueOrAnAdShows()
    {
        Open("menu");
        Do("key escape");
        // Each flag alone, isDialogue and then isAdShowing, keeps the quit button from acting.
        AppController.isDialogue = true;
        Do("touch 1 -1", "release");
        Assert.DoesNotContain("label:", Show());
        AppController.isDialogue = false;
        AppController.isAdShowing = true;
        Do("touch 1 -1", "release");
        Assert.False(Application.quitAsked);
    }
}
