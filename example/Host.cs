// The example host: plays the engine's part, building each scene as the editor would and running its frames.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
    /// <summary>
    /// Scripts in insertion order, the order Send follows; Play assumes the Levels layout, with the
    /// screen at 0 and the buttons at 1 to 3.
    /// </summary>
    public static List<MonoBehaviour> scene = new();
    /// <summary>
    /// Name of the last scene built; Frame compares it with Application.loadedLevelName to catch a
    /// load that a script requested.
    /// </summary>
    static string loaded;

    static T Add<T>() where T : MonoBehaviour, new() {
        var script = new GameObject().AddComponent<T>();
        scene.Add(script);
        return script;
    }

    /// <summary>
    /// A wrong field name makes GetField return null, so SetValue throws NullReferenceException.
    /// </summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    static GameObject Hidden() => new GameObject { active = false };

    public static void Load(string name) {
        // Setting both names keeps Frame from reloading this same scene; the new list drops the
        // old scripts from later messages.
        loaded = Application.loadedLevelName = name;
        scene = new();
        if (name == "Levels") {
            var levels = new GameObject().AddComponent<Transform>();
            var screen = Add<SC_Levels>();
            Set(screen, "isStarsAvaliable", true);
            Set(screen, "goLevels", levels);
            for (int i = 0; i < 3; i++) {
                var button = Add<SCL_Button>();
                button.label = new Text();
                button.stars = Hidden();
                button.gameObject.AddComponent<Transform>().SetParent(levels);
            }
        } else if (name == "Loading") {
            var loading = Add<SC_Loading>();
            Set(loading, "promoBoard", new Image());
            Set(loading, "promoScreen", new[] { new Sprite(), new Sprite() });
        } else if (name.StartsWith("Game")) {
            var game = Add<GameController>();
            game.timeLabel = new Text();
            game.winPanel = Hidden();
            game.losePanel = Hidden();
            // Select makes a separate tagged object for each checkpoint.
            Add<PointController>().point = Enumerable.Repeat(0, 3).Select(_ => new GameObject { tag = "point" }).ToArray();
            Add<Car>().lamp = new SpriteRenderer();
        }
        Send("Awake");
        Send("Start");
    }

    static void Send(string message) {
        foreach (var script in scene)
            script.SendMessage(message);
    }

    /// <summary>
    /// Example: Frame(0.5f) at time 1 gives deltaTime 0.5 and time 1.5; a level name changed during
    /// the frame is built at its end.
    /// </summary>
    public static void Frame(float seconds) {
        Time.deltaTime = seconds;
        Time.time += seconds;
        Send("FixedUpdate");
        Send("Update");
        if (Application.loadedLevelName != loaded)
            Load(Application.loadedLevelName);
    }

    /// <summary>
    /// Each call adds a new Collider to other; First throws when the scene has no Car.
    /// </summary>
    public static void Touch(string message, GameObject other) =>
        scene.OfType<Car>().First().SendMessage(message, other.AddComponent<Collider>());

    public static void Play(int level) {
        ((SC_Levels)scene[0]).BtnLevel_Click((SCL_Button)scene[level]);
        // These 1.5 s let any scene change started by the click finish before PointController.inst
        // is read.
        for (int i = 0; i < 3; i++)
            Frame(0.5f);
        foreach (var point in PointController.inst.point)
            Touch("OnTriggerEnter", point);
        Touch("OnTriggerStay", new GameObject { tag = "parcing" });
        Touch("OnTriggerStay", new GameObject { tag = "parcing2" });
        // These 1.25 s exceed the full second of parking the tests wait for.
        for (int i = 0; i < 5; i++)
            Frame(0.25f);
    }

    static void Main() {
        Load("Levels");
        Play(2);
        Console.WriteLine($"{loaded} {GameController.inst.timeLabel.text} won: {GameController.inst.winPanel.active}");
    }
}
