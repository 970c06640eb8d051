// The game's scenes, built in code from the scripts with their inspector values, as Unity would load
// them; art is a blank placeholder texture.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// One shared 100 × 20 white texture backs every sprite; at 100 pixels per unit with a centred
    /// pivot, each sprite is 1 × 0.2 world units around its object's position.
    /// </summary>
    static readonly Texture2D blank = Blank(100, 20);

    public static void Register()
    {
        // The keys are the level numbers that the LevelSwitch buttons below load; nothing is
        // registered under 3.
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = Store;
        Engine.scenes[2] = Achievements;
        Engine.scenes[4] = Game;
    }

    static Texture2D Blank(int width, int height)
    {
        Texture2D t = new Texture2D(width, height);
        Color[] white = new Color[width * height];
        for (int i = 0; i < white.Length; i++)
            white[i] = Color.white;
        t.SetPixels(white);
        return t;
    }

    static GameObject Obj(string name, GameObject parent, float x, float y)
    {
        GameObject o = new GameObject(name);
        // A null parent leaves the object at the root, where its local position is its world
        // position.
        o.transform.parent = parent == null ? null : parent.transform;
        o.transform.localPosition = new Vector3(x, y, 0);
        o.AddComponent<SpriteRenderer>().sprite = Sprite.Create(blank, new Rect(0, 0, blank.width, blank.height), new Vector2(0.5f, 0.5f), 100);
        return o;
    }

    /// <summary>A sprite with a 1 x 1 box.</summary>
    static GameObject Box(string name, GameObject parent, float x, float y)
    {
        GameObject o = Obj(name, parent, x, y);
        // This collider is what Physics2D.OverlapPoint finds for Utility.isClicked_2D, and what
        // the engine's frame tests for trigger overlaps.
        o.AddComponent<BoxCollider2D>();
        return o;
    }

    static T Button<T>(string name, GameObject parent, float x, float y) where T : Component, new()
    {
        return Box(name, parent, x, y).AddComponent<T>();
    }

    /// <summary>Every scene starts with its camera and a MultirezForEach; Escape leads back to 0 where there is a way back.</summary>
    static MultirezForEach Begin(bool wayBack)
    {
        // The MainCamera tag makes this Camera.main, through which Host turns objects into touch
        // points and Utility turns touches back into world points.
        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        MultirezForEach start = new GameObject("Multirez").AddComponent<MultirezForEach>();
        start.switchLevel = wayBack;
        return start;
    }

    static void Menu()
    {
        Begin(false);
        new GameObject("Music").AddComponent<SoundInit>().SoundClip = new AudioClip();
        new GameObject("ChartBoost").AddComponent<ChartBoostCall>();
        new GameObject("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
        new GameObject("OpenIAB").AddComponent<InAppBtn>();
        GameObject buttons = new GameObject("Buttons");
        Button<LevelSwitch>("Store", buttons, 0, 3).switchedLevelNumber = 1;
        Button<LevelSwitch>("Achievements", buttons, 0, 1.5f).switchedLevelNumber = 2;
        Button<LevelSwitch>("Play", buttons, 0, 0).switchedLevelNumber = 4;
        Button<InAppPurchased>("NoAds", buttons, -2, -3).moreFun = new[] { Obj("MoreFun", buttons, 2, -3) };
        // Panel sits at the root, not under Buttons; Help and Close mirror each other, each naming
        // its own group as parent and the other group as all.
        GameObject panel = Obj("Panel", null, 0, 0);
        TextAndLater help = Button<TextAndLater>("Help", buttons, 0, -1.5f);
        help.parent = new[] { buttons };
        help.all = new[] { panel };
        TextAndLater close = Button<TextAndLater>("Close", panel, 2.5f, 4);
        close.parent = new[] { panel };
        close.all = new[] { buttons };
        // Switched off while the scene is built, so Engine.Load's activation pass skips the panel
        // and its Close script does not wake yet.
        panel.SetActive(false);
        Button<TextAndLater>("Quit", buttons, 0, -4.5f).quit = true;
        Obj("Progress", null, 0, 5).AddComponent<leftrightpixel>();
    }

    static void Store()
    {
        Begin(true);
        MoveCameraHorizontal pan = Camera.main.gameObject.AddComponent<MoveCameraHorizontal>();
        // The three pan stops match the pages placed at 7.2 × i below, and xAxixMin and xAxixMax
        // are set to the first and last of them.
        pan.allValues = new[] { 0, 7.2f, 14.4f };
        pan.xAxixMin = 0;
        pan.xAxixMax = 14.4f;
        pan.lerpSpeed = 5;
        pan.stars = new GameObject[3];
        GameObject[] pages = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Stars are children of the camera, at x -1, 0 and 1, so they move with it; there is
            // one per page.
            pan.stars[i] = Obj("Star" + i, Camera.main.gameObject, i - 1, -5.5f);
            pages[i] = new GameObject("Page" + i);
            pages[i].transform.localPosition = new Vector3(7.2f * i, 0, 0);
        }
        // Page 0 holds level 0's items 0 and 1 at x -1.5 and 1.5; page 1 holds only the lock, and
        // page 2 stays empty.
        Cross done0 = Item(pages[0], 0, 0, -1.5f, true);
        Cross done1 = Item(pages[0], 0, 1, 1.5f, false);
        Obj("Locked", pages[1], 0, 0).AddComponent<LevelIsLocked>();
        done0.handHint = done1.handHint = new[] { Obj("HandHint", pages[0], 0, -4) };
    }

    /// <summary>
    /// A button on the page that opens the item's dialog: [0] picture, [1] Buy, [2] the on/off switch,
    /// [3] congrats, [4] not enough coins, and a close cross. Returns congrats' cross.
    /// </summary>
    static Cross Item(GameObject page, int level, int n, float x, bool destroyOnClose)
    {
        // The button's name follows the same "Item" + level + "_" + n pattern as Economy's
        // bought-item key, e.g. Item0_1.
        TextAndLater open = Button<TextAndLater>("Item" + level + "_" + n, page, x, 2);
        GenericText dialog = new GameObject("Dialog" + level + "_" + n).AddComponent<GenericText>();
        dialog.transform.parent = page.transform;
        dialog.transform.localPosition = Vector3.zero;
        dialog.levelNumber = level;
        dialog.myNumber = n;
        open.all = new[] { dialog.gameObject };
        Obj("Picture", dialog.gameObject, 0, 1);
        Buy buy = Button<Buy>("Buy", dialog.gameObject, 0, -2);
        GameObject toggle = new GameObject("Switch");
        toggle.transform.parent = dialog.transform;
        toggle.transform.localPosition = new Vector3(0, -2, 0);
        Drag knob = Button<Drag>("Knob", toggle, 0, 0);
        // The knob alone is put on layer 8, and 1 << 8 = 256 is a mask with only that layer set.
        knob.gameObject.layer = 8;
        knob.layer = 1 << 8;
        Obj("Bar", toggle, 0, 0);
        // Congrats and NotEnoughCoins both cover the dialog centre; each carries its own cross,
        // whose behind is the switch or the Buy button.
        buy.congrats = Obj("Congrats", dialog.gameObject, 0, 0);
        Cross done = Button<Cross>("Done", buy.congrats, 0, -3.5f);
        done.behind = toggle;
        done.congratsCross = true;
        buy.notEnoughCoins = Obj("NotEnoughCoins", dialog.gameObject, 0, 0);
        Button<Cross>("Back", buy.notEnoughCoins, 0, -3.5f).behind = buy.gameObject;
        // The item built with destroyOnClose closes with a Cross set to crossTodestory; the other
        // closes with a CrossNew that carries an AudioSource.
        if (destroyOnClose)
            Button<Cross>("Close", dialog.gameObject, 2.5f, 4).crossTodestory = true;
        else
            Button<CrossNew>("Close", dialog.gameObject, 2.5f, 4).gameObject.AddComponent<AudioSource>();
        // All three are switched off during the build, so none of their scripts wake when the
        // scene loads.
        buy.congrats.SetActive(false);
        buy.notEnoughCoins.SetActive(false);
        dialog.gameObject.SetActive(false);
        return done;
    }

    static void Achievements()
    {
        Begin(true);
        // Twelve buttons in three columns and four rows: x = (i % 3 - 1) × 2.5, and y drops 2.5
        // per row through integer division, so i = 7 gives x 0 and y 4.5 - 2 × 2.5 = -0.5.
        for (int i = 0; i < 12; i++)
            Button<FBShare>("Share" + i, null, (i % 3 - 1) * 2.5f, 4.5f - i / 3 * 2.5f).achievementNo = i;
    }

    /// <summary>
    /// The hand reaches up from the bottom through the money, to the diamond at the top of its path.
    /// </summary>
    static void Game()
    {
        MultirezForEach start = Begin(true);
        start.all = new[] { Obj("Look0_1", null, 0, -6) };
        start.tuttorial = new[] { Obj("PlainLook", null, 0, -6) };
        GameObject arm = new GameObject("Arm");
        arm.AddComponent<Animator>();
        ScreenTap hand = Button<ScreenTap>("Hand", arm, 0, -5.5f);
        Animator clips = hand.gameObject.AddComponent<Animator>();
        clips.events["Grabbed"] = "MoneyGrabbed";
        foreach (string kind in new[] { "Green", "Red", "Gold", "Silver", "Diamond" })
            clips.events[kind] = "CollectedComplete";
        hand.gameObject.AddComponent<AudioSource>();
        // Fingers sits 0.5 above the hand and carries its own AudioSource, the one
        // HandChild.PlayAudio plays.
        GameObject fingers = Obj("Fingers", hand.gameObject, 0, 0.5f);
        fingers.AddComponent<HandChild>();
        fingers.AddComponent<AudioSource>();
        hand.finalPosition = new Vector3(0, 5, 0);
        hand.speed = 0.2f;
        hand.lineTuttorial = Obj("Line", null, 0, 0);
        hand.moneyGenerator = new GameObject("MoneyGenerator");
        string[] kinds = { "Green", "Red", "Gold", "Silver" };
        for (int i = 0; i < kinds.Length; i++)
            Box(kinds[i], hand.moneyGenerator, 0, -2 + 1.5f * i).tag = kinds[i];
        // The generator is off, so its boxes neither wake nor take part in the frame's trigger
        // checks until it is switched on.
        hand.moneyGenerator.SetActive(false);
        GameObject diamond = Button<Animator>("Diamond", null, 0, 4.5f).gameObject;
        diamond.tag = "Diamond";
        // Engine.Prefab takes the box out of the scene, so only copies of it play; its tag is set
        // afterwards on that template.
        hand.diamondToInstantiate = Engine.Prefab(Box("DiamondToCatch", null, 0, 0));
        hand.diamondToInstantiate.tag = "Diamond To Catch";
        hand.diamondPosition = new Vector3(0, 2, 0);
        hand.star = Engine.Prefab(Obj("Star", null, 0, 0));
        hand.star.AddComponent<StarUpwards>().increment = 0.1f;
        hand.twoX = Multiplier("2x");
        hand.threeX = Multiplier("3x");
        new GameObject("Timer").AddComponent<Timer>();
        new GameObject("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
        new GameObject("SceneEnd").AddComponent<ChartboostCallAtSceneEnd>();
    }

    static GameObject Multiplier(string name)
    {
        // Both multipliers sit at (2.5, 5.5) with a TwoXThreeX timer of 5, and start switched off.
        GameObject o = Obj(name, null, 2.5f, 5.5f);
        o.AddComponent<TwoXThreeX>().timer = 5;
        o.SetActive(false);
        return o;
    }
}
