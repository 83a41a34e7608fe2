/*
 * Builds each scene in code by name: Build dispatches to a method that creates objects, adds
 * components and sets the fields those components read, so a scene holds only what these methods
 * make. Obj makes a named object at a local position under an optional parent, and Text and Icon
 * add a TextMesh or a Renderer to one. Block makes the block with its diamond, sparkle and digit
 * hidden, then takes it out of the scene with Engine.Prefab, so spawner lays only clones of it.
 */
using System.Linq;
using Soomla.Store.Example;
using UnityEngine;

/// <summary>
/// The four scenes in build order, laid out in code with the objects and wiring that the editor
/// would hold.
/// </summary>
public static class Scenes
{
    public static readonly string[] Names = { "Intro", "Gameplay", "Lobby", "CoinShop" };

    public static void Build(string name)
    {
        // Any other name matches no branch, so that scene loads with no objects.
        if (name == "Intro") Intro();
        else if (name == "Gameplay") Gameplay();
        else if (name == "Lobby") Lobby();
        else if (name == "CoinShop") new GameObject("BuyCoin").AddComponent<BuyCoin>();
    }

    static void Intro()
    {
        GameObject intro = new GameObject("Intro");
        intro.AddComponent<Intro>();
        intro.AddComponent<StartUp>();
    }

    static void Gameplay()
    {
        Light light = new GameObject("Directional Light").AddComponent<Light>();

        // The ball rests on the start platform, whose top is at y 3.
        GameObject ball = Obj("Ball", 0, 3.25f, 0, null);
        Ball b = ball.AddComponent<Ball>();
        ball.AddComponent<Rigidbody>();
        // The platform centre 2.5 plus half its height 1 gives its top 3, and 3 plus the ball's
        // half height 0.25 gives 3.25; Engine's physics moves only objects that have both a
        // Rigidbody and a Collider.
        ball.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
        b.dirlight = light;
        b.curScore = Text("curScore", "0", 0, 8, 0, null);
        b.adonway = Text("adonway", "", 0, 6, 0, null);
        b.adonway1 = Text("adonway1", "", 0, 0, 0, b.adonway.transform);
        b.money = Text("money", "", 3, 8, 0, null);
        b.SoundOn = Icon("SoundOn");
        b.SoundOff = Icon("SoundOff");
        // Twenty colours: red rises and green falls in steps of 1/19, and blue cycles 0, 1/3, 2/3,
        // 1 with i % 4, so i = 5 gives (5/19, 14/19, 1/3).
        b.colors = Enumerable.Range(0, 20).Select(i => new Color(i / 19f, 1 - i / 19f, i % 4 / 3f)).ToArray();
        b.grass = Icon("grass");
        b.grassMat1 = new Material { name = "grass1" };
        b.grassMat2 = new Material { name = "grass2" };
        b.grassMat3 = new Material { name = "grass3" };
        b.grassMat4 = new Material { name = "grass4" };
        b.scor = new GUIStyle();

        GameObject sounds = new GameObject("Sounds");
        Sounds s = sounds.AddComponent<Sounds>();
        s.Sursa1 = sounds.AddComponent<AudioSource>();
        s.Sursa2 = sounds.AddComponent<AudioSource>();
        s.Sursa3 = sounds.AddComponent<AudioSource>();
        s.Sursa4 = sounds.AddComponent<AudioSource>();
        s.Sursa5 = sounds.AddComponent<AudioSource>();
        s.Sursa6 = sounds.AddComponent<AudioSource>();
        s.zump = sounds.AddComponent<AudioSource>();
        // Only zump gets a clip; the as cast leaves it null if the loaded asset is not an
        // AudioClip.
        s.zump.clip = Resources.Load("Sound/jump") as AudioClip;

        CameraMovement cam = Obj("Main Camera", -6, 14, -6, null).AddComponent<CameraMovement>();
        cam.BALL = ball;
        cam.GRASS = b.grass;

        Obj("platform", 0, 2.5f, 0, null).AddComponent<Collider>().size = new Vector3(3, 1, 3);
        // spawner starts from its own position, the platform centre, so the first block goes one
        // step along x or z at the same height.
        Obj("spawner", 0, 2.5f, 0, null).AddComponent<spawner>().block = Block();

        // The menu.
        GameObject menu = Obj("menu", 0, -4, 0, null);
        menu.AddComponent<Buttonsmenu>();
        Text("best", "", 0, 1, 0, menu.transform).gameObject.AddComponent<BestScoreText>().textt = "BEST: ";
        Text("played", "", 0, 0, 0, menu.transform).gameObject.AddComponent<gameplayed>();
        Obj("restore and remove", 0, 0, 0, null).AddComponent<RestoreAndRemove>();
        TextMesh tap = Text("tap to play", "TAP TO PLAY", 0, 5, 0, null);
        tap.gameObject.AddComponent<Delay>().tap = tap;
        new GameObject("no ads").AddComponent<purchaseAds>();
        GameObject icon = Obj("icon", 0, 20, -10, null);
        icon.AddComponent<buttons>();
        // The collider lets a click on icon reach its OnMouseDown, and Program's map leaves icon
        // out of the blocks.
        icon.AddComponent<Collider>();

        // Game over: panels waiting off to the right.
        GameObject over = Obj("game over", 0, 10, 0, null);
        Obj("GameOver", 30, 2, 0, over.transform).AddComponent<GameOverMovement>();
        GameObject last = Obj("Last", 40, 0, 0, over.transform);
        last.AddComponent<GameOverMovement>();
        Text("score", "", 0, 0, 0, last.transform).gameObject.AddComponent<scoretext>();

        new GameObject("FPS").AddComponent<FPS>();
    }

    /// <summary>The block prefab: a solid and a trigger collider, and the diamond with its sparkle and digit.</summary>
    static GameObject Block()
    {
        GameObject block = new GameObject("block");
        Blocks blocks = block.AddComponent<Blocks>();
        block.AddComponent<Collider>();
        Collider trigger = block.AddComponent<Collider>();
        trigger.isTrigger = true;
        // The trigger's 1.2 height makes the resting ball count as touching: a block at y 2.5 and
        // the ball at 3.25 are 0.75 apart, within (0.5 + 1.2) / 2 + 0.001 = 0.851.
        trigger.size = new Vector3(1, 1.2f, 1);

        GameObject diamond = Obj("Diamond", 0, 1, 0, block.transform);
        Diamond d = diamond.AddComponent<Diamond>();
        Collider dc = diamond.AddComponent<Collider>();
        dc.isTrigger = true;
        dc.size = new Vector3(0.5f, 0.5f, 0.5f);
        d.Particule = Obj("Particule", 0, 1, 0, block.transform);
        TextMesh digit = Text("Cifra", "+1", 0, 1.5f, 0, block.transform);
        digit.gameObject.AddComponent<Cifra>();
        d.Cifra = digit.gameObject;
        // These start inactive, and Clone copies the active flag, so each laid block starts with
        // them hidden; the references set here are remapped to each clone's own children.
        diamond.SetActive(false);
        d.Particule.SetActive(false);
        d.Cifra.SetActive(false);
        blocks.Diamond = diamond;

        Engine.Prefab(block);
        return block;
    }

    static void Lobby()
    {
        char_shop shop = new GameObject("char_shop").AddComponent<char_shop>();
        shop.scor = new GUIStyle();
        shop.noMoneyLabel = Text("no money", "NOT ENOUGH MONEY", 0, 3, 0, null).gameObject;
        shop.noMoneyLabel.SetActive(false);
        shop.moneyTxt = Text("money", "", 0, 5, 0, null);
        shop.btnLeft = new Texture { name = "arrow left" };
        shop.btnRight = new Texture { name = "arrow right" };
    }

    static GameObject Obj(string name, float x, float y, float z, Transform parent)
    {
        GameObject o = new GameObject(name);
        o.transform.SetParent(parent);
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    static TextMesh Text(string name, string text, float x, float y, float z, Transform parent)
    {
        TextMesh t = Obj(name, x, y, z, parent).AddComponent<TextMesh>();
        t.text = text;
        return t;
    }

    static GameObject Icon(string name)
    {
        GameObject o = Obj(name, 0, 0, 0, null);
        o.AddComponent<Renderer>();
        return o;
    }
}
