/*
 * Drives both ball controllers through the engine's frame loop and checks steering, jumping,
 * hearts, lives, checkpoints, hazards and camera following, as the scripts record them in
 * PlayerPrefs, animator integers and rigidbody velocities. Most tests load the example level
 * through Level and act on Program.ball, while the rest build the second ball with Ball1. Contacts
 * are raised by hand through Hit and Enter, and time moves only through Engine.Step and
 * Engine.Run, so each assertion reads state after a known number of frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Copy._2D;
using Xunit;

public class BallTests : GameTest
{
    /// <summary>
    /// The ball scripts write their state to the animator's "pstate" integer, and these tests
    /// compare it with 0, 1, 2, 3 and 6 after flinches, pushes and deaths.
    /// </summary>
    private static int Pstate(Component ball) => ball.GetComponent<Animator>().GetInteger("pstate");
    private static Vector2 Velocity(Component ball) => ball.GetComponent<Rigidbody2D>().velocity;

    /// <summary>The second ball, steered by the user control, with the markers its Start needs.</summary>
    private static PlatformerCharacter2D1 Ball1()
    {
        Program.Make("cc1", "cc1");
        Program.Make("cc2", "cc2");
        // The ball is built inactive so that every component and wired field below is in place
        // before SetActive(true) and the following Engine.Step run its start-up code.
        GameObject o = Program.Make("ball", "p", false);
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<AudioSource>();
        o.AddComponent<Animator>();
        var b = o.AddComponent<PlatformerCharacter2D1>();
        o.AddComponent<Platformer2DUserControl>();
        b.cemra = Program.Make("camera", "MainCamera");
        b.cemra.AddComponent<CameraFollow>();
        b.movespeed1 = 130;
        b.same = "same";
        b.starsound = new AudioClip();
        o.SetActive(true);
        // Five lives are set before the step that runs the start-up code.
        // SecondBallDiesOnItsLastHeart then sees them drop from 5 to 4.
        PlayerPrefs.SetInt("totallives", 5);
        Engine.Step();
        return b;
    }

    [Fact]
    public void SteeringOnTheGroundAndInTheAir()
    {
        PlatformerCharacter2D ball = Level();
        // Touching the ground first makes the horizontal axis steer as on the ground. One frame at
        // full right gives a tilt of only -0.09 degrees and a sideways speed of 130 × FrameTime.
        Hit(ball, Program.ground.transform);
        Input.SetAxis("Horizontal", 1);
        Engine.Step();
        Assert.Equal(-0.09f, ball.transform.eulerAngles.z, 4);
        Assert.Equal(130 * Engine.FrameTime, Velocity(ball).x, 4);

        // Two frames after the press, the ball moves up at 3000 × FrameTime and has played myclip
        // exactly once.
        Input.PressButton("Jump");
        Engine.Step(2);
        Assert.Equal(3000 * Engine.FrameTime, Velocity(ball).y, 4);
        Assert.Equal(new[] { ball.myclip }, ball.GetComponent<AudioSource>().played);

        // Ending the ground contact leaves the ball airborne. Engine.Run(1) gets past the first
        // second, in which NoAirSteeringInTheFirstSecond shows that air steering does nothing.
        Engine.Contact("OnCollisionExit2D", ball.gameObject, Program.ground);
        Engine.Run(1);
        // Both values are captured one frame before the check, so the assertions measure one
        // frame's change: 4 more degrees of turn and 80 × FrameTime more sideways speed.
        float turn = ball.transform.eulerAngles.z, vx = Velocity(ball).x;
        Engine.Step();
        Assert.Equal(turn - 4, ball.transform.eulerAngles.z, 4);
        Assert.Equal(vx + 80 * Engine.FrameTime, Velocity(ball).x, 4);
    }

    [Fact]
    public void NoAirSteeringInTheFirstSecond()
    {
        PlatformerCharacter2D ball = Level();
        // The ball has had no ground contact here, so ten frames of full right input inside the
        // first second leave its rotation at exactly 0.
        Input.SetAxis("Horizontal", 1);
        Engine.Step(10);
        Assert.Equal(0, ball.transform.eulerAngles.z);
    }

    [Fact]
    public void SecondBallSteersInTheAirAtOnce()
    {
        PlatformerCharacter2D1 ball = Ball1();
        // Unlike the first ball, this one steers with no ground contact and no wait. One frame
        // turns it -4 degrees and gives it 10 × FrameTime sideways.
        Input.SetAxis("Horizontal", 1);
        Engine.Step();
        Assert.Equal(-4, ball.transform.eulerAngles.z, 4);
        Assert.Equal(10 * Engine.FrameTime, Velocity(ball).x, 4);

        // After touching an object tagged g, the jump gives 400 × FrameTime upward, far less than
        // the first ball's 3000.
        Hit(ball, Program.Make("ground", "g").transform);
        Input.PressButton("Jump");
        Engine.Step(2);
        Assert.Equal(400 * Engine.FrameTime, Velocity(ball).y, 4);
    }

    [Fact]
    public void HeartsStarBarAndDeath()
    {
        // The star count set before loading is back to 0 once the level starts. life1 starts at 3,
        // and the lives text reads "5 x" from totallives. With no checkpoint saved, neither the
        // cc1 nor the cc2 marker is found.
        PlayerPrefs.SetInt("star", 9);
        PlatformerCharacter2D ball = Level();
        Assert.Equal(3, Pref("life1"));
        Assert.Equal("5 x", ball.tlifetext.text);
        Assert.Equal(0, Pref("star"));
        Assert.Null(GameObject.FindGameObjectWithTag("cc1"));
        Assert.Null(GameObject.FindGameObjectWithTag("cc2"));

        // The star bar is re-read each frame at 0.0666 per star, so 7 stars give 0.4662. The
        // hearts h3, h2 and h1 hide as life1 falls below 3, 2 and 1.
        PlayerPrefs.SetInt("star", 7);
        PlayerPrefs.SetInt("life1", 2);
        Engine.Step();
        Assert.Equal(0.0666f * 7, ball.myimage.fillAmount, 4);
        Assert.False(ball.h3.activeSelf);
        Assert.True(ball.h2.activeSelf && ball.h1.activeSelf);
        PlayerPrefs.SetInt("life1", 1);
        Engine.Step();
        Assert.False(ball.h2.activeSelf);
        Assert.True(ball.h1.activeSelf);
        // With life1 at 0, the last heart hides and totallives drops from 5 to 4 within 75 frames.
        // The ball object still exists then and is destroyed on the next frame.
        PlayerPrefs.SetInt("life1", 0);
        Engine.Step(75);
        Assert.False(ball.h1.activeSelf);
        Assert.Equal(4, Pref("totallives"));
        Assert.False(ball == null);
        Engine.Step();
        Assert.True(ball == null);
        // One more frame leaves totallives at 4, so the life was taken once, and life1 reads 3
        // again.
        Engine.Step();
        Assert.Equal(4, Pref("totallives"));
        Assert.Equal(3, Pref("life1"));
    }

    [Fact]
    public void NoLivesLeftGoesToTheMenu()
    {
        // Level(0) loads with no lives left, and one frame later the active scene is the one named
        // by Program.Menu.
        Level(0);
        Engine.Step();
        Assert.Equal(Program.Menu, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HazardKillsTheBall()
    {
        PlatformerCharacter2D ball = Level();
        // The hazard sets pstate 6 and plays mydie at once, and the life is taken on the next
        // frame.
        Hit(ball, Program.hazard.transform);
        Assert.Equal(6, Pstate(ball));
        Assert.Equal(new[] { ball.mydie }, ball.GetComponent<AudioSource>().played);
        Engine.Step();
        Assert.Equal(4, Pref("totallives"));
        // Death then unfolds in half-second steps. By 0.5 s the camera stops following and the
        // collider is off, by 1 s one interstitial has been counted, and by 1.5 s the ball is
        // gone, with totallives still 4.
        Engine.Run(0.5f);
        Assert.False(Program.cameraObject.GetComponent<CameraFollow>().enabled);
        Assert.False(ball.GetComponent<CircleCollider2D>().enabled);
        Engine.Run(0.5f);
        Assert.Equal(1, AdsManager.interstitials);
        Engine.Run(0.5f);
        Assert.True(ball == null);
        Assert.Equal(4, Pref("totallives"));
    }

    [Fact]
    public void NoInterstitialWhenTheLastButOneLifeGoes()
    {
        PlatformerCharacter2D ball = Level(2);
        // Going from 2 lives to 1 on a bomb counts no interstitial, unlike the drop from 5 to 4 in
        // HazardKillsTheBall.
        Hit(ball, Program.Make("bomb", "bomb").transform);
        Engine.Run(1.5f);
        Assert.Equal(1, Pref("totallives"));
        Assert.Equal(0, AdsManager.interstitials);
    }

    [Fact]
    public void GroundedZombieHitStaggersTheBall()
    {
        PlatformerCharacter2D ball = Level();
        Hit(ball, Program.ground.transform);
        // A grounded zombie hit sets pstate 2 and plays mypush. For the next ten frames the ball
        // holds still sideways despite full right input, and pstate becomes 3. Movement returns at
        // 130 × FrameTime on the eleventh frame.
        Hit(ball, Program.Make("zombie", "zom").transform);
        Assert.Equal(2, Pstate(ball));
        Assert.Equal(new[] { ball.mypush }, ball.GetComponent<AudioSource>().played);
        Input.SetAxis("Horizontal", 1);
        Engine.Step(10);
        Assert.Equal(3, Pstate(ball));
        Assert.Equal(0, Velocity(ball).x);
        Engine.Step();
        Assert.Equal(130 * Engine.FrameTime, Velocity(ball).x, 4);
    }

    [Fact]
    public void LastHeartDiesAndAnAirborneTouchOnlyFlinches()
    {
        PlatformerCharacter2D ball = Level();
        GameObject zombie = Program.Make("zombie", "zom");
        // In the air, the zombie contact leaves pstate at 0, and 0.26 s later it is 1, with no
        // death.
        Hit(ball, zombie.transform);
        Assert.Equal(0, Pstate(ball));
        Engine.Run(0.26f);
        Assert.Equal(1, Pstate(ball));

        // Once life1 is 1, a grounded hit is fatal: pstate 6, with mydie played.
        PlayerPrefs.SetInt("life1", 1);
        Engine.Step();
        Hit(ball, Program.ground.transform);
        Hit(ball, zombie.transform);
        Assert.Equal(6, Pstate(ball));
        Assert.Equal(new[] { ball.mydie }, ball.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void CheckpointSavedAndRestoredOnReload()
    {
        PlatformerCharacter2D ball = Level();
        // Two stars are set and read for a frame before the checkpoint. The checkpoint then stores
        // them under counterc1, sets checkpointvalue to 1, plays mycheckpoint and removes the
        // checkpoint object. pstate goes from 0 to 1 within a second.
        PlayerPrefs.SetInt("star", 2);
        Engine.Step();
        Enter(ball, Program.checkpoint.transform);
        Assert.Equal(new[] { ball.mycheckpoint }, ball.GetComponent<AudioSource>().played);
        Assert.Equal(2, Pref("counterc1"));
        Assert.Equal(1, Pref("checkpointvalue"));
        Assert.True(Program.checkpoint == null);
        Assert.Equal(0, Pstate(ball));
        Engine.Run(1);
        Assert.Equal(1, Pstate(ball));

        // The star count is changed to 5 before reloading, and the saved 2 replaces it. After the
        // two start-up frames, the ball starts at x = 20, the cc1 marker exists and no c1 object
        // is found.
        PlayerPrefs.SetInt("star", 5);
        Application.LoadLevel(Program.Level);
        Engine.Step(2);
        Assert.Equal(20, Program.ball.transform.position.x);
        Assert.NotNull(GameObject.FindGameObjectWithTag("cc1"));
        Assert.Null(GameObject.FindGameObjectWithTag("c1"));
        Assert.Equal(2, Pref("star"));
    }

    [Fact]
    public void NoHeartsSavesNoCheckpoint()
    {
        PlatformerCharacter2D ball = Level();
        // With no hearts, entering the checkpoint saves nothing and leaves its object in place.
        PlayerPrefs.SetInt("life1", 0);
        Engine.Step();
        Enter(ball, Program.checkpoint.transform);
        Assert.Equal(0, Pref("checkpointvalue"));
        Assert.False(Program.checkpoint == null);
    }

    [Fact]
    public void FlagsRaiseOnTouchOrForTheirSavedCheckpoint()
    {
        // With checkpointvalue at 2, myflag1 starts raised (fstate 1). myflag stays at 0 until an
        // object tagged p enters it. A fresh myflag under checkpointvalue 1 starts raised.
        PlayerPrefs.SetInt("checkpointvalue", 2);
        var flag = Script<myflag>();
        var flag1 = Script<myflag1>();
        Engine.Step();
        Assert.Equal(0, flag.anim.GetInteger("fstate"));
        Assert.Equal(1, flag1.GetComponent<Animator>().GetInteger("fstate"));
        Enter(flag, Program.Make("ball", "p").transform);
        Assert.Equal(1, flag.anim.GetInteger("fstate"));

        PlayerPrefs.SetInt("checkpointvalue", 1);
        flag = Script<myflag>();
        Engine.Step();
        Assert.Equal(1, flag.anim.GetInteger("fstate"));
    }

    [Fact]
    public void SecondBallPublishesItsStateAndIsKnockedBack()
    {
        PlatformerCharacter2D1 ball = Ball1();
        // The second ball publishes life1 3 and isground 0 at start, and isground 1 a frame after
        // touching g.
        Assert.Equal(3, Pref("life1"));
        Assert.Equal(0, Pref("isground"));
        Hit(ball, Program.Make("ground", "g").transform);
        Engine.Step();
        Assert.Equal(1, Pref("isground"));

        // With the left marker entered first, a zombie hit takes a heart and sets the velocity to
        // exactly (-54, 46) with pstate 2. Another 0.6 s brings pstate 3.
        Enter(ball, Program.Make("marker", "left").transform);
        Hit(ball, Program.Make("zombie", "zom").transform);
        Engine.Step();
        Assert.Equal(2, Pref("life1"));
        Assert.Equal(new Vector2(-54, 46), Velocity(ball));
        Assert.Equal(2, Pstate(ball));
        Engine.Run(0.6f);
        Assert.Equal(3, Pstate(ball));

        // Entering a star plays starsound once.
        Enter(ball, Program.Make("star", "star").transform);
        Assert.Equal(new[] { ball.starsound }, ball.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void SecondBallDiesOnItsLastHeart()
    {
        PlatformerCharacter2D1 ball = Ball1();
        GameObject zombie = Program.Make("zombie", "zom");
        // Three grounded zombie hits use up the three hearts, and only the third takes a life, 5
        // to 4. That hit also sets pstate 6 and turns off the camera's follow. A fourth hit takes
        // no more.
        Hit(ball, Program.Make("ground", "g").transform);
        Hit(ball, zombie.transform);
        Hit(ball, zombie.transform);
        Assert.Equal(5, Pref("totallives"));
        Hit(ball, zombie.transform);
        Assert.Equal(4, Pref("totallives"));
        Assert.Equal(6, Pstate(ball));
        Assert.False(ball.cemra.GetComponent<CameraFollow>().enabled);
        Hit(ball, zombie.transform);
        Assert.Equal(4, Pref("totallives"));
        // pstate is still 6 at 0.7 s. By 2 s, the scene named by the ball's same field is loaded.
        Engine.Run(0.7f);
        Assert.Equal(6, Pstate(ball));
        Engine.Run(1.3f);
        Assert.Equal("same", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ExtraJumpAfterAgAndBounceOffAZombieInTheAir()
    {
        PlatformerCharacter2D1 ball = Ball1();
        // Touching ag allows a second jump. Two presses, two frames apart, end at 400 × FrameTime
        // upward.
        Hit(ball, Program.Make("booster", "ag").transform);
        Input.PressButton("Jump");
        Engine.Step(2);
        Input.PressButton("Jump");
        Engine.Step(2);
        Assert.Equal(400 * Engine.FrameTime, Velocity(ball).y, 4);

        // A zombie contact in the air adds 3200 × FrameTime of bounce to that speed and costs no
        // heart.
        Hit(ball, Program.Make("zombie", "zom").transform);
        Assert.Equal(400 * Engine.FrameTime + 3200 * Engine.FrameTime, Velocity(ball).y, 4);
        Engine.Step();
        Assert.Equal(3, Pref("life1"));
    }

    [Fact]
    public void SecondBallSavesCheckpointsAndDiesOnHazards()
    {
        PlatformerCharacter2D1 ball = Ball1();
        // Three stars read for a frame are saved under counterc2 by a c2 checkpoint, which sets
        // checkpointvalue 2. A bomb hit then kills at once: totallives goes from 5 to 4 and pstate
        // is 6.
        PlayerPrefs.SetInt("star", 3);
        Engine.Step();
        Enter(ball, Program.Make("checkpoint", "c2").transform);
        Assert.Equal(2, Pref("checkpointvalue"));
        Assert.Equal(3, Pref("counterc2"));
        Hit(ball, Program.Make("bomb", "bomb").transform);
        Assert.Equal(4, Pref("totallives"));
        Assert.Equal(6, Pstate(ball));
    }

    [Fact]
    public void CameraFollowsUntilADisableZone()
    {
        PlatformerCharacter2D ball = Level();
        var off = Script<disablefallow>();
        var on = Script<enblefallow>();
        // This step runs the zone scripts' start-up. After it, the camera tracks the ball at z =
        // -10.
        Engine.Step();
        ball.transform.position = new Vector3(3, 4, 0);
        Engine.Step();
        Assert.Equal(new Vector3(3, 4, -10), Program.cameraObject.transform.position);

        // Inside the disablefallow zone the camera stays at x = 3 while the ball moves to 8.
        // Entering the enblefallow zone resumes following on the next frame.
        Enter(ball, off);
        ball.transform.position = new Vector3(8, 4, 0);
        Engine.Step();
        Assert.Equal(3, Program.cameraObject.transform.position.x);
        Enter(ball, on);
        Engine.Step();
        Assert.Equal(new Vector3(8, 4, -10), Program.cameraObject.transform.position);
    }
}
