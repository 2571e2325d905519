/*
 * Drives the example through Program.Start and Program.Command, then checks the active objects,
 * their texts and the game's static counters. Counters such as Enemy.Hit and TrashCollector.Des
 * are static and keep their values across scene loads, so tests set them before a load to reach a
 * threshold at once. The engine, input and cursor are static as well, which is why tests run one
 * at a time and each test begins with Load.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's scenes and plays them with the program's own commands.
public class GameTests
{
    /// <summary>
    /// Start registers the scenes again, which only overwrites the same entries, and loads Opening.
    /// The axes are zeroed because an axis keeps the last test's value, and then the wanted scene
    /// replaces every object of Opening.
    /// </summary>
    static void Load(string scene)
    {
        Program.Start();
        Input.SetAxis("Horizontal", 0);
        Input.SetAxis("Vertical", 0);
        Engine.LoadScene(scene);
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Command(command);
        }
    }

    static GameObject Find(string name) => GameObject.Find(name);

    static string Text(string name) => Find(name).GetComponent<Text>().text;

    [Fact]
    public void OpeningVideoEndLoadsStory()
    {
        Load("Opening");
        // 2.9 s is 145 frames, still short of the 3 s video. The next 10 frames pass 3 s, and the
        // scene change takes effect at the end of that frame.
        Play("wait 2.9");
        Assert.NotNull(Find("Video"));
        Play("wait 0.2");
        Assert.Null(Find("Video"));
        Assert.NotNull(Find("TextManager"));
    }

    [Fact]
    public void StoryShowsPanelsInTurnTypingLetterByLetter()
    {
        Load("Story");
        Play("wait 0.6");
        Assert.Equal("The", Text("Text1"));
        Play("wait 2.3");
        Assert.Equal("The sea.", Text("Text1"));
        // Each row waits, then expects one panel shown and the panel before it hidden.
        foreach (var (time, shown, hidden) in new[] { ("0.2", "Text2", "Text1"), ("5", "Text3", "Text2"), ("7", "Text4", "Text3") })
        {
            Play("wait " + time);
            Assert.NotNull(Find(shown));
            Assert.Null(Find(hidden));
        }
        Play("wait 1");
        Assert.Equal("Go!", Text("Text4"));
    }

    [Fact]
    public void SceneButtonsLoadTheNextScene()
    {
        Load("Story");
        Play("click Next");
        Assert.NotNull(Find("GameManager"));
        // Forty seconds let the timer reach zero and show its EndPanel button.
        Play("wait 40", "click EndPanel");
        Assert.NotNull(Find("GameManage"));
        Play("wait 40", "click EndPanel");
        Assert.NotNull(Find("ResultManager"));
        Play("click Next");
        Assert.NotNull(Find("TotalScore"));
        Play("click Next");
        Assert.NotNull(Find("Ending"));
    }

    [Fact]
    public void Game1CursorIsTheHarpoon()
    {
        // The cursor texture is static and would otherwise carry over from an earlier test.
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
        Load("Game1");
        Play("wait 0.02");
        Assert.Equal("harpoon", Cursor.texture.name);
    }

    [Fact]
    public void Game1ClicksCountShotsAndHitsWithBonus()
    {
        (Enemy.Shot, Enemy.Hit) = (5, 5);
        // The counters start at 5, yet the asserts count from zero, so they also check that
        // loading Game1 starts them over.
        Load("Game1");
        // A bare click misses and a click on Enemy1 hits: one hit in two shots, shown as 50.0% in
        // the current culture's format.
        Play("wait 0.1", "click", "click Enemy1", "wait 0.02");
        Assert.Null(Find("Enemy1"));
        Assert.Equal(2f, Enemy.Shot);
        Assert.Equal("1", Text("Points"));
        Assert.Equal(0.5f.ToString("P1"), Text("Accuracy"));
        // A click counts once, while a hit enemy is out of play too.
        Play("click Enemy2", "wait 0.02");
        Assert.Equal((2f / 3).ToString("P1"), Text("Accuracy"));
        Play("wait 0.2");
        var enemy = Find("Enemy1").transform.position;
        Play("wait 0.1");
        Assert.NotEqual(enemy.x, Find("Enemy1").transform.position.x);
        // Each row gives Hit before and after one hit, and the expected bonus grows with the
        // score: 10 becomes 12, 30 becomes 33, 100 becomes 105.
        foreach (var (before, after) in new[] { (10f, 12f), (30f, 33f), (100f, 105f) })
        {
            Enemy.Hit = before;
            Play("click Enemy2", "wait 0.2");
            Assert.Equal(after, Enemy.Hit);
        }
        // Accuracy counts hits without their bonus.
        Assert.Equal((5f / 6).ToString("P1"), Text("Accuracy"));
    }

    [Fact]
    public void Game1PanelsFollowPoints()
    {
        Load("Game1");
        Play("wait 0.1");
        Assert.NotNull(Find("StartPanel"));
        foreach (var (points, shown, hidden) in new[] { (10f, "TenPointsPanel", "StartPanel"), (30f, "ThirtyPointsPanel", "TenPointsPanel"), (100f, "HundredPointsPanel", "ThirtyPointsPanel") })
        {
            Enemy.Hit = points;
            Play("wait 0.02");
            Assert.NotNull(Find(shown));
            Assert.Null(Find(hidden));
        }
    }

    [Fact]
    public void Game1FishSwimAwayAndBubblesShrink()
    {
        Load("Game1");
        Play("wait 2.1");
        var bubble = Find("Bubble(Clone)");
        Play("wait 1.5");
        Assert.InRange(bubble.transform.localScale.x, 0.4f, 0.6f);
        Play("wait 1.6");
        // == uses the engine's operator, which treats a destroyed object as null; Assert.Null
        // would compare the bare reference.
        Assert.True(bubble == null);
        // Over 29 more seconds, one to three bubbles exist at each check. At the end the two fast
        // fish are gone and the slow one stays.
        for (int i = 0; i < 29; i++)
        {
            Play("wait 1");
            Assert.InRange(Engine.objects.Count(o => o.name == "Bubble(Clone)"), 1, 3);
        }
        Assert.Null(Find("Fish"));
        Assert.Null(Find("FishRight"));
        Assert.NotNull(Find("SlowFish"));
    }

    [Fact]
    public void TimersCountDownToTheEnd()
    {
        Load("Game2");
        Play("wait 1");
        Assert.Equal(39f.ToString("F1"), Text("Time"));
        Assert.Null(Find("EndPanel"));
        // 40 s plus one frame have now passed, so the count shows 0.0 and the end panel is out.
        Play("wait 39.02");
        Assert.Equal(0f.ToString("F1"), Text("Time"));
        Assert.NotNull(Find("EndPanel"));
        Assert.True(Find("TimeController").GetComponent<TimeController>().isTimeOver);
    }

    [Fact]
    public void Game2CursorSpeedsUpAndPanelsFollowPoints()
    {
        Load("Game2");
        // The first frame runs Start, then 50 frames of full right axis are expected to move the
        // cursor 5 units.
        Play("wait 0.02", "axis Horizontal 1", "wait 1");
        Assert.Equal(5f, Find("Cursor").transform.position.x, 2);
        TrashCollector.Des = 10;
        // With 10 collected, one second of full down axis is expected to cover 6.5 units and show
        // the speed panel.
        Play("axis Horizontal 0", "wait 0.1", "axis Vertical -1", "wait 1");
        Assert.Equal(-6.5f, Find("Cursor").transform.position.y, 2);
        Assert.NotNull(Find("SpeedPanel"));
        TrashCollector.Des = 30;
        Play("wait 0.02");
        Assert.Null(Find("SpeedPanel"));
        Assert.NotNull(Find("PointPanel"));
    }

    [Fact]
    public void Game2TrashShrinksAndGoes()
    {
        Load("Game2");
        Play("wait 0.02");
        var trash = GameObject.FindGameObjectsWithTag("Trash").Single();
        Play("wait 2.5");
        Assert.InRange(trash.transform.localScale.x, 0.45f, 0.55f);
        Play("wait 2.6");
        Assert.True(trash == null);
        var spawner = Find("Spawner").GetComponent<TrashSpawner>();
        (spawner.spawnDelayMin, spawner.spawnDelayMax) = (0.1f, 0.1f);
        // With a fixed 0.1 s spawn delay, the most trash seen at once over 200 frames must be
        // exactly four.
        int most = 0;
        for (int i = 0; i < 200; i++)
        {
            Play("wait 0.02");
            most = Math.Max(most, GameObject.FindGameObjectsWithTag("Trash").Length);
        }
        Assert.Equal(4, most);
    }

    // Steers the cursor with the arrow axes onto the youngest trash.
    static void SteerToTrash()
    {
        var cursor = Find("Cursor").transform;
        for (int i = 0; i < 200 && GameObject.FindGameObjectsWithTag("Trash").Length == 0; i++)
        {
            Play("wait 0.02");
        }
        // The largest scale marks the newest trash, since trash shrinks as it ages.
        var trash = GameObject.FindGameObjectsWithTag("Trash").OrderByDescending(t => t.transform.localScale.x).First().transform;
        for (int i = 0; i < 200 && Math.Abs(trash.position.x - cursor.position.x) + Math.Abs(trash.position.y - cursor.position.y) > 0.01f; i++)
        {
            // Each axis is ten times the offset, clamped to ±1, so the cursor moves at full speed
            // beyond 0.1 units and slows closer in.
            Input.SetAxis("Horizontal", Math.Clamp((trash.position.x - cursor.position.x) * 10, -1, 1));
            Input.SetAxis("Vertical", Math.Clamp((trash.position.y - cursor.position.y) * 10, -1, 1));
            Play("wait 0.02");
        }
        Play("axis Horizontal 0", "axis Vertical 0");
    }

    [Fact]
    public void Game2SpaceCollectsTrashUnderTheCursor()
    {
        Load("Game2");
        Play("wait 0.02");
        SteerToTrash();
        Play("space");
        Assert.Equal((1, 1), (TrashCollector.Des, TrashCollector.Atm));
        Assert.NotNull(Find("Splash(Clone)"));
        Play("wait 0.6");
        Assert.Null(Find("Splash(Clone)"));
        // From 30 collected, the next collection is expected to add 2, giving 32.
        TrashCollector.Des = 30;
        SteerToTrash();
        Play("space");
        Assert.Equal((32, 2), (TrashCollector.Des, TrashCollector.Atm));
        // Four seconds of full right axis carry the cursor off the trash, so this press only
        // counts an attempt: 2 of 3.
        Input.SetAxis("Horizontal", 1);
        Play("wait 4", "axis Horizontal 0", "space");
        Assert.Equal((32, 3), (TrashCollector.Des, TrashCollector.Atm));
        Assert.Equal("32", Text("Got"));
        Assert.Equal((2f / 3).ToString("P1"), Text("Accuracy"));
    }

    [Fact]
    public void ResultWeighsGame1ByAccuracy()
    {
        // Each row holds points, hits, shots and the expected Game1 score: 12 × 11/22 = 6.0, and
        // zero shots is expected to give 0. Game2 shows the 4 collected, and Result adds both.
        foreach (var (points, hits, shots, expected) in new[] { (12f, 11f, 22f, 6f), (5f, 5f, 0f, 0f) })
        {
            (Enemy.Hit, Enemy.HitCount, Enemy.Shot, TrashCollector.Des) = (points, hits, shots, 4);
            Load("Result");
            Play("wait 0.02");
            Assert.Equal(expected.ToString("F1"), Text("Game1"));
            Assert.Equal("4", Text("Game2"));
            Assert.Equal((expected + 4).ToString("F1"), Text("Result"));
        }
    }

    [Fact]
    public void ScoreRoulettesSettleOnTheResult()
    {
        (Enemy.Hit, Enemy.HitCount, Enemy.Shot, TrashCollector.Des) = (6, 6, 12, 4);
        Load("Result");
        // After one second each roulette shows a three-digit number. 1.1 s later they settle on 6
        // × 6/12 = 3, then 4, then 3 + 4 = 7.
        Play("wait 0.02", "click Next", "wait 1");
        foreach (var name in new[] { "Game1Score", "Game2Score", "TotalScore" })
        {
            Assert.InRange(int.Parse(Text(name)), 100, 999);
        }
        Play("wait 1.1");
        Assert.Equal(new[] { "3", "4", "7" }, new[] { Text("Game1Score"), Text("Game2Score"), Text("TotalScore") });
    }

    [Fact]
    public void EndingGradesTheTotal()
    {
        // 99.5 expects Good, 100 Excellent and 150 Perfect, with exactly one of the three panels
        // active.
        foreach (var (sum, panel) in new[] { (99.5f, "GoodPanel"), (100f, "ExcellentPanel"), (150f, "PerfectPanel") })
        {
            resultManager.Result = sum;
            Load("Ending");
            Play("wait 0.02");
            Assert.Equal(new[] { panel }, new[] { "GoodPanel", "ExcellentPanel", "PerfectPanel" }.Where(p => Find(p) != null));
            Assert.Equal(sum.ToString("F1"), Text("Sum"));
        }
    }
}
