// The Unity editor's part: the scenes, their links and the input.
using System;
using System.Globalization;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Play
{
    public static MainMenu menu;
    public static GameObject player, bin;
    public static Spawner spawner;
    public static TrashChanger trashChanger;
    public static TextMeshPro score, hp;
    static Sprite[] sprites;

    /// <summary>
    /// Prints a status before the first line and after each one, until input ends or
    /// Application.hasQuit is set.
    /// </summary>
    public static void Main()
    {
        SceneManager.setUp = SetUp;
        SceneManager.LoadScene(0);
        Console.WriteLine(Status());
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
        {
            Turn(line.Trim());
            Console.WriteLine(Status());
        }
    }

    /// <summary>
    /// LoadScene calls this after emptying the scene; index 2 builds the game, 0 and 1 one object
    /// each, any other index nothing.
    /// </summary>
    public static void SetUp(int buildIndex)
    {
        if (buildIndex == 0) menu = new GameObject().AddComponent<MainMenu>();
        if (buildIndex == 1) new GameObject().AddComponent<Transition>();
        if (buildIndex != 2) return;
        player = At(0, -4);
        player.AddComponent<Rigidbody2D>();
        spawner = At(0, 5).AddComponent<Spawner>();
        spawner.wBottle = Prefab("wBottle");
        spawner.gBottle = Prefab("gBottle");
        spawner.battery = Prefab("battery");
        spawner.book = Prefab("paper");
        spawner.apple = Prefab("tuin");
        bin = At(0, -3);
        // Index 0 starts on the bin and 1 to 4 go to c2 to c5, so Status prints the bin's sprite
        // as 1 to 5.
        sprites = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        bin.AddComponent<SpriteRenderer>().sprite = sprites[0];
        // A 1 by 1 box overlaps this one when |dx| < 1.5 and |dy| < 1, e.g. an item at (1, -2.5).
        bin.AddComponent<Collider2D>().size = new Vector2(2, 1);
        // Awake runs inside AddComponent, before the fields set below; Start comes at the next
        // Engine.Frame to begin, after all of SetUp.
        trashChanger = bin.AddComponent<TrashChanger>();
        trashChanger.w = player.transform;
        trashChanger.s = spawner;
        trashChanger.m = player.AddComponent<Movement>();
        for (int i = 2; i <= 5; i++)
            typeof(TrashChanger).GetField("c" + i, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(trashChanger, sprites[i - 1]);
        var floor = At(0, -6);
        // Spans x -20 to 20; a 1 by 1 box touches it once its y drops below -5.
        floor.AddComponent<Collider2D>().size = new Vector2(40, 1);
        floor.AddComponent<Off>().s = spawner;
        score = new GameObject().AddComponent<TextMeshPro>();
        score.gameObject.AddComponent<Gui>().tc = trashChanger;
        hp = new GameObject().AddComponent<TextMeshPro>();
        hp.gameObject.AddComponent<Gui1>().s = spawner;
    }

    static GameObject At(float x, float y)
    {
        var o = new GameObject();
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Prefab(string tag)
    {
        var o = new GameObject(prefab: true) { tag = tag };
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<Collider2D>();
        o.AddComponent<MovementTrash>();
        return o;
    }

    public static void Turn(string line)
    {
        // menu is read only for play and quit, which act only while scene 0 is loaded; other lines
        // work even if it never was.
        if (line == "play" && menu.gameObject.inScene) menu.PlayGame();
        if (line == "quit" && menu.gameObject.inScene) menu.QuitGame();
        Input.mouseButton = line == "click";
        Input.horizontal = line == "left" ? -1 : line == "right" ? 1 : 0;
        // A failed parse sets keyDown to None, so left or wait 5 clears the key and 3 gives
        // Alpha3.
        Enum.TryParse("Alpha" + line, out Input.keyDown);
        // wait n runs n frames, none for 0 or less, with all input cleared; other lines run one.
        int frames = line.StartsWith("wait ") && int.TryParse(line.Substring(5), out int n) ? n : 1;
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    static string Status()
    {
        string s = "scene " + SceneManager.GetActiveScene().buildIndex;
        if (s != "scene 2") return s;
        s += $" | {score.text} | {hp.text} | player x {F(player.transform.position.x)}";
        s += $" | bin {Array.IndexOf(sprites, bin.GetComponent<SpriteRenderer>().sprite) + 1} at x {F(bin.transform.position.x)}";
        foreach (var o in Engine.objects)
            if (o.GetComponent<MovementTrash>() != null) s += $" | {o.tag} ({F(o.transform.position.x)}, {F(o.transform.position.y)})";
        return s;
    }

    /// <summary>
    /// Up to two decimals with a dot: 3.456 gives 3.46, 2.0 gives 2.
    /// </summary>
    static string F(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}
