using UnityEngine;
using UnityStandardAssets.Copy._2D;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and builds what it needs, as the example does.</summary>
public abstract class GameTest
{
    protected GameTest() => Engine.Reset();

    /// <summary>An active object carrying the script and the engine parts the scripts look up.</summary>
    protected static T Script<T>(string tag = "Untagged") where T : MonoBehaviour, new()
    {
        GameObject o = Program.Make(typeof(T).Name, tag);
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<PolygonCollider2D>();
        o.AddComponent<Animator>();
        o.AddComponent<AudioSource>();
        return o.AddComponent<T>();
    }

    /// <summary>A ball for the scripts that read PlayerPrefs or a wired body: it only needs a body to bounce.</summary>
    protected static Rigidbody2D Ball() => Program.Make("ball", "p").AddComponent<Rigidbody2D>();

    /// <summary>The example's level, loaded as a scene with these lives left, its Starts run.</summary>
    protected static PlatformerCharacter2D Level(int totallives = 5)
    {
        PlayerPrefs.SetInt("totallives", totallives);
        Engine.AddScene(Program.Level, Program.BuildLevel);
        Application.LoadLevel(Program.Level);
        Engine.Step(2);
        return Program.ball;
    }

    protected static void Hit(Component a, Component b) => Engine.Contact("OnCollisionEnter2D", a.gameObject, b.gameObject);
    protected static void Enter(Component a, Component b) => Engine.Contact("OnTriggerEnter2D", a.gameObject, b.gameObject);
    protected static int Pref(string key) => PlayerPrefs.GetInt(key);
}
