/*
 * Plays out the three boss fights. Each boss is built from Script objects whose fields are wired
 * as the Inspector would and is struck by a ball through contacts raised by hand. The tests follow
 * stars, hearts and per-level scores in PlayerPrefs, animator integers, and which markers among f1
 * to f6 go off as stomps add up. Boss one needs both lamps off before a stomp counts. Boss two
 * counts airborne stomps. Boss three counts boss contacts and zombie kills on mylagcounter.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;
using Xunit;

public class BossTests : GameTest
{
    /// <summary>Wires a field by name, as the Inspector does.</summary>
    private static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    /// <summary>Markers f1..f5 share one object, so f6 and the rest can be told apart.</summary>
    private static GameObject Markers(object boss)
    {
        GameObject rest = Program.Make("f1-f5");
        // The same object is assigned to f1 through f5, so switching off any of them switches off
        // all five.
        for (int i = 1; i <= 5; i++) Set(boss, "f" + i, rest);
        Set(boss, "f6", Program.Make("f6"));
        return rest;
    }

    private static boss1 Boss1(Rigidbody2D ball, out redoff red, out greenoff green)
    {
        var b = Script<boss1>();
        // The boss's own object is its orgzom, which the last test expects to be destroyed.
        b.orgzom = b.gameObject;
        b.playerbody = ball;
        b.menuobject = Program.Make("menu");
        b.rscript = Script<reds>();
        b.gscript = Script<greens>();
        b.forboss1script = Script<forboss1>();
        Markers(b);
        red = Script<redoff>();
        // Each lamp script holds the boss it reports to. The single step then runs every start-up
        // before the test acts.
        red.boss1script = b;
        green = Script<greenoff>();
        green.boss1script = b;
        Engine.Step();
        return b;
    }

    [Fact]
    public void BossOneFallsToSixStompsWithBothLampsOff()
    {
        Rigidbody2D ball = Ball();
        boss1 b = Boss1(ball, out redoff red, out greenoff green);
        // Touching both lamps turns them off after a delay between 0.88 s and 0.94 s. At that
        // point the reds, greens and forboss1 animators all show their off flags.
        Hit(red, ball);
        Hit(green, ball);
        Engine.Run(0.88f);
        Assert.Equal(0, b.rscript.amin.GetInteger("redoff"));
        Engine.Run(0.06f);
        Assert.Equal(1, b.rscript.amin.GetInteger("redoff"));
        Assert.Equal(1, b.gscript.amin.GetInteger("greenoff"));
        Assert.Equal(1, b.forboss1script.amin.GetInteger("rgoff"));

        // A stomp with both lamps off bounces the ball at 5000 × FrameTime and adds a star. A
        // frame later f6 is off while the shared f1 to f5 object is still on.
        Hit(b, ball);
        Assert.Equal(5000 * Engine.FrameTime, ball.velocity.y, 4);
        Assert.Equal(1, Pref("star"));
        Engine.Step();
        Assert.False(b.f6.activeSelf);
        Assert.True(b.f5.activeSelf);
        Engine.Run(0.7f);
        // After 0.7 s, rgoff is back at 0, so each later stomp in the loop turns the lamps off
        // again first.
        Assert.Equal(0, b.rgoff);
        // Five more rounds bring the stars to 6 and zstate to 1. A frame later the shared marker
        // is off.
        for (int stomp = 2; stomp <= 6; stomp++)
        {
            Hit(red, ball);
            Hit(green, ball);
            Engine.Run(1);
            Hit(b, ball);
        }
        Assert.Equal(6, Pref("star"));
        Assert.Equal(1, b.GetComponent<Animator>().GetInteger("zstate"));
        Engine.Step();
        Assert.False(b.f1.activeSelf);
        // A second later, level24score is 15 and the boss and menu object are destroyed.
        Engine.Run(1);
        Assert.Equal(15, Pref("level24score"));
        Assert.True(b == null && b.menuobject == null);
    }

    [Fact]
    public void StompWithALampOnCostsAHeart()
    {
        Rigidbody2D ball = Ball();
        boss1 b = Boss1(ball, out redoff red, out _);
        // Only the red lamp is off and leftforce is set, so the stomp costs a heart and pushes the
        // ball to exactly (-60, 52). The sum of 0 checks that no star, hit count or red-off flag
        // was recorded.
        PlayerPrefs.SetInt("life1", 3);
        PlayerPrefs.SetInt("leftforce", 1);
        Hit(red, ball);
        Engine.Run(1);
        Hit(b, ball);
        Assert.Equal(2, Pref("life1"));
        Assert.Equal(new Vector2(-60, 52), ball.velocity);
        Assert.Equal(0, Pref("star") + b.zhcounter + b.redoff);
    }

    [Fact]
    public void BossTwoFallsToSixStomps()
    {
        Rigidbody2D ball = Ball();
        var b = Script<boss2>();
        b.orgzom = b.gameObject;
        b.player = ball.gameObject;
        b.mylevelcontrol = Program.Make("level control");
        Markers(b);
        var hand = Script<handdestroy1>();
        hand.shand = Program.Make("hand");
        // Each of the five stomps after the 1.1 s wait adds 3550 × FrameTime to the ball's upward
        // speed, so the sum is 17750 × FrameTime.
        Engine.Run(1.1f);
        for (int stomp = 1; stomp <= 5; stomp++) Hit(b, ball);
        Assert.Equal(5 * 3550 * Engine.FrameTime, ball.velocity.y, 2);
        // A frame after the fifth stomp, the hand animator reads 1, and a second later the hand
        // object is destroyed.
        Engine.Step();
        Assert.Equal(1, hand.GetComponent<Animator>().GetInteger("hand"));
        Engine.Run(1);
        Assert.True(hand.shand == null);

        // The sixth stomp makes 6 stars. zstate turns to 1 between 0.38 s and 0.42 s. By about 1.1
        // s, level12score is 15 and the boss and level control are destroyed.
        Hit(b, ball);
        Assert.Equal(6, Pref("star"));
        Engine.Run(0.38f);
        Assert.Equal(0, b.GetComponent<Animator>().GetInteger("zstate"));
        Engine.Run(0.04f);
        Assert.Equal(1, b.GetComponent<Animator>().GetInteger("zstate"));
        Engine.Run(0.7f);
        Assert.Equal(15, Pref("level12score"));
        Assert.True(b == null && b.mylevelcontrol == null);
    }

    [Fact]
    public void GroundedHitCostsAHeart()
    {
        Rigidbody2D ball = Ball();
        var b = Script<boss2>();
        b.player = ball.gameObject;
        Markers(b);
        PlayerPrefs.SetInt("life1", 3);
        // With isground 1 the contact counts against the ball: rightforce is set, a heart is lost
        // and zhcounter stays 0.
        PlayerPrefs.SetInt("isground", 1);
        PlayerPrefs.SetInt("rightforce", 1);
        Engine.Run(1.1f);
        Hit(b, ball);
        Assert.Equal(2, Pref("life1"));
        Assert.Equal(0, b.zhcounter);
    }

    private static boss3 Boss3()
    {
        var b = Script<boss3>();
        b.orgzom = b.gameObject;
        b.forboss2script = Script<forboss1>();
        b.t1 = Program.Make("t1");
        b.t2 = Program.Make("t2");
        b.mylevel = Program.Make("level");
        Markers(b);
        // Six logs lag1 to lag6 and six fz markers are wired by field name, and 1.1 s passes
        // before the test's first contact.
        for (int i = 1; i <= 6; i++)
        {
            Set(b, "lag" + i, Script<forzomlag>());
            Set(b, "fz" + i, Program.Make("fz" + i));
        }
        Engine.Run(1.1f);
        return b;
    }

    /// <summary>A boss-3 zombie stomped by the ball; 1 s later it sets the boss rolling.</summary>
    private static void KillZombie(boss3 b, Component ball)
    {
        var z = Script<zombiscriptforboss3>();
        z.myboss3 = b;
        z.orgzom = z.gameObject;
        z.playerbody = ball.GetComponent<Rigidbody2D>();
        Engine.Step();
        Hit(z, ball);
        // The 1.02 s covers the zombie's one-second delay plus a frame.
        Engine.Run(1.02f);
    }

    [Fact]
    public void BossThreeDropsLogsOnOddCountsAndFallsAfterTwelve()
    {
        PlatformerCharacter2D ball = Level();
        boss3 b = Boss3();
        Assert.Equal(1, b.forboss2script.rgoff);
        // The first boss contact brings mylagcounter to 1 within two frames. It destroys lag1,
        // shows fz1, turns f6 off, sets stopit to 0 and drops rgoff from 1 to 0.
        Hit(b, ball);
        Engine.Step(2);
        Assert.Equal(1, Pref("mylagcounter"));
        Assert.True(b.lag1 == null);
        Assert.True(b.fz1.activeSelf);
        Assert.False(b.f6.activeSelf);
        Assert.Equal(0, b.stopit);
        Assert.Equal(0, b.forboss2script.rgoff);

        // A zombie kill brings the count to 2 and sets stopit to 1. lag2 still exists, so this
        // even count drops no log.
        KillZombie(b, ball);
        Assert.Equal(2, Pref("mylagcounter"));
        Assert.Equal(1, b.stopit);
        Engine.Step(2);
        Assert.False(b.lag2 == null);
        // Each round adds an odd count from a boss contact and an even one from a zombie, so five
        // rounds reach 12. By then lag6 is gone, fz6 is shown and the shared marker is off.
        for (int count = 3; count <= 11; count += 2)
        {
            Hit(b, ball);
            Engine.Step(2);
            KillZombie(b, ball);
        }
        Assert.True(b.lag6 == null);
        Assert.True(b.fz6.activeSelf);
        Assert.False(b.f1.activeSelf);
        Assert.Equal(12, Pref("mylagcounter"));
        Assert.Equal(0, b.GetComponent<Animator>().GetInteger("bl1"));

        // The contact after 12 sets bl1. A second later level36score is 15, and the boss, t1, t2
        // and level are destroyed.
        Hit(b, ball);
        Assert.Equal(1, b.GetComponent<Animator>().GetInteger("bl1"));
        Engine.Run(1);
        Assert.Equal(15, Pref("level36score"));
        Assert.True(b == null && b.t1 == null && b.t2 == null && b.mylevel == null);
    }

    [Fact]
    public void HitWhileStoppedCostsAHeart()
    {
        PlatformerCharacter2D ball = Level();
        boss3 b = Boss3();
        PlayerPrefs.SetInt("leftforce", 1);
        // The first contact stops the boss. A second contact with leftforce set costs a heart and
        // leaves mylagcounter at 1.
        Hit(b, ball);
        Engine.Step(2);
        Hit(b, ball);
        Assert.Equal(2, Pref("life1"));
        Assert.Equal(1, Pref("mylagcounter"));
    }
}
