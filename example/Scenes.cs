// The scenes as Unity would load them, standing in for the missing scene files: named objects at
// fixed places, the game's components with their inspector fields set, blank placeholder art.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each builder creates named objects, adds the game's components and wires their fields to one
/// another.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Maps a scene name to its builder; Build looks names up here, and an unknown name creates
    /// nothing.
    /// </summary>
    static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>
    {
        { "clinic", Clinic }, { "dressup", Dressup }, { "bath", Bath }, { "yard", Yard },
        { "lice", Lice }, { "paint", Paint }, { "menu", Menu },
    };
    public static IEnumerable<string> names { get { return scenes.Keys; } }

    public static bool Build(string name)
    {
        if (!scenes.ContainsKey(name)) return false;
        // A fixed seed makes repeated runs make the same random choices.
        UnityEngine.Random.InitState(7);
        // Creating the camera makes it Camera.main, which Host and Utility use for screen
        // conversions. At z -10 with orthographicSize 5, it sees world y from -5 to 5.
        new GameObject("MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        // Every scene gets an AppController, and the scene's builder runs after it.
        Obj("AppController", 0, 0).AddComponent<AppController>();
        scenes[name]();
        return true;
    }

    /// <summary>
    /// Every object gets a SpriteRenderer whose sprite is loaded by the object's name, so Show
    /// prints that name. The active state is set last, after parenting and positioning.
    /// </summary>
    static GameObject Obj(string name, float x, float y, GameObject parent = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        g.transform.position = new Vector3(x, y, 0);
        g.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("placeholder/" + name);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// The collider's size is in world units and scales with lossyScale. OverlapPointAll finds it
    /// only while its object is active in the hierarchy and the collider is enabled.
    /// </summary>
    static GameObject Box(string name, float x, float y, float width, float height, GameObject parent = null, bool active = true)
    {
        GameObject g = Obj(name, x, y, parent, active);
        g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return g;
    }

    /// <summary>
    /// Adds an AudioSource with no clip and returns the same object so calls can be chained.
    /// </summary>
    static GameObject Sound(GameObject g)
    {
        g.AddComponent<AudioSource>();
        return g;
    }

    /// <summary>
    /// A clip that only carries a name, enough for Show to print what is playing.
    /// </summary>
    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>
    /// Tools stand in a row at y -4 as 0.8-unit boxes. Each has one hidden hint object one unit
    /// above it as its only point.
    /// </summary>
    static TuserDrag Tool(string name, float x, bool active = true)
    {
        TuserDrag t = Box(name, x, -4, .8f, .8f, null, active).AddComponent<TuserDrag>();
        t.point = new[] { Obj(name + "Hint", x, -3, null, false) };
        return t;
    }

    /// <summary>Eight steps make a round.</summary>
    static void Clinic()
    {
        // The tray starts hidden, with a dust child that is hidden as well.
        GameObject tray = Box("tray", 0, -2.5f, 1, .6f, null, false);
        tray.AddComponent<Animator>();
        Obj("trayDust", 0, -2.5f, tray, false);
        TuserDrag tweezers = Tool("tweezers", -2);
        tweezers.isTuser = true;
        tweezers.tray = tray;
        // The tips and dust are children of the tweezers, all at the tip position.
        Obj("tweezersTipLeft", -2, -3.7f, tweezers.gameObject);
        Obj("tweezersTipRight", -2, -3.7f, tweezers.gameObject);
        Obj("tweezersDust", -2, -3.7f, tweezers.gameObject, false);
        // One hidden sound object is shared by all four dust pieces.
        GameObject dustSound = Sound(Obj("dustSound", 0, 0, null, false));
        dustSound.AddComponent<SoundOnly>();
        for (int i = 1; i <= 4; i++)
        {
            // i - 2.5 places the four pieces at x -1.5, -0.5, 0.5 and 1.5, along y 4.
            DustWork dust = Box("dust" + i, i - 2.5f, 4, .4f, .4f).AddComponent<DustWork>();
            Obj("dustShine" + i, i - 2.5f, 4, dust.gameObject);
            dust.isDust = true;
            dust.other = tweezers.gameObject;
            dust.tray = tray;
            dust.sound = dustSound;
        }

        TuserDrag cotton = Tool("cotton", 0);
        cotton.isCotton = true;
        for (int i = 1; i <= 3; i++)
        {
            // The three stitches stand at x -1, 0 and 1. Each has its own AudioSource and a hidden
            // clean stitch at the same spot.
            CottonStitchWork stitch = Sound(Box("stitch" + i, i - 2, 2.5f, .4f, .4f)).AddComponent<CottonStitchWork>();
            stitch.other = cotton.gameObject;
            stitch.stitch = Obj("cleanStitch" + i, i - 2, 2.5f, null, false);
        }

        TuserDrag ice = Tool("ice", 2);
        ice.isIce = true;
        for (int i = 1; i <= 4; i++)
        {
            // Swellings reuse DustWork with isSwel set and the ice as the tool to match, along y
            // 1.
            DustWork swelling = Box("swelling" + i, i - 2.5f, 1, .4f, .4f).AddComponent<DustWork>();
            swelling.isSwel = true;
            swelling.other = ice.gameObject;
        }

        // The first three slots hold the tools; the loop below fills slots 3 to 5 with the
        // bandages, since i + 2 runs 3, 4, 5.
        GameObject[] gm = { tweezers.gameObject, cotton.gameObject, ice.gameObject, null, null, null };
        for (int i = 1; i <= 3; i++)
        {
            // The bandages start hidden, at x -2, 0 and 2.
            TuserDrag bandage = Tool("bandage" + i, 2 * i - 4, false);
            bandage.isBandge = true;
            // Each target is a box with its own AudioSource at x -1.5, 0 or 1.5. Disabling its
            // renderer hides the sprite, while the collider still takes touches.
            bandage.other = Sound(Box("bandageTarget" + i, 1.5f * i - 3, -.5f, .6f, .6f));
            bandage.other.GetComponent<SpriteRenderer>().enabled = false;
            gm[i + 2] = bandage.gameObject;
        }
        Obj("gameCheck", 0, 0).AddComponent<gameCheck>().gm = gm;
        Obj("AdMob", 0, 0).AddComponent<GoogleMobileAdsDemoScript>();

        InjectionDrag syringe = Box("syringe", -2, -2.5f, .8f, .8f).AddComponent<InjectionDrag>();
        // The hand is a hidden child, so it moves with the syringe.
        syringe.hand = Obj("hand", -2, -2.5f, syringe.gameObject, false);
        syringe.other = Box("shotSpot", 1.5f, -1.8f, .6f, .6f);
        // The pimple sits on the shot spot, with an Animator for the scripts to drive.
        syringe.pimple = Obj("pimple", 1.5f, -1.8f);
        syringe.pimple.AddComponent<Animator>();

        // The gems panel starts hidden, with its close cross as a child.
        GameObject panel = Obj("gemsPanel", 0, 0, null, false);
        MiniGameActive game = panel.AddComponent<MiniGameActive>();
        game.cross = Box("gemsCross", 2.3f, 4.5f, .5f, .5f, panel);
        // The button is not under the panel, so it stays touchable while the panel is hidden.
        MiniGameActive button = Box("gemsButton", 2.3f, -2.5f, .5f, .5f).AddComponent<MiniGameActive>();
        button.isButton = true;
        button.work = panel;
        GameObject spawner = Obj("gemSpawner", 0, 0, panel);
        // The spawner has test set; the four gems under it start hidden, each with a sound and the
        // same path.
        spawner.AddComponent<GemsKill>().test = true;
        for (int i = 1; i <= 4; i++)
            Sound(Box("gem" + i, 0, 0, .6f, .6f, spawner, false)).AddComponent<GemsKill>().path = "gems/broken ";
    }

    static void Dressup()
    {
        // ShowParticles.Awake records this component as the one ClickCall moves its particles for.
        ShowParticles particles = Obj("particleSpot", 0, 0).AddComponent<ShowParticles>();
        particles.particle = Obj("particles", 0, 0, null, false);
        GameObject spot = Obj("hatSpot", 0, 3, null, false);
        // The flying hat starts hidden far below the view, at y -15, and knows the spot it lands
        // on and the sparkle shown there.
        Anim flying = Obj("hatFlying", -3, -15, null, false).AddComponent<Anim>();
        flying.wareAble = spot;
        flying.partical = Obj("hatSparkle", 0, 3, null, false);
        // The hat panel starts hidden and the shoe panel shown, both at the same place.
        GameObject hats = Obj("hatPanel", 0, -3.5f, null, false);
        GameObject shoes = Obj("shoePanel", 0, -3.5f);
        foreach (string hat in new[] { "hat1", "hat2" })
        {
            // Each hat has an Image with no sprite and an OnClick, both aimed at the flying hat
            // and the hat spot.
            GameObject item = Sound(Obj(hat, 0, -3.5f, hats));
            item.AddComponent<UnityEngine.UI.Image>();
            OnClick click = item.AddComponent<OnClick>();
            click.path = "dressup/button";
            click.path1 = "dressup/hat";
            click.AnimObject = flying.gameObject;
            click.otherObject = spot;
        }
        // The tab's Image starts with the "hat tab" sprite. check and path2 give its selected
        // look, and it opens the hats while the shoes are its other item.
        GameObject tab = Sound(Obj("hatTab", -2, 4.5f));
        tab.AddComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("dressup/hat tab");
        OnClick category = tab.AddComponent<OnClick>();
        category.check = true;
        category.path2 = "dressup/hat tab on";
        category.objectAnim = hats;
        category.otherItem = new[] { shoes };
    }

    static void Bath()
    {
        GameObject mud = Obj("mud", 0, 2);
        // MudDeActivator.Start sets the static isMud flag once the mud is in the scene.
        mud.AddComponent<MudDeActivator>();
        mud.AddComponent<Animator>();
        GameObject checkList = Obj("checkList", 0, 0);
        // CheckListController.Start resets the task flags and shows the list each time the scene
        // starts.
        checkList.AddComponent<CheckListController>();
        checkList.AddComponent<Animator>();
        Box("checkListButton", -2.3f, 4.5f, .5f, .5f).AddComponent<checkListEnable>().checkList = checkList;
        GameObject dustbin = Obj("dustbin", 2, 0);
        dustbin.AddComponent<Animator>();
        dustbin.AddComponent<dustBinAnim>();
        // The dustbin's parts are children at its own position.
        foreach (string part in new[] { "dustbinBody", "dustbinLid", "garbage1", "garbage2" }) Obj(part, 2, 0, dustbin);

        soapDrag soap = Sound(Box("soap", -2, -4, .8f, .8f)).AddComponent<soapDrag>();
        GameObject[] foam = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // i % 3 - 1 gives x -1, 0 and 1; the first three foam pieces sit at y 2, the last
            // three at y 1.
            foam[i] = Box("foam" + (i + 1), i % 3 - 1, i < 3 ? 2 : 1, .4f, .4f);
            foam[i].AddComponent<Animator>();
            foam[i].AddComponent<SoapFoamDisable>();
        }
        soap.soap1 = foam[0]; soap.soap2 = foam[1]; soap.soap3 = foam[2];
        soap.soap4 = foam[3]; soap.soap5 = foam[4]; soap.soap6 = foam[5];
        // Two showers are built: the plain one at y -4 and the mud-cleaning one at y -3. Each has
        // a hidden water object named after it.
        foreach (bool isMudClean in new[] { false, true })
        {
            string name = isMudClean ? "mudShower" : "shower";
            showerClick shower = Box(name, 2, isMudClean ? -3 : -4, .6f, .6f).AddComponent<showerClick>();
            shower.isMudClean = isMudClean;
            shower.mudAnim = mud;
            shower.showerParticle = Obj(name + "Water", 2, -2, null, false);
        }

        // The colour choice and both previews start hidden.
        GameObject choice = Obj("collarChoice", 0, -1, null, false);
        GameObject cat = Obj("catPreview", -1, -2, null, false), dog = Obj("dogPreview", 1, -2, null, false);
        collarSelection collars = Sound(Box("collarButton", 2.3f, 4.5f, .5f, .5f)).AddComponent<collarSelection>();
        collars.selcDb = choice; collars.cat = cat; collars.dog = dog;
        collars.taskNum = 3;
        GameObject catCollar = Obj("catCollar", -1.5f, 2.5f), dogCollar = Obj("dogCollar", 1.5f, 2.5f);
        // Both worn collars start with renderers disabled, so they stay invisible until a colour
        // is picked.
        catCollar.GetComponent<SpriteRenderer>().enabled = false;
        dogCollar.GetComponent<SpriteRenderer>().enabled = false;
        foreach (string colour in new[] { "red", "blue" })
        {
            // Red sits at x -0.5 and blue at 0.5, inside the hidden choice, each with the sprite
            // loaded from its colour's path.
            itemSelection pick = Sound(Box(colour + "Collar", colour == "red" ? -.5f : .5f, -1, .5f, .5f, choice)).AddComponent<itemSelection>();
            pick.mySprite = Resources.Load<Sprite>("collars/" + colour);
            pick.selcDb = choice; pick.cat = cat; pick.dog = dog;
            pick.catCollar = catCollar; pick.dogCollar = dogCollar;
        }

        // The scissor animation object carries its own Animator, and the cut animation is its
        // child.
        scissorAnim scissor = Obj("scissorAnim", 0, 3).AddComponent<scissorAnim>();
        scissor.gameObject.AddComponent<Animator>();
        scissor.scissoranim = Obj("scissorCut", 0, 3, scissor.gameObject);
        scissor.scissorforDrag = Box("scissor", 0, -2, .6f, .6f);
        scissor.catCol = Box("catCut", -1.5f, 3.5f, .6f, .6f);
        scissor.dogCol = Box("dogCut", 1.5f, 3.5f, .6f, .6f);
        // Fur pieces stand near the cat's head at x about -1.5 and the dog's at about 1.5.
        scissor.cFurLear = Obj("catFurLeftEar", -1.7f, 4); scissor.cFurRear = Obj("catFurRightEar", -1.3f, 4);
        scissor.cFurNeck = Obj("catFurNeck", -1.5f, 3); scissor.cFurTail = Obj("catFurTail", -1, 3);
        scissor.dFurLear = Obj("dogFurLeftEar", 1.3f, 4); scissor.dFurRear = Obj("dogFurRightEar", 1.7f, 4);
        scissor.dFurNeck = Obj("dogFurNeck", 1.5f, 3); scissor.dFurTail = Obj("dogFurTail", 2, 3);
        scissor.dFurHead = Obj("dogFurHead", 1.5f, 4.3f);
    }

    static void Yard()
    {
        GameObject broomObject = Sound(Obj("broom", 0, 3));
        // This one Animator is handed to every branch as broomAnim.
        Animator broomAnimator = broomObject.AddComponent<Animator>();
        broomActivation broom = broomObject.AddComponent<broomActivation>();
        broom.broom = Obj("road", 0, 2);
        broom.sweeaper = Obj("sweeper", 2, 3);
        broom.broomRoad = Resources.Load<Sprite>("yard/road clean");
        broom.broomSweeaper = Resources.Load<Sprite>("yard/sweeper sweeping");
        for (int i = 0; i < 4; i++)
        {
            // Four branches stand at x -1.5 to 1.5 along y 4. Each has a hidden fallen copy at y
            // 1.5 and its index 0 to 3.
            branchesAnimDone branch = Obj("branch" + (i + 1), i - 1.5f, 4).AddComponent<branchesAnimDone>();
            branch.branch = Obj("fallenBranch" + (i + 1), i - 1.5f, 1.5f, null, false);
            branch.broomAnim = broomAnimator;
            branch.branchNo = i;
        }
        GameObject brushObject = Box("brush", -2, -4, .8f, .8f);
        // DragItems is added before brushDrag, whose Update looks it up on the same object.
        brushObject.AddComponent<DragItems>();
        brushDrag brush = brushObject.AddComponent<brushDrag>();
        // The four leaf spots stand in a row along y 0.
        brush.spot1 = Box("leaves1", -1.5f, 0, .4f, .4f); brush.spot2 = Box("leaves2", -.5f, 0, .4f, .4f);
        brush.spot3 = Box("leaves3", .5f, 0, .4f, .4f); brush.spot4 = Box("leaves4", 1.5f, 0, .4f, .4f);
    }

    static void Lice()
    {
        GameObject tweezers = Box("tweezers", -2, -4, .6f, .6f);
        tweezers.AddComponent<DragItems>();
        tweazer picker = tweezers.AddComponent<tweazer>();
        traylicesAnim tray = Obj("tray", 0, -2.5f).AddComponent<traylicesAnim>();
        tray.gameObject.AddComponent<Animator>();
        // Chained assignment gives the tray and the tweezers the very same louse objects.
        tray.lice1 = picker.lice1 = Box("louse1", -1.5f, 2, .3f, .3f);
        tray.lice2 = picker.lice2 = Box("louse2", -.5f, 2, .3f, .3f);
        tray.lice3 = picker.lice3 = Box("louse3", .5f, 2, .3f, .3f);
        tray.lice4 = picker.lice4 = Box("louse4", 1.5f, 2, .3f, .3f);
    }

    /// <summary>
    /// Fills every pixel from pixel(x, y), with x the column and y the row counted from the bottom.
    /// </summary>
    static Texture2D Texture(string name, int width, int height, Func<int, int, Color> pixel)
    {
        Texture2D t = new Texture2D(width, height) { name = name };
        for (int x = 0; x < width; x++)
            for (int y = 0; y < height; y++) t.SetPixel(x, y, pixel(x, y));
        return t;
    }

    /// <summary>The pictures are opaque, the brush is a disc, clear at its corners.</summary>
    static void Paint()
    {
        // A pixel is opaque when its squared distance from the centre (7.5, 7.5) is at most 64, a
        // radius of 8. Corner (0, 0) gives 112.5 and is clear; (7, 7) gives 0.5 and is opaque.
        Texture2D brush = Texture("brush", 16, 16, (x, y) => new Color(1, 1, 1, (x - 7.5f) * (x - 7.5f) + (y - 7.5f) * (y - 7.5f) <= 64 ? 1 : 0));
        string[] names = { "appear", "erase", "colorIn" };
        for (int i = 0; i < 3; i++)
        {
            // The third picture is 100 pixels tall, and the other two are 200.
            int height = i == 2 ? 100 : 200;
            Texture2D picture = Texture(names[i] + "Picture", 200, height, (x, y) => new Color(.8f, .5f, .2f, 1));
            // The pictures stand at y 2.5, -0.5 and -3.5. Their colliders match the sprites at 100
            // pixels a unit: 2 by 2, or 2 by 1 for the third, which is parented to a new
            // colorPanel.
            GameObject g = Box(names[i], 0, 2.5f - 3 * i, 2, height / 100f, i == 2 ? Obj("colorPanel", 0, -4) : null);
            g.GetComponent<SpriteRenderer>().sprite = Sprite.Create(picture, new Rect(0, 0, 200, height), new Vector2(.5f, .5f), 100);
            newColoring paint = g.AddComponent<newColoring>();
            paint.brushTexture = brush;
            // Only the second picture erases and works by dragging; the others appear on click,
            // and only the third colours.
            paint.action = i == 1 ? newColoring.ACTION.DISAPPEAR : newColoring.ACTION.APPEAR;
            paint.workOn = i == 1 ? newColoring.WORK_ON.DRAG : newColoring.WORK_ON.CLICK;
            paint.isColor = i == 2;
            paint.colorValue = new[] { new Color(1, 0, 0, 1), new Color(0, 0, 1, 1) };
        }
    }

    static void Menu()
    {
        sound icon = Box("soundIcon", 2.3f, 4.5f, .5f, .5f).AddComponent<sound>();
        icon.onSprite = Resources.Load<Sprite>("menu/sound on");
        icon.offSprite = Resources.Load<Sprite>("menu/sound off");
        Sound(Obj("jingle", 0, 0)).AddComponent<SoundOnly>();
        GameObject music = Sound(Obj("SoundManager", 0, 0));
        // The SoundManager is given two named clips.
        music.AddComponent<soundHandLer>().sound = new[] { Clip("menu music"), Clip("button click") };
        // The rate-us dialog starts hidden. EscapeScript flips its static isRatus on each Escape
        // and shows or hides the dialog to match.
        GameObject rateUs = Obj("rateUs", 0, 0, null, false);
        // A new GUISkin has one custom style, for the bubble's text.
        Obj("bubble", 0, 1, rateUs).AddComponent<_textRatUss>().bubbleStyle = new GUISkin();
        // The quit button is inside the hidden dialog, so it can only be touched while the dialog
        // shows.
        Box("quit", 1, -1, .8f, .5f, rateUs).AddComponent<mainMenueBtnQuit>();
        Obj("escape", 0, 0).AddComponent<EscapeScript>().rateUs = rateUs;
    }
}
