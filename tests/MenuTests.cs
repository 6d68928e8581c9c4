using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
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
    public void J08_LevelSelectSumsStarsFromLevelScores()
    {
        PlayerPrefs.SetInt("level1score", 7);
        PlayerPrefs.SetInt("level2score", 12);
        PlayerPrefs.SetInt("level3score", 20);
        PlayerPrefs.SetInt("level4score", 4);
        var t = LevelSelect();
        Engine.Step();
        Assert.Equal(6, Pref("sc"));
        Assert.Equal("6", t.starcounter.text);
        Assert.False(t.w2.activeSelf || t.w3.activeSelf || t.w4.activeSelf);
        Assert.True(t.w5.activeSelf);
    }
}
