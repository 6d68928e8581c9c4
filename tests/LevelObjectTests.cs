/*
 * Covers the smaller level scripts: chasing stars, buttons and their gate, removers, one-shot
 * spawners, movers, music keepers that survive scene loads, a delayed scene load, a restarter and
 * a sparks effect. Each test builds its objects with Script or Keeper, usually lets one
 * Engine.Step run their start-up code, then raises contacts by hand. It checks positions,
 * PlayerPrefs, animator integers, played sounds and object counts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets._2D;
using UnityStandardAssets.Copy._2D;
using Xunit;

public class LevelObjectTests : GameTest
{
    /// <summary>
    /// Spawners that add an untagged object show up as a rise in this count.
    /// </summary>
    private static int Untagged() => GameObject.FindGameObjectsWithTag("Untagged").Length;

    [Fact]
    public void StarChasesTheBallAndCountsOnce()
    {
        PlatformerCharacter2D ball = Level();
        // After 2 s, entering the star zone starts the star toward the ball. One frame brings its
        // distance from the origin from √(10² + 3²) ≈ 10.4403 down to about 10.3403, a step of
        // 0.1.
        Engine.Run(2);
        Enter(ball, Program.starzone.transform);
        Engine.Step();
        Vector3 p = Program.star.transform.position;
        Assert.Equal(System.Math.Sqrt(10 * 10 + 3 * 3) - 0.1, System.Math.Sqrt(p.x * p.x + p.y * p.y), 4);
        // Two entries play the star's clip once and set ostate 1. The star is counted and
        // destroyed between 0.48 s and 0.52 s.
        Enter(Program.star.transform, ball);
        Enter(Program.star.transform, ball);
        var star = Program.star.GetComponent<fallowplayer>();
        Assert.Equal(new[] { star.myclip }, star.GetComponent<AudioSource>().played);
        Assert.Equal(1, star.GetComponent<Animator>().GetInteger("ostate"));
        Engine.Run(0.48f);
        Assert.Equal(0, Pref("star"));
        Engine.Run(0.04f);
        Assert.Equal(1, Pref("star"));
        Assert.True(Program.star == null);
    }

    [Fact]
    public void BlueZoneAndRedStar()
    {
        GameObject ball = Program.Make("ball", "p");
        var zone = Script<fallowb>();
        zone.myfallow = Script<fallowplayer>();
        var red = Script<fallowplayer1>();
        red.myclip = new AudioClip();
        // Console.Error is captured across the blue zone's two seconds so that the test can
        // require nothing to have been written. The original writer is put back before that
        // assertion.
        var errors = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Error;
        System.Console.SetError(errors);
        Engine.Step();
        // Entering fallowb sets isfallow 1 on the star it is wired to.
        Enter(zone, ball.transform);
        Assert.Equal(1, zone.myfallow.isfallow);
        Engine.Run(2.02f);
        System.Console.SetError(console);
        Assert.Equal("", errors.ToString());
        // The rr and ball entries together play the red star's clip once and set rstate 1. Within
        // 0.5 s, a star is counted and the red star is destroyed.
        Enter(red, Program.Make("rr", "rr").transform);
        Enter(red, ball.transform);
        Assert.Single(red.GetComponent<AudioSource>().played);
        Assert.Equal(1, red.GetComponent<Animator>().GetInteger("rstate"));
        Engine.Run(0.5f);
        Assert.Equal(1, Pref("star"));
        Assert.True(red == null);
    }

    private static open Gate()
    {
        var gate = Script<open>();
        // The gate moves 1 per frame between s1 at y = 5 and s2, which stays at the origin.
        gate.step = 1;
        gate.s1 = Program.Make("open point").transform;
        gate.s1.position = new Vector3(0, 5, 0);
        gate.s2 = Program.Make("closed point").transform;
        return gate;
    }

    private static passvarible Button(string tag, out open gate)
    {
        gate = Gate();
        var button = Script<passvarible>();
        button.myopenscript = gate;
        button.audioSource = button.GetComponent<AudioSource>();
        Engine.Step();
        // The entering object's name and tag are both the given tag.
        Enter(button, Program.Make(tag, tag).transform);
        return button;
    }

    [Fact]
    public void ButtonOpensTheGateWhileHeld()
    {
        // A box sets isopen 1 and press 1 and plays one sound, and the gate is at y = 2 after two
        // frames. The box leaving sets isopen 2 and press 0, and the gate is back at y = 1 the
        // next frame.
        passvarible button = Button("box", out open gate);
        Assert.Equal(1, gate.isopen);
        Assert.Equal(1, button.GetComponent<Animator>().GetInteger("press"));
        Assert.Single(button.audioSource.played);
        Engine.Step(2);
        Assert.Equal(2, gate.transform.position.y);
        Engine.Contact("OnTriggerExit2D", button.gameObject, GameObject.FindGameObjectWithTag("box"));
        Assert.Equal(2, gate.isopen);
        Assert.Equal(0, button.GetComponent<Animator>().GetInteger("press"));
        Engine.Step();
        Assert.Equal(1, gate.transform.position.y);
    }

    [Fact]
    public void OtherTagsPressNoButton()
    {
        Button("g", out open gate);
        var button1 = Script<passvarible1>();
        button1.myopenscript = gate;
        Engine.Step();
        // Neither the g object on passvarible nor the zom object on passvarible1 changes isopen
        // from 0.
        Enter(button1, Program.Make("zombie", "zom").transform);
        Assert.Equal(0, gate.isopen);
    }

    [Fact]
    public void PlayerButtonKeepsTheGateOpen()
    {
        open gate = Gate();
        var button = Script<passvarible1>();
        button.myopenscript = gate;
        button.audioSource = button.GetComponent<AudioSource>();
        Engine.Step();
        GameObject ball = Program.Make("ball", "p");
        // passvarible1 keeps isopen at 1 even after the ball leaves. It plays one sound, and press
        // falls back to 0 within 0.3 s.
        Enter(button, ball.transform);
        Engine.Contact("OnTriggerExit2D", button.gameObject, ball);
        Assert.Equal(1, gate.isopen);
        Assert.Single(button.audioSource.played);
        Engine.Run(0.3f);
        Assert.Equal(0, button.GetComponent<Animator>().GetInteger("press"));
    }

    private static (MonoBehaviour, GameObject, string)[] Removers()
    {
        var a = Script<destroyfallowblock>();
        var b = Script<orangedestoy>();
        var c = Script<reddestroy>();
        var d = Script<destroyother>();
        a.destroyit = Program.Make("block");
        b.block = Program.Make("block");
        c.block = Program.Make("block");
        d.myobject = Program.Make("block");
        // Each remover is paired with the object wired to it and the tag that triggers it.
        return new (MonoBehaviour, GameObject, string)[] { (a, a.destroyit, "threelife"), (b, b.block, "orange"), (c, c.block, "red"), (d, d.myobject, "p") };
    }

    [Fact]
    public void RemoversTakeTheirLinkedObject()
    {
        foreach (var (remover, linked, tag) in Removers())
        {
            // The tag is passed as the assertion message, so a failure names its remover.
            Enter(remover, Program.Make(tag, tag).transform);
            Assert.True(linked == null, tag);
        }
    }

    [Fact]
    public void AnotherTagRemovesNothing()
    {
        GameObject other = Program.Make("blue", "blue");
        foreach (var (remover, linked, _) in Removers())
        {
            // A blue object entering every remover removes nothing.
            Enter(remover, other.transform);
            Assert.False(linked == null);
        }
    }

    [Fact]
    public void SpawnersSpawnOnceOnTheFirstEntry()
    {
        var coin = Script<insprf>();
        coin.insobject = Program.Make("coin", "coin");
        var rock = Script<l61>();
        rock.l1 = Program.Make("rock", "rock");
        (rock.a, rock.b, rock.c) = (1, 2, 3);
        var voice = Script<l62>();
        var level = Script<prefins>();
        Engine.Step();
        // prefins makes its level1 copy during start-up, so Instantiate's "(Clone)" suffix is
        // already on the name.
        Assert.Equal("level1(Clone)", level.level1.name);
        int blank = Untagged();
        GameObject ball = Program.Make("ball", "p");
        // Two rounds of entries still leave just 2 coins, 2 rocks and one new untagged object, so
        // each spawner acts only on its first entry.
        for (int entry = 0; entry < 2; entry++)
        {
            Enter(coin, ball.transform);
            Enter(rock, ball.transform);
            Enter(voice, ball.transform);
        }
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("coin").Length);
        Assert.Equal(new Vector3(1, 2, 3), GameObject.FindGameObjectsWithTag("rock")[1].transform.position);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("rock").Length);
        Assert.Equal(blank + 1, Untagged());
    }

    [Fact]
    public void Movers()
    {
        var spin = Script<rotateit>();
        var push = Script<updownforce>();
        push.myforce = 50;
        var left = Script<trans>();
        var right = Script<trans1>();
        var text = Script<textup>();
        left.s1 = right.s1 = text.s1 = Program.Make("target").transform;
        left.s1.position = new Vector3(3, 0, 0);
        left.step = right.step = text.step = 1;
        Enter(spin, Program.Make("l", "l").transform);
        // After 11 frames, rotateit has turned -22 degrees, -2 per frame. updownforce's body is at
        // x = -10 × FrameTime and y = 11 × 50 × FrameTime. trans and textup have reached the
        // target at x = 3.
        Engine.Step(11);
        Assert.Equal(-22, spin.transform.eulerAngles.z, 4);
        Assert.Equal(new Vector2(-10 * Engine.FrameTime, 11 * 50 * Engine.FrameTime), push.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(3, left.transform.position.x);
        Assert.Equal(3, text.transform.position.x);

        // After the r and rb entries, one frame turns the spin back by 2 degrees to -20, and the
        // upward speed is one push lower, 10 × 50 × FrameTime.
        Enter(spin, Program.Make("r", "r").transform);
        Enter(push, Program.Make("rb", "rb").transform);
        Engine.Step();
        Assert.Equal(-20, spin.transform.eulerAngles.z, 4);
        Assert.Equal(10 * 50 * Engine.FrameTime, push.GetComponent<Rigidbody2D>().velocity.y, 4);

        GameObject ball = Program.Make("ball", "p");
        // trans writes leftforce 1 and rightforce 0 on the ball's entry, and trans1 writes the
        // reverse.
        Enter(left, ball.transform);
        Assert.Equal((1, 0), (Pref("leftforce"), Pref("rightforce")));
        Enter(right, ball.transform);
        Assert.Equal((0, 1), (Pref("leftforce"), Pref("rightforce")));
        // Calling mylevel directly loads the scene named star on the next frame.
        text.mylevel();
        Engine.Step();
        Assert.Equal("star", SceneManager.GetActiveScene().name);
    }

    private static GameObject Keeper<T>() where T : MonoBehaviour, new()
    {
        // The object is made inactive so that the script is attached first. Activating it then
        // runs the script's start-up at once: the ins flags read 1 with no Engine.Step.
        GameObject o = Program.Make(typeof(T).Name, active: false);
        o.AddComponent<T>();
        o.SetActive(true);
        return o;
    }

    [Fact]
    public void MusicSurvivesSceneLoadsUntilDestroyed()
    {
        GameObject keeper = Keeper<donot>(), keeper3 = Keeper<donot3>();
        Assert.Equal((1, 1), (Pref("ins"), Pref("ins3")));
        // newaudio and newaudio3 start while the ins flags are set, so there is still a single
        // music object and no new untagged one.
        var music = Script<newaudio>();
        music.audio = Program.Make("music", "music");
        var music3 = Script<newaudio3>();
        int blank = Untagged();
        Engine.Step();
        Assert.Single(GameObject.FindGameObjectsWithTag("music"));
        Assert.Equal(blank, Untagged());

        // After the load, the keepers survive and the plain script is gone.
        Application.LoadLevel("next");
        Engine.Step();
        Assert.False(keeper == null || keeper3 == null);
        Assert.True(music == null);
        // With the ins flags cleared, a new pair gives a second music object and one untagged
        // object.
        PlayerPrefs.SetInt("ins", 0);
        PlayerPrefs.SetInt("ins3", 0);
        Script<newaudio>().audio = Program.Make("music", "music");
        Script<newaudio3>();
        blank = Untagged();
        Engine.Step();
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("music").Length);
        Assert.Equal(blank + 1, Untagged());

        // destorynew removes both keepers within two frames. After another load, fresh keepers of
        // all four types survive two frames.
        Script<destorynew>();
        Engine.Step(2);
        Assert.True(keeper == null && keeper3 == null);

        Application.LoadLevel("again");
        Engine.Step();
        GameObject[] again = { Keeper<donot>(), Keeper<donot1>(), Keeper<donot2>(), Keeper<donot3>() };
        Engine.Step(2);
        Assert.DoesNotContain(again, o => o == null);
    }

    [Fact]
    public void ExampleClassStaysOnlyWhenNotCreated()
    {
        GameObject kept = Keeper<ExampleClass>();
        // An ExampleClass activated with created already 1 destroys itself at once, while the
        // first one survives a scene load.
        GameObject o = Program.Make("created", active: false);
        o.AddComponent<ExampleClass>().created = 1;
        o.SetActive(true);
        Assert.True(o == null);
        Application.LoadLevel("next");
        Engine.Step();
        Assert.False(kept == null);
    }

    [Fact]
    public void AddwaitLoadsTheMenuOneSecondLater()
    {
        var wait = Script<addwait>();
        wait.menu = "menu";
        wait.StartCoroutine(wait.DelaySomething1());
        // 49 steps stay short of the one-second delay and the scene is unchanged. The 50th step
        // loads menu.
        Engine.Step(49);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Engine.Step();
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RestarterReloadsTheSceneForPlayerOnly()
    {
        int builds = 0;
        Restarter restarter = null;
        // The builder counts its runs and keeps the latest Restarter. A p-tagged ball leaves
        // builds at 1, while a Player-tagged object reloads the scene and rebuilds it once more.
        Engine.AddScene("level", () => { builds++; restarter = Script<Restarter>(); });
        Application.LoadLevel("level");
        Engine.Step();
        Enter(restarter, Program.Make("ball", "p").transform);
        Engine.Step();
        Assert.Equal(1, builds);
        Enter(restarter, Program.Make("player", "Player").transform);
        Engine.Step();
        Assert.Equal(2, builds);
    }

    [Fact]
    public void SparksFadeAndTheListenSignShowsOnEntry()
    {
        var sparks = Script<spcontroller>();
        // Script adds no ParticleSystem, so one is attached here for spcontroller to find.
        ParticleSystem particles = sparks.gameObject.AddComponent<ParticleSystem>();
        var sign = Script<lestineffect>();
        sign.mylisten = Program.Make("listen");
        Engine.Step();
        // The listen sign starts hidden and is shown by the ball's entry.
        Assert.False(sign.mylisten.activeSelf);
        Enter(sign, Program.Make("ball", "p").transform);
        Assert.True(sign.mylisten.activeSelf);
        // Emission stays on through 0.78 s and is off on the next frame, when the sparks object is
        // also destroyed.
        Engine.Run(0.78f);
        Assert.True(particles.enableEmission);
        Engine.Step();
        Assert.False(particles.enableEmission);
        Assert.True(sparks == null);
    }
}
