/*
 * Tests drive the game's menu and in-level pause controls through a simulated engine, checking
 * scene changes, time scale, audio state and the player preferences those controls write. Helpers
 * build the scene under test: one loads the menu scene and returns the menu manager, one enters
 * the level and returns the pause bar, and one assembles a star counter with a text label and four
 * world objects. Engine.Step advances frames, so each assertion placed between steps checks what
 * has changed by that frame. Preferences act as shared state between a test's setup and the script
 * it inspects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Registers the menu scene with its builder and loads it, then runs two steps before reading
    /// Program.menu, so callers get the manager built by that scene.
    /// </summary>
    private static UIManager2 Menu()
    {
        Engine.AddScene(Program.Menu, Program.BuildMenu);
        Application.LoadLevel(Program.Menu);
        Engine.Step(2);
        return Program.menu;
    }

    /// <summary>
    /// Enters the level scene through the base class's Level() and returns the pause bar manager
    /// that the level built.
    /// </summary>
    private static UIManager1 PauseBar()
    {
        Level();
        return Program.pausebar;
    }

    [Fact]
    public void StartLoadsTheFirstSceneOneSecondAfterTheClick()
    {
        // Pausing audio before the load lets the test show that opening the menu clears the pause.
        AudioListener.pause = true;
        UIManager2 m = Menu();
        Assert.False(AudioListener.pause);
        Assert.True(m.soundon.activeSelf);
        Assert.False(m.soundoff.activeSelf);

        // The click plays one clip and hides the player, zombie and name objects; the scene stays
        // on the menu through 49 steps and changes on the 50th.
        m.fristpage();
        Assert.Equal(new[] { m.playbutton2 }, m.audioSource.played);
        Assert.False(m.player.gameObject.activeSelf || m.zombi.gameObject.activeSelf || m.name.gameObject.activeSelf);
        Engine.Step(49);
        Assert.Equal(Program.Menu, SceneManager.GetActiveScene().name);
        Engine.Step();
        Assert.Equal(Program.Level, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MutedMenuShowsTheSoundOffIcon()
    {
        AudioListener.volume = 0;
        UIManager2 m = Menu();
        Assert.False(m.soundon.activeSelf);
        Assert.True(m.soundoff.activeSelf);
    }

    [Fact]
    public void SettingsPanelShowsAndHides()
    {
        UIManager2 m = Menu();
        m.settingactive();
        Assert.True(m.setting.activeSelf);
        m.settingdeactive();
        Assert.False(m.setting.activeSelf);
        // Opening and then closing the settings panel plays a clip each time, so two clips are
        // recorded.
        Assert.Equal(2, m.audioSource.played.Count);
    }

    [Fact]
    public void SoundSwitchTogglesVolumeAndIcons()
    {
        UIManager2 m = Menu();
        m.mysoundonoff();
        Assert.Equal(0, AudioListener.volume);
        m.mysoundonoff();
        Assert.Equal(1, AudioListener.volume);
        m.of();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(m.soundoff.activeSelf && !m.soundon.activeSelf);
        m.on();
        Assert.Equal(1, AudioListener.volume);
        Assert.True(m.soundon.activeSelf && !m.soundoff.activeSelf);
    }

    [Fact]
    public void OtherVolumeIsLeftAlone()
    {
        UIManager2 m = Menu();
        // At a volume of 0.5, neither the toggle nor the explicit off and on calls change the
        // volume, so these controls act only when the volume is 0 or 1.
        AudioListener.volume = 0.5f;
        m.mysoundonoff();
        m.of();
        m.on();
        Assert.Equal(0.5f, AudioListener.volume);
    }

    [Fact]
    public void MusicAndSoundPrefs()
    {
        UIManager2 m = Menu();
        // The stored value is the reverse of the musicmute field: musicmute 1 stores mmute 0, and
        // musicmute 0 stores mmute 1.
        m.musicmute = 1;
        m.mymusiconoff();
        Assert.Equal(0, Pref("mmute"));
        m.musicmute = 0;
        m.mymusiconoff();
        Assert.Equal(1, Pref("mmute"));
        m.musicfno();
        Assert.Equal(0, Pref("mmute"));
        m.musicfoff();
        Assert.Equal(1, Pref("mmute"));
        m.mysoundoff();
        Assert.Equal(1, Pref("mute"));
        m.mysoundno();
        Assert.Equal(0, Pref("mute"));
    }

    [Fact]
    public void MusicMuteTwoStoresNothing()
    {
        UIManager2 m = Menu();
        // Seeding 7 shows that a musicmute of 2 leaves the preference untouched, because neither
        // branch writes.
        PlayerPrefs.SetInt("mmute", 7);
        m.musicmute = 2;
        m.mymusiconoff();
        Assert.Equal(7, Pref("mmute"));
    }

    [Fact]
    public void MenuLinks()
    {
        UIManager2 m = Menu();
        // Each scene change needs one step before the active scene name updates; the review link
        // and quit are only recorded as requests.
        m.crediton();
        Engine.Step();
        Assert.Equal("newcredit", SceneManager.GetActiveScene().name);
        m.mylevel1();
        Engine.Step();
        Assert.Equal("chselection", SceneManager.GetActiveScene().name);
        m.myreview();
        Assert.Equal("market://details?id=com.red.ball2win", Application.openedURL);
        m.quit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PauseBarPausesAndResumes()
    {
        UIManager1 u = PauseBar();
        GameObject son = Program.son, pausebutton = Program.pausebutton;
        Assert.False(u.pausemenu.activeSelf);
        Assert.False(son.activeSelf);
        Assert.True(Program.soff.activeSelf);

        // Pausing writes ispause 1, counts one interstitial ad, stops time, shows the pause menu
        // and pauses audio, all in the same call.
        u.pauseit();
        Assert.Equal(1, Pref("ispause"));
        Assert.Equal(1, AdsManager.interstitials);
        Assert.Equal(0, Time.timeScale);
        Assert.True(u.pausemenu.activeSelf && AudioListener.pause);

        // The pause button is hidden by hand here, so the test can show that resuming turns it
        // back on.
        pausebutton.SetActive(false);
        u.resumit();
        Assert.Equal(0, Pref("ispause"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(u.pausemenu.activeSelf || AudioListener.pause);
        Assert.True(pausebutton.activeSelf);

        u.soundmute();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(son.activeSelf);
        u.soundunmute();
        Assert.Equal(1, AudioListener.volume);
        Assert.False(son.activeSelf);
    }

    [Fact]
    public void ToMainMenuUnpausesAndRestoresVolume()
    {
        UIManager1 u = PauseBar();
        u.pauseit();
        // Muting after pausing checks that leaving for the main menu restores both time scale and
        // volume to 1.
        AudioListener.volume = 0;
        u.tomainmune();
        Engine.Step();
        Assert.Equal(Program.Menu, SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void RestartFromPauseClearsProgressAndReloads()
    {
        UIManager1 u = PauseBar();
        GameObject oldBall = Program.ball.gameObject;
        // Seeding checkpoint and counter values lets the test show that restart sets star, both
        // counters and the checkpoint back to zero.
        PlayerPrefs.SetInt("checkpointvalue", 1);
        PlayerPrefs.SetInt("counterc1", 4);
        u.pauseit();
        u.restart();
        Assert.Equal(0, Pref("star") + Pref("counterc1") + Pref("counterc2") + Pref("checkpointvalue"));
        // The old ball survives 24 steps after restart and is destroyed on the 25th, when the
        // level is reloaded.
        Engine.Step(24);
        Assert.False(oldBall == null);
        Engine.Step();
        Assert.True(oldBall == null);
        Assert.Equal(Program.Level, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PauseMenu()
    {
        // The paused script is given scene names for each destination, so the test can tell each
        // button's target from the active scene name.
        GameObject menu = Program.Make("pause menu", "onpausemenu"), button = Program.Make("pause", "onpause");
        var p = Script<paused>();
        p.menulevel = "menu";
        p.samelevel = "same";
        p.level1 = "l1";
        p.level2 = "l2";
        Engine.Step();
        p.pausedmeus();
        Assert.True(menu.activeSelf);
        Assert.False(button.activeSelf);
        Assert.Equal(0, Time.timeScale);
        p.onresume();
        Assert.False(menu.activeSelf);
        Assert.True(button.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Time is stopped first to show that l2 and l1 leave the time scale at 0, while onrestart
        // and tomainmenu set it back to 1.
        Time.timeScale = 0;
        p.l2();
        Engine.Step();
        Assert.Equal("l2", SceneManager.GetActiveScene().name);
        Assert.Equal(0, Time.timeScale);
        p.l1();
        Engine.Step();
        Assert.Equal("l1", SceneManager.GetActiveScene().name);
        p.onrestart();
        Engine.Step();
        Assert.Equal("same", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        p.tomainmenu();
        Engine.Step();
        Assert.Equal("menu", SceneManager.GetActiveScene().name);
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Wires a star counter to a fresh text label and four world objects, so each test can read the
    /// summed stars and see which worlds are shown.
    /// </summary>
    private static totalstarcounter LevelSelect()
    {
        var t = Script<totalstarcounter>();
        t.starcounter = Program.Make("stars").AddComponent<Text>();
        t.w2 = Program.Make("w2");
        t.w3 = Program.Make("w3");
        t.w4 = Program.Make("w4");
        t.w5 = Program.Make("w5");
        return t;
    }

    [Fact]
    public void LevelSelectSumsStarsFromLevelScores()
    {
        PlayerPrefs.SetInt("level1score", 7);
        PlayerPrefs.SetInt("level2score", 12);
        PlayerPrefs.SetInt("level3score", 20);
        var t = LevelSelect();
        Engine.Step();
        // The three scores together must yield six stars, which are stored in sc and shown as
        // text; with few stars all four worlds stay active.
        Assert.Equal(6, Pref("sc"));
        Assert.Equal("6", t.starcounter.text);
        Assert.True(t.w2.activeSelf && t.w3.activeSelf && t.w4.activeSelf && t.w5.activeSelf);
    }

    [Fact]
    public void ScoreOfFourGivesNoStar()
    {
        PlayerPrefs.SetInt("level5score", 4);
        LevelSelect();
        Engine.Step();
        Assert.Equal(0, Pref("sc"));
    }

    [Fact]
    public void GateLevelsAreNotSummedAndOpenTheLastWorld()
    {
        // Forty levels scoring 15 each give 37 × 3 = 111 stars, so three of these levels add
        // nothing to the total.
        for (int level = 1; level <= 40; level++) PlayerPrefs.SetInt("level" + level + "score", 15);
        // A level48score of 4 leaves w5 active, and a score of 5 hides it, while the star total is
        // unchanged either way.
        PlayerPrefs.SetInt("level48score", 4);
        var t = LevelSelect();
        Engine.Step();
        Assert.Equal(37 * 3, Pref("sc"));
        Assert.False(t.w2.activeSelf || t.w3.activeSelf || t.w4.activeSelf);
        Assert.True(t.w5.activeSelf);
        PlayerPrefs.SetInt("level48score", 5);
        t = LevelSelect();
        Engine.Step();
        Assert.Equal(37 * 3, Pref("sc"));
        Assert.False(t.w5.activeSelf);
    }

    [Fact]
    public void UnlimitedHidesTheFirstThreeWorlds()
    {
        var t = LevelSelect();
        Engine.Step();
        t.w2.SetActive(true);
        // The unlimited flag is set after the first step, so hiding w2 on the next step shows that
        // the counter re-checks it every frame.
        PlayerPrefs.SetInt("unlimited", 1);
        Engine.Step();
        Assert.False(t.w2.activeSelf);
        Assert.True(t.w5.activeSelf);
    }

    [Fact]
    public void LivesShownInTheMenu()
    {
        PlayerPrefs.SetInt("totallives", 2);
        var t = Script<timewati>();
        t.totallivetext = Program.Make("text").AddComponent<Text>();
        Engine.Step();
        Assert.Equal("\u00d75", t.totallivetext.text);
        // A negative life count is written back as 0 on one step, and the label shows the new
        // value on the following step.
        PlayerPrefs.SetInt("totallives", -1);
        Engine.Step();
        Assert.Equal(0, Pref("totallives"));
        Engine.Step();
        Assert.Equal("\u00d70", t.totallivetext.text);
    }
}
