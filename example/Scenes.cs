// The two scenes of Skatelander (Splash and Gameplay), built in code as the Unity editor would have laid
// them out: the game's scripts on their objects, the fields that link objects pointed at the real ones,
// and every other field a scene fills given a blank placeholder named after the field (missing art).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The game's scripts live in the assembly holding Player: Splash resolves character classes by
    /// name in it, Fill climbs base types only while still in it, and Blank leaves fields typed
    /// with its components empty.
    /// </summary>
    static readonly Assembly Game = typeof(Player).Assembly;

    // The character scripts as class[=prefab name]; '*' marks those that set GameConstant.IsSpecialcharacter.
    // The last nine: names the shops sell that have no script of their own, each given a like character's script (README).
    const string CharacterScripts = "A51=A_5_1;AlCashSpree=Al Cash Spree;Americanlongshire=Longshire Pig;Angel;AstroNut=Astro Nut;" +
        "AuntJune=Aunt June;BadWeather;Ballorina;*BitStern;CelebHuahua=Celeb Puppy;ChefFry=Chef Fry;ChristmasTree=Jolly Tree;" +
        "*CowlessBoy=Cow Boy;Crackhead;Crashpad;Criskicker=Cris Kicker;Crochunter=Croc Hunter;CrooKedgRind=Slicer Ninja;Drunken_Master=Black Ninja;" +
        "Eggplant;Fighterboar=Fighter Boar;Fupanda;GreedyCat=Scary Cat;Grumpycat=Silly Kitty;Homerunner=Home Runner;Honeybunny=Gift Bunny;Hooper;Isabell;" +
        "Jonnynova=Jonny Nova;JuggleHead=Juggle Head;KangFliparoo=Kang Fliparoo;*Kingpino;KungflipMaster=Dragon Master;Ladder11;" +
        "LazyCat=Lazy Cat;Lilly;*Living_Dead=Rolling Dead;Lonnie;Lovebunny=Love Bunny;Mac;*Mad_Pirskate=Mad Pirskate;*Mummy;" +
        "*Myphone6=My Phone;NoSegRind=Revenge Bambo;*Ollieonidas;Pitbull;Scarfaceplant=Scareface;*Screamer;Shuvitbaba=Shuvit Baba;*Skatan;" +
        "*Skatelton;Skateman;SkatyFeet=Skaty Feet;SumoFeet=Sumo Feet;Tribollie=Tribal;Underdog;Vault;Wildbunny=Wild Bunny;" +
        "ChristmasTree=Reindeer;ChristmasTree=Skater Santa;ChristmasTree=Snow Bro;Jonnynova=Psyclestrong;Eggplant=Poop;" +
        "*Ollieonidas=Royal Gun;Americanlongshire=Pigi;Ballorina=Ice Champ;A51=Iron Bot";
    /// <summary>
    /// Prefab names routed to Splash's easter egg list rather than the simple or special lists, and
    /// whose items in the character strip become CharacterSelect's easter eggs.
    /// </summary>
    static readonly string[] EasterEggs = { "Mad Pirskate", "Fupanda", "Angel" };
    /// <summary>
    /// Board prefabs are made in this order for Splash.Skateboards.
    /// </summary>
    static readonly string[] Skateboards = { "Purple Agile", "Aqua Breeze", "Monster Bolt", "Futureboard", "Jolly Charm", "Random" };
    // The store's skateboard strip (x position: the price tier) and the Xmas shop's strip.
    static readonly (string, float)[] StoreBoards = { ("Random", 0), ("Purple Agile", 1), ("Aqua Breeze", 2), ("Monster Bolt", 5), ("Futureboard", 7) };
    /// <summary>
    /// These names are left out of the character select strip and laid in the Xmas shop's strip at
    /// x 0 to 5 in this order.
    /// </summary>
    static readonly string[] XmasGoods = { "Jolly Charm", "Monster Bolt", "Jolly Tree", "Reindeer", "Skater Santa", "Snow Bro" };

    /// <summary>The blank objects scripts show and hide (popups, screens, scenery parts), for 'look'.</summary>
    public static readonly List<GameObject> Parts = new List<GameObject>();
    /// <summary>
    /// Set when Gameplay is built; Host sends contacts to it and prints its position.
    /// </summary>
    public static GameObject PlayerObject;
    /// <summary>The shops' strips, whose item at the selector (x 0 on the screen) physics reports when they show.</summary>
    public static readonly List<Transform> Strips = new List<Transform>();

    /// <summary>
    /// These names are what Engine.LoadScene is called with, as in Host.Boot.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Splash", BuildSplash);
        Engine.RegisterScene("Gameplay", BuildGameplay);
    }

    // ---- Splash ----
    static void BuildSplash()
    {
        // Cleared on each build so 'look' lists only this scene's parts.
        Parts.Clear();
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        Splash splash = new GameObject("Splash").AddComponent<Splash>();
        List<GameObject> simple = new List<GameObject>(), special = new List<GameObject>(), eggs = new List<GameObject>();
        foreach (string entry in CharacterScripts.Split(';'))
        {
            // The '*' is trimmed before splitting, so kv[0] is the class name and kv[1], when
            // present, the prefab name.
            string[] kv = entry.TrimStart('*').Split('=');
            string name = kv.Length > 1 ? kv[1] : kv[0];
            GameObject prefab = Character(name, Game.GetType(kv[0]));
            // The checks go in order, so a marked entry such as "*Mad_Pirskate=Mad Pirskate" still
            // lands among the easter eggs; the '*' test reads the untrimmed entry.
            if (EasterEggs.Contains(name)) eggs.Add(prefab);
            else if (name == "Al Cash Spree") splash.AlCashSpreePrefab = prefab;
            else if (name == "Vault") splash.VaultPrefab = prefab;
            else (entry.StartsWith("*") ? special : simple).Add(prefab);
        }
        splash.SimpleCharacters = simple.ToArray();
        splash.SpecialCharacters = special.ToArray();
        splash.EasterEggCharacters = eggs.ToArray();
        splash.Skateboards = Skateboards.Select(Board).ToArray();
        // One named mesh per simple then special prefab, in that order, so model i matches the
        // i-th prefab of the simple list followed by the special list.
        splash.CharacterModels = simple.Concat(special).Select(c => new Mesh { name = c.name }).ToArray();
        splash.EasterEggsModel = eggs.Select(c => new Mesh { name = c.name }).ToArray();

        GameObject carousel = new GameObject("Character");
        // The carousel's Character script gets a shown Model part and the same model array Splash
        // holds.
        Character models = carousel.AddComponent<Character>();
        models.ThisPlayer = Part("Model", carousel.transform, true);
        models.Characters = splash.CharacterModels;
        splash.Character = carousel.transform;
    }

    /// <summary>
    /// A prefab with the two looking clips, mesh, renderer, collider and the given character
    /// script; Fill runs after the script is added so its empty public fields get blanks under the
    /// prefab.
    /// </summary>
    static GameObject Character(string name, Type script)
    {
        GameObject prefab = new GameObject(name);
        Animation anim = prefab.AddComponent<Animation>();
        anim.AddClip(new AnimationClip { name = "LookingFront" }, "LookingFront");
        anim.AddClip(new AnimationClip { name = "LookingCamera" }, "LookingCamera");
        prefab.AddComponent<MeshFilter>();
        prefab.AddComponent<MeshRenderer>();
        prefab.AddComponent<BoxCollider>();
        Fill(prefab.AddComponent(script));
        return Engine.MakeAsset(prefab);
    }

    static GameObject Board(string name)
    {
        GameObject prefab = Part(name, null, true);
        // Board prefabs have their collider off and a kinematic rigidbody without gravity.
        prefab.collider.enabled = false;
        prefab.rigidbody.isKinematic = true;
        prefab.rigidbody.useGravity = false;
        return Engine.MakeAsset(prefab);
    }

    // ---- Gameplay ----
    static void BuildGameplay()
    {
        Parts.Clear();
        // Strips are cleared only here, as only Gameplay builds them.
        Strips.Clear();
        // The Boat before the Player, and the road, Bird and Manhole after it: the character, which starts right
        // after the Player, sets the flags that Boat.Start resets and their Starts read.
        GameObject boat = Part("Boat", null, true);
        // The Player before the camera: its Awake spawns the character that Gameplay's Awake takes.
        GameObject player = PlayerObject = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        Player p = player.AddComponent<Player>();
        // The player's looping skate sound.
        p.PlayerAudSrc = player.AddComponent<AudioSource>();
        p.PlayerAudSrc.clip = new AudioClip { name = "SkateSound" };
        p.PlayerAudSrc.loop = true;
        // Stunts lives on a child of the player.
        p.StuntManager = new GameObject("Stunts").AddComponent<Stunts>();
        p.StuntManager.transform.parent = player.transform;

        // The MainCamera tag matters: HUD2.Start finds Gameplay through Camera.main.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        // The clip that Gameplay.CameraFlashAnim plays.
        camera.AddComponent<Animation>().AddClip(new AnimationClip { name = "CameraFlash" }, "CameraFlash");
        Gameplay gameplay = camera.AddComponent<Gameplay>();
        SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        // One SoundManager under the camera is shared by Gameplay, the Player and the Boat.
        sound.transform.parent = camera.transform;
        gameplay.Player = player;
        gameplay.SoundManager = sound.gameObject;
        p.SoundMgr = sound.gameObject;

        // The HUD camera: HUD2, its texts, the slider that steers, and the screens it opens.
        GameObject hud = new GameObject("HUD");
        hud.AddComponent<Camera>();
        hud.AddComponent<tk2dCamera>();
        HUD2 hud2 = hud.AddComponent<HUD2>();
        hud.AddComponent<Localization>();
        HUD1 slider = hud.AddComponent<HUD1>();
        slider.HUDCam = hud.camera;
        slider.Character = player.transform;
        p.hud = hud;
        // Shows lists Menu and PauseButton for 'look'; both start shown, and HUD2.Start hides the
        // pause button.
        hud2.Menu = Shows(Part("Menu", hud.transform, true));
        hud2.PauseButton = Shows(Part("PauseButton", hud.transform, true));
        // Screens start hidden and carry their script; HUD2 links the lose screen by its object.
        hud2.GameOverScreen = Screen<LoseScreen>("LoseScreen", hud.transform).gameObject;
        StoreSelect store = Screen<StoreSelect>("Store", hud.transform);
        hud2.Store = store.gameObject;
        store.hud = hud;
        XmasShop xmas = Screen<XmasShop>("XmasShop", hud.transform);
        hud2.XmasStore = xmas.gameObject;
        xmas.hud = hud;
        MouseHoverObject playButton = Part("PlayButton", hud.transform, true).AddComponent<MouseHoverObject>();

        // The store's skateboards and the character select strip, shown by its tabs.
        store.ContentStrip = store.SkateContent = Strip("Skateboards", store.transform, StoreBoards);
        CharacterSelect select = Screen<CharacterSelect>("CharacterSelect", store.transform);
        // The four objects the store's tabs switch between: the character select screen, the two
        // titles and the skateboard strip.
        store.CharacterSkate = new[] { select.gameObject, Part("CharactersTitle", store.transform, false),
            store.ContentStrip.gameObject, Part("SkateboardsTitle", store.transform, false) };
        // Last() takes the prefab name whether or not the entry has '=', so "Angel" and
        // "AstroNut=Astro Nut" give Angel and Astro Nut; Random and Locked follow the characters,
        // each at x equal to its index.
        IEnumerable<string> names = CharacterScripts.Split(';').Select(e => e.TrimStart('*').Split('=').Last())
            .Where(n => !XmasGoods.Contains(n)).Concat(new[] { "Random", "Locked" });
        select.ContentStrip = Strip("Characters", select.transform, names.Select((n, i) => (n, (float)i)));
        // Each easter egg is found among the strip's items by its name.
        select.EasterEggCharacters = EasterEggs.Select(n => select.ContentStrip.Find(n).gameObject).ToArray();
        xmas.ContentStrip = Strip("XmasGoods", xmas.transform, XmasGoods.Select((n, i) => (n, (float)i)));

        // The road: bases in a row, each laying out its obstacles and a coin.
        GameObject coin = Engine.MakeAsset(Part("Coin", null, true));
        coin.tag = "Coins";
        coin.collider.isTrigger = true;
        // Four bases at x 5, 15, 25 and 35; BaseSpacing stays 0 because Fill leaves value fields
        // alone, so Gameplay.Start derives (35 - 5) / 3 = 10.
        gameplay.Bases = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject b = gameplay.Bases[i] = new GameObject("Base" + (i + 1));
            b.transform.position = new Vector3(5 + 10 * i, 0, 0);
            b.AddComponent<BoxCollider>();
            Base road = b.AddComponent<Base>();
            road.CoinPrefab = coin;
            road.NormalTrees = Part("NormalTrees", b.transform, true);
            // Garbage can, halo and king's objects start hidden; their tags are among those Host
            // matches as tags.
            road.GarbageBox = Part("GarbageCan", b.transform, false);
            road.GarbageBox.tag = "Barriers";
            road.AngelHalo = Part("AngelHalo", b.transform, false);
            road.AngelHalo.tag = "AngelHalo";
            road.KingsObjects = Part("KingsObjects", b.transform, false);
            for (int k = 0; k < 2; k++)
                Part("Warrior" + k, road.KingsObjects.transform, true).animation.AddClip(new AnimationClip { name = "Warrior_bowing" }, "Warrior_bowing");
            // Eight hidden obstacle sets, Obstacles1 to Obstacles8, each holding one shown Barrier
            // tagged Barriers.
            road.ObjectSets = Enumerable.Range(1, 8).Select(k => Part("Obstacles" + k, b.transform, false)).ToArray();
            foreach (GameObject set in road.ObjectSets) Part("Barrier", set.transform, true).tag = "Barriers";
            // Fill comes after the links above so they are kept.
            Fill(road);
        }

        // Scenery and props.
        Prop<Trees>("Trees", 2);
        // Scenery sits at fixed x positions, each script filled right after it is added.
        Prop<Waves>("Waves", 1);
        Prop<Glacier>("Glacier", 3);
        // The Boat made first gets its position and script only here.
        boat.transform.position = new Vector3(4, 0, 0);
        Boat boatScript = boat.AddComponent<Boat>();
        boatScript.SoundMgr = sound.gameObject;
        Fill(boatScript);
        Prop<Bird>("Bird", 6);
        Prop<Manhole>("Manhole", 8);
        Prop<OldManWalking>("OldMan", 9).animation.AddClip(new AnimationClip { name = "Oldmanwalk" }, "Oldmanwalk");
        Prop<TollGate>("TollGate", 12);
        Prop<PenguinLook>("Penguin", 14);
        // The ramp's collider is a trigger.
        Prop<StuntDetect>("Ramp", 16).collider.isTrigger = true;
        // MeshMerger starts with no mesh filters; the three buildings under it each carry a
        // one-triangle mesh facing -z.
        MeshMerger merger = new GameObject("Buildings").AddComponent<MeshMerger>();
        merger.meshFilters = new MeshFilter[0];
        for (int k = 0; k < 3; k++)
            Part("Building" + k, merger.transform, true).GetComponent<MeshFilter>().mesh = new Mesh
            {
                name = "Building" + k, vertices = new[] { Vector3.zero, new Vector3(1, 0, 0), new Vector3(0, 1, 0) },
                normals = new[] { new Vector3(0, 0, -1), new Vector3(0, 0, -1), new Vector3(0, 0, -1) },
                uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1) }, triangles = new[] { 0, 1, 2 }
            };

        // Character and Skateboard are left empty.
        Fill(p, null, "Character", "Skateboard");
        // Localization's blanks go under the Menu rather than under the HUD.
        Fill(hud.GetComponent<Localization>(), hud2.Menu.transform);
        // SSCamera was just filled with a Camera on a shown part; it is turned off here.
        p.SSCamera.gameObject.SetActive(false);
        // These are filled last, once every link set above is in place.
        foreach (Component c in new Component[] { gameplay, sound, hud2, slider, store, select, xmas, hud2.GameOverScreen.GetComponent<LoseScreen>(), playButton })
            Fill(c);
    }

    /// <summary>
    /// A hidden screen listed for 'look', with script T added.
    /// </summary>
    static T Screen<T>(string name, Transform parent) where T : Component
    {
        GameObject screen = Shows(Part(name, parent, false));
        return screen.AddComponent<T>();
    }

    /// <summary>
    /// A top-level shown part at x with its script added and filled.
    /// </summary>
    static T Prop<T>(string name, float x) where T : Component
    {
        GameObject prop = Part(name, null, true);
        prop.transform.position = new Vector3(x, 0, 0);
        T script = prop.AddComponent<T>();
        Fill(script);
        return script;
    }

    /// <summary>
    /// A shown strip registered for Selectors; its items are shown children at the given local x.
    /// </summary>
    static Transform Strip(string name, Transform parent, IEnumerable<(string, float)> items)
    {
        Transform strip = Part(name, parent, true).transform;
        Strips.Add(strip);
        foreach (var (item, x) in items) Part(item, strip, true).transform.localPosition = new Vector3(x, 0, 0);
        return strip;
    }

    static GameObject Shows(GameObject part)
    {
        Parts.Add(part);
        return part;
    }

    /// <summary>A blank object with what scripts use on one: mesh, renderer, collider, rigidbody and animations.</summary>
    public static GameObject Part(string name, Transform parent, bool shown)
    {
        // A parented part sits at its parent's origin.
        GameObject g = new GameObject(name);
        if (parent != null) { g.transform.parent = parent; g.transform.localPosition = Vector3.zero; }
        g.AddComponent<MeshFilter>();
        g.AddComponent<MeshRenderer>();
        g.AddComponent<BoxCollider>();
        g.AddComponent<Rigidbody>().isKinematic = true;
        g.AddComponent<Animation>();
        g.AddComponent<tk2dSpriteAnimator>();
        // Activation is set last, after every component is on.
        g.SetActive(shown);
        return g;
    }

    /// <summary>Gives every public field of a script that is still empty a blank named after the field.</summary>
    public static void Fill(Component script, Transform under = null, params string[] except)
    {
        // Walks from the script's own type up through base types while they stay in the game
        // assembly, so Unity's own fields are never filled; DeclaredOnly reads each field once, at
        // its own type. Only null fields are filled, so value fields such as floats keep their
        // values and fields named in except stay null. Blanks go under 'under', else the script's
        // own transform.
        for (Type t = script.GetType(); t.Assembly == Game; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (f.GetValue(script) == null && !except.Contains(f.Name))
                    f.SetValue(script, Blank(f.FieldType, f.Name, under ?? script.transform));
    }

    /// <summary>
    /// An array gets 8 blanks named after the field plus the index, e.g. CrowdBasesSpecial0 to
    /// CrowdBasesSpecial7. A GameObject is a hidden part listed for 'look', a Transform a shown
    /// part's transform, a non-game component the one on a shown part or one added to it, and a
    /// clip, material or mesh a new named one; any other type, game scripts included, gives null.
    /// </summary>
    static object Blank(Type type, string name, Transform owner)
    {
        if (type.IsArray)
        {
            Array items = Array.CreateInstance(type.GetElementType(), 8);
            for (int i = 0; i < items.Length; i++) items.SetValue(Blank(type.GetElementType(), name + i, owner), i);
            return items;
        }
        if (type == typeof(GameObject)) return Shows(Part(name, owner, false));
        if (type == typeof(Transform)) return Part(name, owner, true).transform;
        if (typeof(Component).IsAssignableFrom(type) && type.Assembly != Game)
        {
            GameObject holder = Part(name, owner, true);
            return holder.GetComponent(type) ?? holder.AddComponent(type);
        }
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (type == typeof(Material)) return new Material { name = name };
        if (type == typeof(Mesh)) return new Mesh { name = name };
        return null;
    }
}
