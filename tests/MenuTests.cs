/*
 * Drives the game's menus through a Play session by issuing click commands addressed by scene
 * path, then checks which objects are shown, their text and sprites, and the lines collected in
 * Play.Out. Each case opens its own Play in a using block, so the session is disposed even when an
 * assertion fails.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartShowsTheStartScreenAndTheAds()
    {
        using (Play play = new Play())
        {
            // Right after construction only shart_bg is on screen, while the level select, both
            // level screens and the Shop start hidden.
            Assert.True(play.Shown("Canvas/zhujiemian/shart_bg"));
            Assert.False(play.Shown("Canvas/zhujiemian/xuanguan"));
            Assert.False(play.Shown("Canvas/1jijiemian"));
            Assert.False(play.Shown("Canvas/2jijiemian"));
            Assert.False(play.Shown("Canvas/zhujiemian/Shop"));
            // Startup must request and show a banner and an interstitial without any exception
            // text reaching the output.
            Assert.Contains("Ad: banner requested", play.Out);
            Assert.Contains("Ad: banner shown", play.Out);
            Assert.Contains("Ad: interstitial shown", play.Out);
            Assert.DoesNotContain("Exception", play.Out);
        }
    }

    [Fact]
    public void LevelSelectOpensLevelOneFlipsItsPagesAndGoesBack()
    {
        using (Play play = new Play())
        {
            play.Do("click Canvas/zhujiemian/shart_bg/start");
            const string select = "Canvas/zhujiemian/xuanguan/";
            Assert.True(play.Shown(select + "page0"));
            Assert.Equal("1", play.Text(select + "page0/0/Text"));
            Assert.Equal("UI/newUI/jiesuo_tubiao", play.Sprite(select + "page0/0"));
            // The first slot shows the number 1 with one sprite, while the second hides its label
            // and uses a different sprite.
            Assert.False(play.Shown(select + "page0/1/Text"));
            Assert.Equal("UI/newUI/weijiesuo", play.Sprite(select + "page0/1"));

            // NE steps forward from page0 to page1, and two more clicks wrap back to page0, so
            // there are three pages; QE steps backward, from page0 to page2 and then page1.
            play.Do("click " + select + "NE");
            Assert.True(play.Shown(select + "page1"));
            Assert.False(play.Shown(select + "page0"));
            play.Do("click " + select + "NE", "click " + select + "NE");
            Assert.True(play.Shown(select + "page0"));
            play.Do("click " + select + "QE");
            Assert.True(play.Shown(select + "page2"));
            play.Do("click " + select + "QE");
            Assert.True(play.Shown(select + "page1"));
            // Do returns the command's output, and a click on a slot of a hidden page is refused
            // with an "is not shown" message.
            Assert.Contains("is not shown", play.Do("click " + select + "page0/0"));

            play.Do("click " + select + "BackStart");
            Assert.True(play.Shown("Canvas/zhujiemian/shart_bg"));
            Assert.False(play.Shown("Canvas/zhujiemian/xuanguan"));
        }
    }

    [Fact]
    public void SetEndsTheSessionShowsTheExitAdThenQuits()
    {
        using (Play play = new Play())
        {
            // The first set click ends the TalkingData session and shows an interstitial without
            // quitting, and only the second click sets Engine.quit.
            string first = play.Do("click Canvas/zhujiemian/shart_bg/set");
            Assert.Contains("TalkingData: end", first);
            Assert.Contains("Ad: interstitial shown", first);
            Assert.False(UnityEngine.Engine.quit);
            play.Do("click Canvas/zhujiemian/shart_bg/set");
            Assert.True(UnityEngine.Engine.quit);
        }
    }
}
