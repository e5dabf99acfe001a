/*
 * Paints or erases a sprite under the finger by editing a private copy of its texture. Awake
 * caches the brush and builds that copy through CreateDummySprite, fully transparent for APPEAR
 * and unchanged for DISAPPEAR, and puts it on the SpriteRenderer as a new sprite. It also records
 * the sprite's screen-space lower-left corner. Update tests the touch against this object's
 * collider and passes screen positions from Input.mousePosition to PaintIt. In CLICK mode that
 * happens once per touch, and in DRAG mode along the path while AppController.isReadyToPaint is
 * true. PaintIt stamps brushTexture centred on each point: APPEAR copies original or solid-colour
 * pixels into the copy, and DISAPPEAR sets the copy's alpha.
 */
using UnityEngine;

public class newColoring : MonoBehaviour
{
    /// <summary>
    /// APPEAR starts the copy transparent and reveals pixels under the brush; DISAPPEAR starts from
    /// the full sprite and clears alpha under the brush.
    /// </summary>
    public enum ACTION
    {
        APPEAR,
        DISAPPEAR
    }
    /// <summary>
    /// CLICK paints one stamp when a touch begins on the collider; DRAG paints on each Moved phase
    /// and fills the gap from the previous sample.
    /// </summary>
    public enum WORK_ON
    {
        CLICK,
        DRAG
    }

    /// <summary>
    /// Stamp shape, read with GetPixels and GetPixel, so it must be a readable texture. APPEAR in
    /// PaintIt uses every brush pixel with nonzero alpha, while the DISAPPEAR paths and EatIt use
    /// only pixels whose alpha is exactly 1.
    /// </summary>
    public Texture2D brushTexture;
    public GameObject activator;
    public WORK_ON workOn = WORK_ON.CLICK;
    public ACTION action = ACTION.DISAPPEAR;
    /// <summary>
    /// Spacing in screen pixels between stamps filled in along a drag; it must be at least 1,
    /// because the filling loops add it to their counter.
    /// </summary>
    public int stepSize = 1;



    private Sprite originalSprite;
    /// <summary>
    /// Source of revealed pixels for APPEAR; Awake replaces any inspector value with the texture of
    /// the renderer's sprite.
    /// </summary>
    public Texture2D originalSpriteTexture;
    /// <summary>
    /// Editable ARGB32 copy that the renderer actually shows; every stroke writes here and calls
    /// Apply to upload it.
    /// </summary>
    private Texture2D maskedSpriteTexture;
    private Color colorPixel;
    private Color maskPixel;
    /// <summary>
    /// Screen position of the sprite's lower-left corner, computed once in Awake; moving the object
    /// or camera later does not update it, so strokes would land offset.
    /// </summary>
    private Vector2 rectPositionMin;
    /// <summary>
    /// World point from Utility, used only for the collider test; PaintIt's parameter of the same
    /// name hides this field.
    /// </summary>
    private Vector2 touchPos;
    private Color spritecolor;
    private Color color = new Color(0, 0, 0, 0);
    /// <summary>
    /// Target alpha for the DISAPPEAR stamp loops: 1 when action is APPEAR, 0 when it is DISAPPEAR.
    /// </summary>
    private float newAlphaVelue;
    /// <summary>
    /// When set, APPEAR fills with colorValue[AppController.paintColorSelected] instead of the
    /// original pixels, so that index must lie within colorValue.
    /// </summary>
    public bool isColor;
    public Color[] colorValue;
    /// <summary>
    /// Screen point of the previous DRAG sample, the start of the next filled segment.
    /// </summary>
    private  Vector3 lastTouchMovePosition;

    /// <summary>
    /// True from the first painted Moved sample of a stroke until the touch ends; while false, the
    /// next sample starts a new stroke instead of joining to lastTouchMovePosition.
    /// </summary>
    private bool started;

    /// <summary>
    /// The brush pixels as a flat row-major array and as a [column, row] grid; the grid is read
    /// only in EatIt.
    /// </summary>
    private Color[] brushTextureColor1D;
    private Color[,] brushTextureColor;
    private Color maskColor;
    /// <summary>
    /// When true, maskColor replaces the sampled pixel in the per-pixel stamp loops.
    /// </summary>
    private bool isMaskColor;
    /// <summary>
    /// Set once the current touch has painted; it blocks further CLICK stamps until the touch ends
    /// or is canceled, or no touch is active.
    /// </summary>
    private bool detected;
    void Awake()
    {
        
        // Read before CreateDummySprite swaps the renderer's sprite, so it still holds the
        // artwork's texture.
        originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;
        brushTextureColor1D = brushTexture.GetPixels();
        brushTextureColor = new Color[brushTexture.width, brushTexture.height];
        // GetPixels lists rows from the bottom, width entries per row, and the grid is filled as
        // [column, row]. Example: for a brush 4 wide, column 1 of row 2 is flat index 2*4+1 = 9.
        for (int x = 0; x < brushTexture.height; x++)
        {
            for (int y = 0; y < brushTexture.width; y++)
            {
                brushTextureColor[y, x] = brushTextureColor1D[(x * brushTexture.width) + y]; 
            }
        }
        CreateDummySprite();
        Vector3 pos = Camera.main.WorldToScreenPoint(transform.position);
        // Half of getMWidth and getMHeight of the texture size is taken from the sprite centre's
        // screen point, giving the corner that PaintIt and EatIt subtract from every touch.
        rectPositionMin = new Vector2(pos.x - AppController.getMWidth(maskedSpriteTexture.width) / 2, pos.y - AppController.getMHeight(maskedSpriteTexture.height) / 2);
        switch (action)
        {
            case ACTION.APPEAR:
                newAlphaVelue = 1f;
                break;
            case ACTION.DISAPPEAR:
                newAlphaVelue = 0f;
                break;
        }
    }

    /// <summary>
    /// Replaces the renderer's sprite with one over a fresh copy of the whole texture. Copying the
    /// full texture and reusing originalSprite.rect keeps the sprite's region at the same pixel
    /// coordinates in the copy. The new sprite is centred and uses 100 pixels per unit, whatever
    /// the original used.
    /// </summary>
    public void CreateDummySprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        int spWidth = originalSpriteTexture.width;
        int spHeight = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(spWidth, spHeight,TextureFormat.ARGB32,false);
        Color[] colorArr = originalSprite.texture.GetPixels(0, 0, spWidth,spHeight);
        // Every pixel keeps its colour but gets alpha 0, so the sprite starts invisible and
        // strokes reveal it.
        if (action == ACTION.APPEAR)
            for (int i = 0; i < colorArr.Length; i++)
                colorArr[i].a = 0;
        maskedSpriteTexture.SetPixels(colorArr);
        maskedSpriteTexture.Apply();
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }

    void Update()
    {

        if (Utility.isTouched())
        {

            touchPos = Utility.getPositionVector2();
            // OverlapPointAll lets the touch count even when other colliders overlap this one at
            // the same point.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && workOn == WORK_ON.CLICK && !detected)
            {
                Collider2D[] allIntersections = Physics2D.OverlapPointAll(touchPos);
                for (int i = 0; i < allIntersections.Length; i++)
                {
                    if (allIntersections[i] == GetComponent<Collider2D>())
                    {
                        Debug.Log("I found you" + transform.name);
                        // The stamp uses the screen-space mouse position, while the hit test used
                        // touchPos in world space.
                        PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        detected = true;
                        break;
                    }
                }
            }
            else if (Utility.getTouched_Phase2D(0) == TouchPhase.Moved && workOn == WORK_ON.DRAG)
            {
                Collider2D[] allIntersections = Physics2D.OverlapPointAll(touchPos);
                for (int i = 0; i < allIntersections.Length; i++)
                {
                    if (allIntersections[i] == GetComponent<Collider2D>())
                    {
                            // Without isReadyToPaint the touch is ignored and neither started nor
                            // detected changes.
                            if (AppController.isReadyToPaint)
                            {
                                if (started)
                                {
                                    // Slope and intercept of the segment from the last point. When
                                    // deltaX is 0 these are not finite, which is why the vertical case
                                    // is tested first and does not use them.
                                    float deltaY = Input.mousePosition.y - lastTouchMovePosition.y;
                                float deltaX = Input.mousePosition.x - lastTouchMovePosition.x;
                                float slope = deltaY / deltaX;
                                float intercept = Input.mousePosition.y - (slope) * Input.mousePosition.x;
                                // Vertical move: stamp every stepSize pixels in y from the lower
                                // end to the upper one. If the point did not move at all, the loop
                                // is empty and only the single stamp runs.
                                if (deltaX == 0)
                                {
                                    float valX = lastTouchMovePosition.x;
                                    float valY = lastTouchMovePosition.y;
                                    float valXSec = Input.mousePosition.x;
                                    float valYSec = Input.mousePosition.y;
                                    if (valY > valYSec)
                                    {
                                        valXSec = lastTouchMovePosition.x;
                                        valYSec = lastTouchMovePosition.y;
                                        valX = Input.mousePosition.x;
                                        valY = Input.mousePosition.y;
                                    }
                                    PaintIt(new Vector2(valX, valY));
                                    for (int step = (int)valY + stepSize; step <= (int)valYSec; step += stepSize)
                                    {
                                        PaintIt(new Vector2(valX, step));
                                    }
                                }
                                else if (slope > -1 && slope < 1)
                                {

                                    // Shallow segment with |slope| < 1: step along x so stamps are
                                    // at most stepSize apart in x and closer in y. Example: from
                                    // (100,200) to (110,205) with stepSize 1, the slope is 0.5 and
                                    // the intercept 150, giving stamps at x 101 to 110 with y from
                                    // 200.5 to 205.
                                    float valX = lastTouchMovePosition.x;
                                    float valY = lastTouchMovePosition.y;
                                    float valXSec = Input.mousePosition.x;
                                    float valYSec = Input.mousePosition.y;
                                    // The swap makes the loop run from the left end; y comes from
                                    // the line equation, so which end came first does not matter.
                                    if (valX > valXSec)
                                    {
                                        valXSec = lastTouchMovePosition.x;
                                        valYSec = lastTouchMovePosition.y;
                                        valX = Input.mousePosition.x;
                                        valY = Input.mousePosition.y;
                                    }
                                    PaintIt(new Vector2(valX, valY));
                                    float indexY = valY;
                                    for (int step = (int)valX + stepSize; step <= (int)valXSec; step += stepSize)
                                    {
                                        indexY = slope * step + intercept;
                                        PaintIt(new Vector2(step, indexY));
                                    }
                                }
                                else
                                {

                                    // Steep segment: step along y from the lower end and move x by
                                    // stepSize/slope per step. Example: (100,100) to (103,112)
                                    // with stepSize 1 has slope 4, giving 12 stamps with x rising
                                    // by 0.25 up to 103.
                                    float valX = lastTouchMovePosition.x;
                                    float valY = lastTouchMovePosition.y;
                                    float valXSec = Input.mousePosition.x;
                                    float valYSec = Input.mousePosition.y;
                                    if (valY > valYSec)
                                    {
                                        valXSec = lastTouchMovePosition.x;
                                        valYSec = lastTouchMovePosition.y;
                                        valX = Input.mousePosition.x;
                                        valY = Input.mousePosition.y;
                                    }
                                    PaintIt(new Vector2(valX, valY));
                                    float indexX = valX;
                                    for (int step = (int)valY + stepSize; step <= (int)valYSec; step += stepSize)
                                    {
                                        indexX += (1f / slope) * stepSize;
                                        PaintIt(new Vector2(indexX, step));
                                    }
                                }
                                // The current point becomes the start of the next segment, so
                                // consecutive Moved phases join into one line.
                                lastTouchMovePosition = Input.mousePosition;
                                    maskedSpriteTexture.Apply();
                                }
                                else
                                {

                                    // First sample of a stroke: there is no previous point to
                                    // join, so only one stamp is made.
                                    started = true;
                                    lastTouchMovePosition = Input.mousePosition;
                                    PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                                }
                                // Setting detected here too makes the Ended or Canceled phase
                                // reset started.
                                detected = true;
                            break;
                            }
                            
                        
                    }
                }
            }
            else if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
            {
                // Only a touch that painted resets the stroke state; the bare else below clears
                // detected but leaves started as it is.
                if (detected)
                {
                    started = false;
                    detected = false;
                }
            }
        }
        else
            detected = false;
    }

    
    /// <summary>
    /// Stamps brushTexture centred on one screen point. The point is made relative to
    /// rectPositionMin and passed through AppController.getRWidth on both axes to give texture
    /// pixel coordinates. Each call ends with Apply, so every stamp uploads the texture.
    /// </summary>
    void PaintIt(Vector2 touchPos)
    {
       
       
               switch (action)
                {
                    case ACTION.APPEAR:
                        Vector2 touchPos_a = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                        // Brush rectangle in texture pixels, with its lower-left corner half a
                        // brush below and left of the touch.
                        Vector2 stroke_min_a = new Vector2(AppController.getRWidth(touchPos_a.x) - (brushTexture.width / 2), AppController.getRWidth(touchPos_a.y) - (brushTexture.height / 2));
                        Vector2 stroke_max_a = new Vector2(AppController.getRWidth(touchPos_a.x) + (brushTexture.width / 2), AppController.getRWidth(touchPos_a.y) + (brushTexture.height / 2));
                       
                        int x_a = Mathf.RoundToInt(stroke_min_a.x);
                        int y_a = Mathf.RoundToInt(stroke_min_a.y);
                        int x2_a = x_a + brushTexture.width;
                        int y2_a = y_a + brushTexture.height;
                        // These clamps clip the rectangle to the texture: the start is at least 0
                        // and the end at most the texture size, and the import values say where
                        // the clipped part lies inside the brush. Example: texture 512 wide, brush
                        // 64, touch at x 20 gives x_a -12 and x2_a 52, so start 0, end 52, importX
                        // 12, width 52.
                        int origStartX_a = Mathf.Clamp(x_a, 0, x_a);
                        int origStartY_a = Mathf.Clamp(y_a, 0, y_a);
                        int origEndX_a = Mathf.Clamp(x2_a, x2_a, originalSpriteTexture.width);
                        int origEndY_a = Mathf.Clamp(y2_a, y2_a, originalSpriteTexture.height);
                        int importX_a = origStartX_a - x_a;
                        int importY_a = origStartY_a - y_a;
                        int importWidth_a = origEndX_a - origStartX_a;
                        int importHeight_a = origEndY_a - origStartY_a;
                        Color[] colorMap_a = new Color[importWidth_a * importHeight_a];
                        // Reveal source: the original artwork for the clipped area, or one solid
                        // colour when isColor is set.
                        if (!isColor)
                           colorMap_a = originalSpriteTexture.GetPixels(origStartX_a, origStartY_a, importWidth_a, importHeight_a);
                        else
                        {
                            for (int i = 0; i < colorMap_a.Length; i++)
                                colorMap_a[i] = colorValue[AppController.paintColorSelected];
                        }
                    Color[] maskMap_a = maskedSpriteTexture.GetPixels(origStartX_a, origStartY_a, importWidth_a, importHeight_a);
                    Color[] brushMap_a = brushTexture.GetPixels(importX_a, importY_a, importWidth_a, importHeight_a);
                    // Brush pixels with alpha exactly 0 keep the copy's current pixel, and any
                    // other alpha writes the source pixel in full, with no blending. The three
                    // arrays share row-major order over the same clipped rectangle, so index i is
                    // the same pixel in each.
                    for (int i = 0; i < colorMap_a.Length; i++)
                    {
                        if (brushMap_a[i].a == 0)
                            colorMap_a[i] = maskMap_a[i];
                    }
                    maskedSpriteTexture.SetPixels(origStartX_a, origStartY_a, importWidth_a, importHeight_a, colorMap_a);
                    maskedSpriteTexture.Apply();
                        break;

                    case ACTION.DISAPPEAR:
                        Vector2 touchPos_d = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                    // Visits every brush pixel, but only those with alpha exactly 1 change the
                    // copy.
                    for (int i = 0; i < brushTexture.width; i++)
                    {
                        for (int j = 0; j < brushTexture.height; j++)
                        {
                            Vector2 point = new Vector2(AppController.getRWidth(touchPos_d.x)- (brushTexture.width / 2) + i, AppController.getRWidth(touchPos_d.y) - (brushTexture.height / 2) + j);
                            if (brushTexture.GetPixel(i, j).a == 1f)
                            {
                                // The test is strict, so texture column 0 and row 0 are never
                                // written; CeilToInt rounds fractional coordinates up to choose
                                // the pixel.
                                if (point.x < maskedSpriteTexture.width && point.x > 0 && point.y < maskedSpriteTexture.height && point.y > 0)
                                {
                                    if (!isMaskColor)
                                        colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y));
                                    else
                                        colorPixel = maskColor;
                                    // Only alpha changes, so the colour stays, and pixels already
                                    // at the target alpha are not rewritten.
                                    if (colorPixel.a != newAlphaVelue)
                                    {
                                        colorPixel.a = newAlphaVelue;
                                        maskedSpriteTexture.SetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y), colorPixel);
                                    }
                                       
                                }

                            }
                        }

                    }
                    maskedSpriteTexture.Apply();
                    break;
                }
            
        }
    
    /// <summary>
    /// Per-pixel stamp like PaintIt, using only brush pixels with alpha exactly 1, read from the
    /// cached brushTextureColor grid for APPEAR. Its APPEAR path copies the original pixel into the
    /// copy and has no solid-colour option. Its DISAPPEAR path works like the one in PaintIt.
    /// </summary>
    void EatIt(Vector2 touchPos)
    {
        switch (action)
        {
            case ACTION.APPEAR:
                Vector2 touchPos_a = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                for (int i = 0; i < brushTexture.width; i++)
                {
                    for (int j = 0; j < brushTexture.height; j++)
                    {
                        Vector2 point = new Vector2(AppController.getRWidth(touchPos_a.x) - (brushTexture.width / 2) + i, AppController.getRWidth(touchPos_a.y) - (brushTexture.height / 2) + j);

                        if (brushTextureColor[i, j].a == 1f)
                        {
                            if (point.x < maskedSpriteTexture.width && point.x > 0 && point.y < maskedSpriteTexture.height && point.y > 0)
                            {
                                if (!isMaskColor)
                                {
                                    colorPixel = originalSpriteTexture.GetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y));
                                    maskPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y));
                                }
                                else
                                    colorPixel = maskColor;
                                maskedSpriteTexture.SetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y),colorPixel);
                            }

                        }
                    }

                }
                maskedSpriteTexture.Apply();
                break;

            case ACTION.DISAPPEAR:
                Vector2 touchPos_d = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);

                for (int i = 0; i < brushTexture.width; i++)
                {
                    for (int j = 0; j < brushTexture.height; j++)
                    {
                        Vector2 point = new Vector2(AppController.getRWidth(touchPos_d.x) - (brushTexture.width / 2) + i, AppController.getRWidth(touchPos_d.y) - (brushTexture.height / 2) + j);
                        if (brushTexture.GetPixel(i, j).a == 1f)
                        {
                            if (point.x < maskedSpriteTexture.width && point.x > 0 && point.y < maskedSpriteTexture.height && point.y > 0)
                            {
                                if (!isMaskColor)
                                    colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y));
                                else
                                    colorPixel = maskColor;
                                if (colorPixel.a != newAlphaVelue)
                                {
                                    colorPixel.a = newAlphaVelue;
                                    maskedSpriteTexture.SetPixel(Mathf.CeilToInt(point.x), Mathf.CeilToInt(point.y), colorPixel);
                                }
                            }

                        }
                    }

                }
                maskedSpriteTexture.Apply();
                break;
        }
    }


    /// <summary>
    /// Points the reveal source at the renderer's current sprite texture without rebuilding the
    /// copy. After Awake that sprite is the one CreateDummySprite made, so unless another sprite
    /// has been assigned since, this picks up maskedSpriteTexture itself.
    /// </summary>
    public void changeTexture()
    {
        originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;
        Debug.Log(originalSpriteTexture.name);
    }
}
