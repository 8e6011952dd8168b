/*
 * Drives the example's SetUp and Turn against the static stub engine and asserts on the objects
 * its static fields point at. The constructor loads scene 2, so each test starts on a rebuilt game
 * with no frame run yet, while MenuAndIntro runs Play.Main from scene 0 on scripted console input.
 * Each Turn line is one frame of input and wait n is n frames without input, so the asserts count
 * frames exactly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, run one test at a time: the engine is static.
public class GameTests
{
    public GameTests()
    {
        SceneManager.setUp = Play.SetUp;
        SceneManager.LoadScene(2);
    }

    static GameObject[] Items() => Engine.objects.Where(o => o.GetComponent<MovementTrash>() != null).ToArray();

    static GameObject Drop(GameObject prefab, float x, float y) => Component.Instantiate(prefab, new Vector3(x, y, 0), new Quaternion());

    [Fact]
    public void MenuAndIntro()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader("play\n\nclick\n"));
        Play.Main();
        Console.SetIn(new StringReader("quit\nplay\n"));
        Play.Main();
        // Expected trace: play moves to scene 1, the blank line keeps it, click reaches scene 2;
        // in the second run quit is expected to end the loop, so play is never read.
        Assert.Matches("^scene 0\nscene 1\nscene 1\nscene 2 .*\nscene 0\nscene 0\n$", output.ToString());
    }

    [Fact]
    public void PlayerRollsUpToTheEdge()
    {
        for (int i = 0; i < 32; i++) Play.Turn("right");
        Assert.Equal((8f, -640f), (Play.player.transform.position.x, Play.player.transform.rotation.eulerAngles.z));
    }

    [Fact]
    public void SpawnerDropsEvery120FramesAndTrashFalls()
    {
        Play.Turn("wait 2");
        Assert.Equal(5, Items().Single().transform.position.y);
        Play.Turn("wait 60");
        Assert.Equal(3, Items().Single().transform.position.y, 3);
        // 2 + 60 + 58 = 120 frames still hold one item; frame 121 brings the second.
        Play.Turn("wait 58");
        Assert.Single(Items());
        Play.Turn("");
        Assert.Equal(2, Items().Length);
    }

    [Fact]
    public void SpawnerDropsAllKindsAndStartsOver()
    {
        // The query is lazy, so its 200 waits of 120 frames run only when Distinct().Count()
        // enumerates it.
        var tags = Enumerable.Range(0, 200).SelectMany(_ => { Play.Turn("wait 120"); return Items().Select(o => o.tag); });
        Assert.Equal(5, tags.Distinct().Count());
        Play.spawner.hp = 0;
        Play.trashChanger.score = 3;
        Play.Turn("wait 120");
        Assert.Equal((100, 0), (Play.spawner.hp, Play.trashChanger.score));
    }

    [Fact]
    public void BinScoresTheChosenKindAndFloorTakesMisses()
    {
        Play.Turn("right");
        Play.Turn("2");
        float x = Play.bin.transform.position.x;
        Assert.Equal((true, Play.player.transform.position.x), (x > 0, x));
        var items = new[] { Drop(Play.spawner.gBottle, x, -2), Drop(Play.spawner.battery, x, -1), Drop(Play.spawner.apple, 5, -4.5f) };
        Play.Turn("wait 60");
        Assert.DoesNotContain(items, o => o.inScene);
        Assert.Equal((1, 80, "Score: 1", "HP: 80"), (Play.trashChanger.score, Play.spawner.hp, Play.score.text, Play.hp.text));
    }
}
