/*
 * Exercises the single zombies, the bomb and the zombie head. Each is built with Script, wired by
 * hand, often given time with Engine.Run, then hit or entered by a ball. Assertions read the
 * bounce given to the ball, star and heart counts in PlayerPrefs, animator integers, and when
 * objects are destroyed, which shows each enemy's order of reaction and removal.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;
using Xunit;

public class EnemyTests : GameTest
{
    private static zombiscript Zombie()
    {
        var z = Script<zombiscript>("zom");
        z.moveforce = 10;
        // orgzom is the zombie's own object, destroyed last. bjoin is a separate object removed
        // earlier.
        z.orgzom = z.gameObject;
        z.bjoin = Program.Make("join");
        return z;
    }

    [Fact]
    public void ZombieRollsTurnsAndIsStomped()
    {
        Rigidbody2D ball = Ball();
        zombiscript z = Zombie();
        // By 1.1 s the zombie rolls toward positive x with a negative tilt. Entering a marker
        // tagged r lowers its x speed on the next frame.
        Engine.Run(1.1f);
        Rigidbody2D body = z.GetComponent<Rigidbody2D>();
        Assert.True(body.velocity.x > 0);
        Assert.True(z.transform.eulerAngles.z < 0);
        Enter(z, Program.Make("marker", "r").transform);
        float vx = body.velocity.x;
        Engine.Step();
        Assert.True(body.velocity.x < vx);

        // A stomp bounces the ball at 3500 × FrameTime, adds a star and sets state 1. bjoin is
        // gone by 0.3 s, but the zombie itself only goes by 0.8 s.
        Hit(z, ball);
        Assert.Equal(3500 * Engine.FrameTime, ball.velocity.y, 4);
        Assert.Equal(1, Pref("star"));
        Assert.Equal(1, z.GetComponent<Animator>().GetInteger("state"));
        Engine.Run(0.3f);
        Assert.True(z.bjoin == null);
        Assert.False(z == null);
        Engine.Run(0.5f);
        Assert.True(z == null);
    }

    [Fact]
    public void GroundedBallLosesAHeartAndIsPushedBySideFlag()
    {
        Rigidbody2D ball = Ball();
        zombiscript z = Zombie();
        PlayerPrefs.SetInt("life1", 3);
        // With isground 1, the same contact costs a heart and gives no star. It sets the ball's
        // velocity to exactly (54, 46), toward positive x as rightforce is set.
        PlayerPrefs.SetInt("isground", 1);
        PlayerPrefs.SetInt("rightforce", 1);
        Engine.Run(1.1f);
        Hit(z, ball);
        Assert.Equal(2, Pref("life1"));
        Assert.Equal(new Vector2(54, 46), ball.velocity);
        Assert.Equal(0, Pref("star"));
    }

    [Fact]
    public void StompedZombieSendsItsStarChasing()
    {
        Rigidbody2D ball = Ball();
        var z = Script<fallowbomby2>("zom");
        z.orgzom = z.gameObject;
        z.myfallow = Script<fallowplayer>();
        // After 2.1 s, the stomp gives 3550 × FrameTime and a star. The linked star starts chasing
        // (isfallow 1) on the frame after 0.68 s, the same frame the zombie is destroyed.
        Engine.Run(2.1f);
        Hit(z, ball);
        Assert.Equal(3550 * Engine.FrameTime, ball.velocity.y, 4);
        Assert.Equal(1, Pref("star"));
        Engine.Run(0.68f);
        Assert.Equal(0, z.myfallow.isfallow);
        Engine.Step();
        Assert.Equal(1, z.myfallow.isfallow);
        Assert.True(z == null);
    }

    [Fact]
    public void StompBeforeTheZombieLooksUpTheBallStillCounts()
    {
        Rigidbody2D ball = Ball();
        var z1 = Script<fallowbomby1>("zom");
        z1.orgzom = z1.gameObject;
        z1.myfallow = Script<fallowplayer1>();
        var z2 = Script<fallowbomby2>("zom");
        z2.orgzom = z2.gameObject;
        z2.myfallow = Script<fallowplayer>();
        // Both zombies are stomped a frame apart with no wait after their start-up. Each still
        // adds a star and 3550 × FrameTime of bounce, and both are gone 0.7 s later.
        Engine.Step();
        Hit(z1, ball);
        Engine.Step();
        Hit(z2, ball);
        Assert.Equal(2, Pref("star"));
        Assert.Equal(2 * 3550 * Engine.FrameTime, ball.velocity.y, 4);
        Engine.Run(0.7f);
        Assert.True(z1 == null && z2 == null);
    }

    [Fact]
    public void ZombieReadingTheBallIsStompedFromTheAir()
    {
        PlatformerCharacter2D ball = Level();
        Engine.Run(1.1f);
        // In the level, an airborne ball hitting Program.zombie counts a stomp with the same 3550
        // × FrameTime bounce, and the zombie is gone within a second.
        Hit(ball, Program.zombie.transform);
        Assert.Equal(1, Pref("star"));
        Assert.Equal(3550 * Engine.FrameTime, ball.GetComponent<Rigidbody2D>().velocity.y, 4);
        Engine.Run(1);
        Assert.True(Program.zombie == null);
    }

    [Fact]
    public void GroundedBallIsPushedAwayFromTheZombie()
    {
        PlatformerCharacter2D ball = Level();
        Engine.Run(1.1f);
        // After a ground contact, the same touch costs a heart and pushes the ball to (-54, 46),
        // and the zombie stays.
        Hit(ball, Program.ground.transform);
        Hit(ball, Program.zombie.transform);
        Assert.Equal(2, Pref("life1"));
        Assert.Equal(new Vector2(-54, 46), ball.GetComponent<Rigidbody2D>().velocity);
        Assert.False(Program.zombie == null);
    }

    [Fact]
    public void BombZombieFreesItsDongAndArmsItsBomb()
    {
        PlatformerCharacter2D ball = Level();
        var z = Script<bombzombiescript>();
        z.orgzom = z.gameObject;
        z.mybomb = Script<zombiscript2>().gameObject;
        z.dong = Script<fordongdestroy>().gameObject;
        Engine.Run(1.1f);
        // The stomp counts a star. By 0.52 s the dong object is destroyed and the bomb's myvalue
        // is 1, which UnarmedBombIgnoresTheBlock shows the bomb needs to react to a block. The
        // zombie is gone about 0.5 s later.
        Hit(z, ball);
        Assert.Equal(1, Pref("star"));
        Engine.Run(0.52f);
        Assert.True(z.dong == null);
        Assert.Equal(1, z.mybomb.GetComponent<zombiscript2>().myvalue);
        Engine.Run(0.5f);
        Assert.True(z == null);
    }

    [Fact]
    public void BossFourZombieCountsTowardTheLag()
    {
        PlatformerCharacter2D ball = Level();
        var z = Script<zombiscriptforboss4>();
        z.orgzom = z.gameObject;
        // A stomp 0.2 s after start adds the star and also raises mylagcounter from 2 to 3.
        PlayerPrefs.SetInt("mylagcounter", 2);
        Engine.Run(0.2f);
        Hit(z, ball);
        Assert.Equal(3, Pref("mylagcounter"));
        Assert.Equal(1, Pref("star"));
        Engine.Run(0.5f);
        Assert.True(z == null);
    }

    [Fact]
    public void Zombie6StopsAtTheCentreHopsAndDrops()
    {
        Level();
        var z = Script<zombie6>();
        z.orgzom = z.gameObject;
        z.t1 = Program.Make("t1", "t");
        z.t2 = Program.Make("t2", "t");
        z.moveforce = 20;
        z.transform.position = new Vector3(7, 2, 0);
        Engine.Step();
        // After a center entry, the horizontal speed is unchanged 1.5 s later and the vertical
        // speed is 400 × FrameTime.
        Enter(z, Program.Make("centre", "center").transform);
        Rigidbody2D body = z.GetComponent<Rigidbody2D>();
        float vx = body.velocity.x;
        Engine.Run(1.5f);
        Assert.Equal(vx, body.velocity.x);
        Assert.Equal(400 * Engine.FrameTime, body.velocity.y, 4);
        // A second entry and a second later, four objects are tagged t: the wired t1 and t2 plus
        // two drops, the fourth at x = 7. A third entry brings the count to 6.
        Enter(z, Program.Make("centre", "center").transform);
        Engine.Run(1);
        GameObject[] drops = GameObject.FindGameObjectsWithTag("t");
        Assert.Equal(4, drops.Length);
        Assert.Equal(7, drops[3].transform.position.x);
        Engine.Run(0.1f);
        Enter(z, Program.Make("centre", "center").transform);
        Engine.Run(2.5f);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("t").Length);
    }

    [Fact]
    public void BombGoesOffOnceWhenTouched()
    {
        var bomb = Script<zombiscript2>();
        bomb.myclip = new AudioClip();
        Engine.Step();
        GameObject ball = Program.Make("ball", "p");
        // A trigger entry and a collision by the same ball together give one reaction: bstate 1
        // and a single sound. The bomb is destroyed within 0.6 s.
        Enter(bomb, ball.transform);
        Hit(bomb, ball.transform);
        Assert.Equal(1, bomb.GetComponent<Animator>().GetInteger("bstate"));
        Assert.Single(bomb.GetComponent<AudioSource>().played);
        Engine.Run(0.6f);
        Assert.True(bomb == null);
    }

    [Fact]
    public void UnarmedBombIgnoresTheBlock()
    {
        var bomb = Script<zombiscript2>();
        Engine.Step();
        GameObject block = Program.Make("block", "dblock");
        // While myvalue is 0, hits and stays from a dblock object do nothing, even across a
        // second. Once myvalue is 1, a single stay contact sets bstate 1.
        Hit(bomb, block.transform);
        Engine.Contact("OnCollisionStay2D", bomb.gameObject, block);
        Engine.Run(1);
        Assert.Equal(0, bomb.GetComponent<Animator>().GetInteger("bstate"));
        Assert.False(bomb == null);
        bomb.myvalue = 1;
        Engine.Contact("OnCollisionStay2D", bomb.gameObject, block);
        Assert.Equal(1, bomb.GetComponent<Animator>().GetInteger("bstate"));
    }

    [Fact]
    public void HeadIsStompedOnceTheLagCounterReachesSix()
    {
        GameObject ball = Program.Make("ball", "p");
        var head = Script<zomhead>();
        head.orgzom = head.gameObject;
        head.t1 = Program.Make("t1");
        head.t2 = Program.Make("t2");
        head.t3 = Program.Make("t3");
        // At 6, the head takes the stomp: two contacts give one star and bl1 1. After 2 s the
        // counter is 7, and the head and its t1 to t3 are destroyed.
        PlayerPrefs.SetInt("mylagcounter", 6);
        Engine.Step();
        Hit(head, ball.transform);
        Hit(head, ball.transform);
        Assert.Equal(1, Pref("star"));
        Assert.Equal(1, head.amin.GetInteger("bl1"));
        Engine.Run(2);
        Assert.Equal(7, Pref("mylagcounter"));
        Assert.True(head == null && head.t1 == null && head.t2 == null && head.t3 == null);

        // jumping resets isground to 0 on a frame where mylagcounter is 7.
        Script<jumping>();
        Engine.Step();
        PlayerPrefs.SetInt("mylagcounter", 7);
        PlayerPrefs.SetInt("isground", 1);
        Engine.Step();
        Assert.Equal(0, Pref("isground"));
    }

    [Fact]
    public void HeadIgnoresAStompBelowSix()
    {
        var head = Script<zomhead>();
        // At 5, the contact changes no star count and no animator flag.
        PlayerPrefs.SetInt("mylagcounter", 5);
        Engine.Step();
        Hit(head, Program.Make("ball", "p").transform);
        Engine.Run(2);
        Assert.Equal(0, Pref("star"));
        Assert.Equal(0, head.amin.GetInteger("bl1"));
    }
}
