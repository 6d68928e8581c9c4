// The start: one play-through of the menu and a level. Unity would load the scenes and call the
// scripts; here this program does that part through the engine stand-in in stubs/: it builds the
// two scenes with their public fields wired as the Inspector would, steps frames, clicks buttons,
// sets input and delivers contacts. All that happens in the game is the scripts' doing.
using System;
using System.Linq;
using EaseTools;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Copy._2D;

public static class Program
{
    /// <summary>
    /// Scene names: both are registered in Main, and the menu gets Level through its fristsence
    /// field.
    /// </summary>
    public const string Menu = "menusence", Level = "level1";

    // What the scene builders made last, for the play-through (and the tests) to act on.
    public static UIManager2 menu;
    public static UIManager1 pausebar;
    public static PlatformerCharacter2D ball;
    public static GameObject cameraObject, ground, zombie, checkpoint, star, starzone, hazard, pausebutton, son, soff;

    /// <summary>
    /// Engine.Run rounds seconds to 0.02 s frames, so Run(1.0f) is 50 frames, Run(1.1f) 55 and
    /// Run(0.6f) 30; these counts decide how far timers and WaitForSeconds coroutines get between
    /// the checks.
    /// </summary>
    public static void Main()
    {
        Engine.AddScene(Menu, BuildMenu);
        Engine.AddScene(Level, BuildLevel);
        // LoadLevel only records the scene; the first stepped frame loads it at its end by running
        // BuildMenu, and the second gives the new behaviours Start, FixedUpdate and Update.
        Application.LoadLevel(Menu);
        Engine.Step(2);
        Show("menu loaded");

        menu.fristpage();
        Engine.Run(1.0f);
        // One frame for a load requested during the run to finish at its end, one more to start
        // the new scene's behaviours.
        Engine.Step(2);
        Show("start clicked, level loaded");

        // The ground has no collider, so Contact adds a plain Collider2D; both sides then get
        // OnCollisionEnter2D with a Collision2D naming the other.
        Engine.Contact("OnCollisionEnter2D", ball.gameObject, ground);
        Input.SetAxis("Horizontal", 1);
        Engine.Step(10);
        Show("rolled right on the ground");
        // The press counts for one frame, and in it FixedUpdate runs before Update:
        // Platformer2DUserControl latches m_Jump in Update, and only the second frame's
        // FixedUpdate passes jump true to Move, hence Step(2).
        Input.PressButton("Jump");
        Engine.Step(2);
        Show("jumped");

        Input.SetAxis("Horizontal", 0);
        Engine.Run(1.0f);
        Engine.Contact("OnCollisionExit2D", ball.gameObject, ground);
        Engine.Contact("OnCollisionEnter2D", ball.gameObject, zombie);
        Engine.Run(1.1f);
        Show("stomped the zombie");

        Engine.Contact("OnTriggerEnter2D", ball.gameObject, checkpoint);
        Show("touched checkpoint c1");

        Engine.Contact("OnTriggerEnter2D", ball.gameObject, starzone);
        Engine.Step(10);
        Engine.Contact("OnTriggerEnter2D", star, ball.gameObject);
        Engine.Run(0.6f);
        Show("star chased and caught");

        pausebar.pauseit();
        // Were timeScale 0 now, these frames would run Update but no FixedUpdate, and scaled time,
        // which WaitForSeconds counts in, would stand still.
        Engine.Step(10);
        Show("paused");
        pausebar.resumit();
        Engine.Step();
        Show("resumed");

        Engine.Contact("OnCollisionEnter2D", ball.gameObject, hazard);
        Engine.Run(0.6f);
        Show("hit a hazard");
        Engine.Run(1.0f);
        Show("level reloaded at the checkpoint");
    }

    private static void Show(string what)
    {
        // is not null tests the reference itself while == uses Object's operator, which treats
        // destroyed objects as null, so only built-then-destroyed objects are listed; a reload
        // replaces these fields with fresh objects.
        string removed = string.Join(",", new[] { zombie, checkpoint, star }
            .Where(o => o is not null && o == null).Select(o => o.name)); // destroyed: null to Unity
        // The first active, undestroyed object tagged p, or null when none is left, hence the
        // null-conditional reads below; PlayerPrefs.GetInt gives 0 for a key never set.
        GameObject player = GameObject.FindGameObjectWithTag("p");
        Console.WriteLine($"{what,-34} scene={SceneManager.GetActiveScene().name} star={PlayerPrefs.GetInt("star")} " +
            $"life1={PlayerPrefs.GetInt("life1")} totallives={PlayerPrefs.GetInt("totallives")} " +
            $"checkpointvalue={PlayerPrefs.GetInt("checkpointvalue")} timeScale={Time.timeScale} turn={player?.transform.eulerAngles.z:0.##} " +
            $"velocity={player?.GetComponent<Rigidbody2D>().velocity} removed=[{removed}]");
    }

    /// <summary>Makes an object with a tag; the host wires its fields before it is activated.</summary>
    public static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        // Behaviours added to an active object wake inside AddComponent, so builders pass active
        // false, wire fields, then call SetActive(true).
        o.SetActive(active);
        return o;
    }

    public static void BuildMenu()
    {
        // Inactive so UIManager2 and timewati wake only at the SetActive below, with every field
        // wired.
        GameObject o = Make("menu", active: false);
        menu = o.AddComponent<UIManager2>();
        menu.audioSource = o.AddComponent<AudioSource>();
        menu.playbutton2 = new AudioClip { name = "click" };
        menu.soundon = Make("soundon");
        menu.soundoff = Make("soundoff");
        menu.setting = Make("setting", active: false);
        menu.player = Make("player").AddComponent<EaseUI>();
        menu.zombi = Make("zombi").AddComponent<EaseUI>();
        menu.name = Make("name").AddComponent<EaseUI>();
        menu.fristsence = Level;
        o.AddComponent<timewati>().totallivetext = Make("lives").AddComponent<Text>();
        o.SetActive(true);
    }

    public static void BuildLevel()
    {
        // CameraFollow's Start looks up the p object on the next frame, when the ball built below
        // already exists and is active.
        cameraObject = Make("camera", "MainCamera");
        cameraObject.transform.position = new Vector3(0, 0, -10);
        cameraObject.AddComponent<CameraFollow>();
        ground = Make("ground", "g");
        Make("cc1", "cc1");
        Make("cc2", "cc2");
        checkpoint = Make("c1", "c1");

        // Both ball scripts wake together at the SetActive below, after every component and field
        // is in place.
        GameObject o = Make("ball", "p", false);
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<CircleCollider2D>();
        o.AddComponent<Animator>();
        o.AddComponent<AudioSource>();
        ball = o.AddComponent<PlatformerCharacter2D>();
        o.AddComponent<Platformer2DUserControl>();
        ball.myclip = new AudioClip { name = "jump" };
        ball.mypush = new AudioClip { name = "push" };
        ball.mycheckpoint = new AudioClip { name = "checkpoint" };
        ball.mydie = new AudioClip { name = "die" };
        ball.tlifetext = Make("lives text").AddComponent<Text>();
        ball.myimage = Make("star bar").AddComponent<Image>();
        ball.h1 = Make("h1");
        ball.h2 = Make("h2");
        ball.h3 = Make("h3");
        ball.mypos1 = Make("checkpoint 1 place").transform;
        ball.mypos1.position = new Vector3(20, 1, 0);
        ball.mypos2 = Make("checkpoint 2 place").transform;
        o.SetActive(true);

        // Built like the ball, at x 5; orgzom points at the zombie itself.
        zombie = Make("zombie", "zom", false);
        zombie.transform.position = new Vector3(5, 0, 0);
        zombie.AddComponent<Rigidbody2D>();
        zombie.AddComponent<PolygonCollider2D>();
        zombie.AddComponent<Animator>();
        zombie.AddComponent<AudioSource>();
        var z = zombie.AddComponent<zombiscript1>();
        z.mydes = new AudioClip { name = "zombie dies" };
        z.moveforce = 10;
        z.orgzom = zombie;
        zombie.SetActive(true);

        star = Make("star", "star", false);
        star.transform.position = new Vector3(10, 3, 0);
        star.AddComponent<AudioSource>();
        star.AddComponent<Animator>();
        star.AddComponent<PolygonCollider2D>();
        var s = star.AddComponent<fallowplayer>();
        s.myclip = new AudioClip { name = "star" };
        s.step = 0.1f;
        star.SetActive(true);
        starzone = Make("star zone");
        starzone.AddComponent<fallowo>().myfallow = s;

        hazard = Make("spikes", "threelife");
        pausebutton = Make("pause button", "onpause");
        son = Make("sound on", "son");
        soff = Make("sound off", "soff");
        // Inactive until pausemenu is set, so it is in place when UIManager1 wakes.
        o = Make("pause bar", active: false);
        pausebar = o.AddComponent<UIManager1>();
        pausebar.pausemenu = Make("pause menu");
        o.SetActive(true);
    }
}
