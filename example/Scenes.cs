// The game's scenes, built in code as the Unity scenes would hold them. Art is left blank; texts are placeholders.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Each scene is a closure registered by name. Loading a scene destroys the last scene's objects
/// and runs its closure. Every GameObject made there joins the engine's object list when it is
/// constructed.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Scene("Opening", () =>
        {
            var video = new GameObject("Video");
            // The video stub adds up frame time and raises loopPointReached once its time reaches
            // this length, here after 3 seconds of frames.
            video.AddComponent<VideoPlayer>().length = 3;
            video.AddComponent<VideoSceneTransition>().nextSceneName = "Story";
        });

        Scene("Story", () =>
        {
            // One line for each of the four panels; the array sizes and the loop bound must stay
            // equal.
            string[] lines = { "The sea.", "Trash.", "Fish cry.", "Go!" };
            var panels = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                // Panels start inactive, so the engine sends them no OnEnable, Start or Update
                // until something activates them.
                panels[i] = Inactive("Text" + (i + 1));
                var typing = panels[i].AddComponent<TypingEffect>();
                // The Text sits on the panel object itself, so a panel's name is enough to find
                // its text.
                typing.dialogueText = panels[i].AddComponent<Text>();
                typing.fullText = lines[i];
            }
            var manager = Add<TextManager>("TextManager");
            (manager.Text1panel, manager.Text2panel, manager.Text3panel, manager.Text4panel) = (panels[0], panels[1], panels[2], panels[3]);
            Button("Next", "Game1");
        });

        Scene("Game1", () =>
        {
            // The texture carries only a name, which is how the host and tests show and check the
            // cursor.
            Add<CustomCursor>("Cursor").cursorTexture = new Texture2D { name = "harpoon" };
            for (int i = 1; i <= 3; i++)
            {
                var enemy = Add<Enemy>("Enemy" + i);
                // Points the private field at the enemy's own component. Set throws a
                // NullReferenceException if the type has no non-public instance field of that
                // name.
                Set(enemy, "_enemy", enemy);
                // The body moves the enemy by its velocity every frame.
                enemy.gameObject.AddComponent<Rigidbody2D>();
            }
            var manager = Add<gamemanager>("GameManager");
            manager.StartPanel = Inactive("StartPanel");
            manager.TenPointsPanel = Inactive("TenPointsPanel");
            manager.ThirtyPointsPanel = Inactive("ThirtyPointsPanel");
            manager.HundredPointsPanel = Inactive("HundredPointsPanel");
            var points = Add<POINTS>("Points");
            points.Points = points.gameObject.AddComponent<Text>();
            var accuracy = Add<ShootingAccuracy>("Accuracy");
            accuracy.accuracyText = accuracy.gameObject.AddComponent<Text>();
            Timer("Game2");
            Add<fishmove>("Fish");
            Add<fishmove_slow>("SlowFish");
            Add<fishmove_right>("FishRight");
            Add<fishmove_right_slow>("SlowFishRight");
            // This RectTransform replaces the canvas's Transform, because AddComponent puts any
            // Transform type in the first slot. Its rect gives an 800 by 600 area.
            var canvas = new GameObject("Canvas");
            var rect = canvas.AddComponent<RectTransform>();
            rect.rect = new Rect(0, 0, 800, 600);
            var spawner = canvas.AddComponent<MonoBehavior>();
            spawner.canvasTransform = rect;
            // The bubble prefab stays inactive, so it never runs itself. Clones start active and
            // copy its components in order, so each clone also gets a RectTransform as its
            // transform.
            spawner.objectPrefab = Inactive("Bubble");
            spawner.objectPrefab.AddComponent<RectTransform>();
        });

        Scene("Game2", () =>
        {
            // The cursor object holds the collector, its movement and a circle collider, so the
            // engine can report it overlapping trash, which has a collider too.
            var collector = Add<TrashCollector>("Cursor");
            collector.gameObject.AddComponent<CursorMovement>();
            collector.gameObject.AddComponent<Collider2D>();
            collector.cursor = collector.gameObject;
            collector.clickEffectPrefab = Inactive("Splash");
            collector.clickEffectPrefab.AddComponent<EffectAutoDesroy>();
            var spawner = Add<TrashSpawner>("Spawner");
            // Both prefabs get a behaviour and a collider, and their clones copy both.
            spawner.trashPrefabs = new[] { Inactive("Can"), Inactive("Bottle") };
            foreach (var trash in spawner.trashPrefabs)
            {
                trash.AddComponent<TrashBehavior>();
                trash.AddComponent<Collider2D>();
            }
            var manager = Add<GameManage>("GameManage");
            manager.speedpanel = Inactive("SpeedPanel");
            manager.pointpanel = Inactive("PointPanel");
            var got = Add<POINT_game2>("Got");
            got.Got = got.gameObject.AddComponent<Text>();
            var accuracy = Add<Acc>("Accuracy");
            accuracy.Accu = accuracy.gameObject.AddComponent<Text>();
            Timer("Result");
            Add<TimeController>("TimeController").gameTime = 40;
        });

        Scene("Result", () =>
        {
            var manager = Add<resultManager>("ResultManager");
            // Each Text gets its own named object, so every score can be read by that name.
            manager.Game1 = Add<Text>("Game1");
            manager.Game2 = Add<Text>("Game2");
            manager.ResultText = Add<Text>("Result");
            Button("Next", "Score");
        });

        Scene("Score", () =>
        {
            // Each display writes to a Text on its own object.
            var game1 = Add<RandomNumberDisplay>("Game1Score");
            game1.NumberText = game1.gameObject.AddComponent<Text>();
            var game2 = Add<ReRandomNumberDisplay>("Game2Score");
            game2.NumberText = game2.gameObject.AddComponent<Text>();
            var total = Add<ResRandomNumberDisplay>("TotalScore");
            total.NumberText = total.gameObject.AddComponent<Text>();
            Button("Next", "Ending");
        });

        Scene("Ending", () =>
        {
            var ending = Add<EndingManager>("Ending");
            ending.GoodPanel = Inactive("GoodPanel");
            ending.ExcellentPanel = Inactive("ExcellentPanel");
            ending.PerfectPanel = Inactive("PerfectPanel");
            ending.SumText = Add<Text>("Sum");
        });
    }

    /// <summary>
    /// Wraps the builder so that a "== name ==" header is printed before the scene is built.
    /// </summary>
    static void Scene(string name, Action build)
    {
        SceneManager.Register(name, () =>
        {
            Console.WriteLine($"== {name} ==");
            build();
        });
    }

    /// <summary>
    /// The new object is active and already in the engine's list, and the component is its only one
    /// besides the Transform.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    // A panel or a prefab: an object that starts out of play.
    static GameObject Inactive(string name)
    {
        var go = new GameObject(name);
        // It is deactivated before any frame runs, so Find skips it and its behaviours get no
        // Start until it is activated.
        go.SetActive(false);
        return go;
    }

    static GameObject Button(string name, string sceneName)
    {
        // A SceneChange object; the host's "click" on it calls its Load.
        var button = Add<SceneChange>(name);
        button.sceneName = sceneName;
        return button.gameObject;
    }

    // The Time text, counting down to the EndPanel that leads to the next scene.
    static void Timer(string nextScene)
    {
        var timer = Add<Timer>("Time");
        // The countdown text goes on the same "Time" object through the private TimerText field.
        Set(timer, "TimerText", timer.gameObject.AddComponent<Text>());
        // The end panel is itself a scene button, hidden at first, so "click EndPanel" finds
        // nothing until something activates it.
        timer.panel = Button("EndPanel", nextScene);
        timer.panel.SetActive(false);
    }

    // An inspector value for a private [SerializeField].
    static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
