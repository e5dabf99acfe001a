/*
 * Checks the paint scene's brush on three pictures: a tap reveals pixels of "appear", the selected
 * palette colour paints "colorIn", and a drag clears "erase". Pixels are read back from each
 * sprite's texture after the touch commands.
 */
using UnityEngine;
using Xunit;

public class PaintTests : Play
{
    public PaintTests() { Open("paint"); }

    static Texture2D Picture(string name) { return Obj(name).GetComponent<SpriteRenderer>().sprite.texture; }

    /// <summary>
    /// Sets a Moved touch directly and runs one frame, turning the world point into a screen point
    /// through Camera.main.
    /// </summary>
    static void MoveTo(float x, float y)
    {
        Input.SetTouch(TouchPhase.Moved, Camera.main.WorldToScreenPoint(new Vector3(x, y)));
        Engine.Frame();
    }

    [Fact]
    public void ATapBringsBackThePixelsUnderTheBrush()
    {
        Assert.Equal(0, Picture("appear").GetPixel(50, 50).a);
        Do("touch -0.5 2", "release");
        Color c = Picture("appear").GetPixel(50, 50);
        Assert.Equal(new[] { .8f, .5f, .2f, 1 }, new[] { c.r, c.g, c.b, c.a });
        Assert.Equal(0, Picture("appear").GetPixel(150, 150).a);
        // (42,42) is near the tapped pixel (50,50) yet stays clear, so the brush covers a bounded
        // area.
        Assert.Equal(0, Picture("appear").GetPixel(42, 42).a);
    }

    [Fact]
    public void AStrokeIsClippedAtTheSpritesEdge()
    {
        // Taps close to the left and upper-right edges: the border pixels (0,100) and (199,199)
        // are revealed, while (13,100), further in, stays clear.
        Do("touch -0.95 2.5", "release", "touch 0.95 3.45", "release");
        Assert.Equal(1, Picture("appear").GetPixel(0, 100).a);
        Assert.Equal(0, Picture("appear").GetPixel(13, 100).a);
        Assert.Equal(1, Picture("appear").GetPixel(199, 199).a);
    }

    [Fact]
    public void ThePaletteColourPaintsWhereChosen()
    {
        AppController.paintColorSelected = 1;
        Do("touch 0 -3.5", "release");
        Color c = Picture("colorIn").GetPixel(100, 50);
        Assert.Equal(new[] { 0f, 0, 1, 1 }, new[] { c.r, c.g, c.b, c.a });
    }

    [Fact]
    public void ADragClearsItsPathWithTheGapsFilled()
    {
        Do("touch -0.5 -0.5", "move 0.5 -0.5");
        Assert.Equal(0, Picture("erase").GetPixel(100, 100).a);
        Assert.Equal(1, Picture("erase").GetPixel(100, 150).a);
        Do("release", "touch -0.8 -1.2");
        // Each MoveTo jumps up to about 1.6 world units in one frame; pixels between the sampled
        // points, such as (180,100), must still be cleared, and (60,60) inside the loop must not.
        MoveTo(-0.8f, -1.2f);
        MoveTo(0.8f, -1.1f);
        MoveTo(0.8f, 0.2f);
        MoveTo(-0.6f, 0.3f);
        MoveTo(-0.7f, -1.2f);
        Assert.Equal(0, Picture("erase").GetPixel(100, 35).a);
        Assert.Equal(0, Picture("erase").GetPixel(180, 100).a);
        Assert.Equal(0, Picture("erase").GetPixel(35, 100).a);
        Assert.Equal(1, Picture("erase").GetPixel(60, 60).a);
    }
}
