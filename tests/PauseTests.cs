/*
 * Covers the pause menu that Exit opens inside a level: it freezes the time bar, jx resumes, cz
 * restarts, and start returns to the start screen. Play.Enter opens a level, "wait" commands
 * advance simulated time, and Slider reads the time bar. The later cases check that leaving or
 * restarting leaves no state behind and that a pause never blocks on an ad.
 */
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class PauseTests
{
    const string Level = Play.Level;
    /// <summary>
    /// Path of the level's time bar, which reads 1 after a restart and drops while the level runs.
    /// </summary>
    const string TimeBar = Level + "bg/Image/Slider";

    [Fact]
    public void PauseStopsTheTimeBarUntilGoneOnThenRestartsOrLeaves()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4", "click " + Level + "Exit");
            Assert.True(play.Shown("Canvas/Pause"));
            Assert.Equal("0", play.Text("Canvas/Pause/ben"));
            // The pass value shown is 20, the same figure that follows the slash in the level's
            // money text.
            Assert.Equal("20", play.Text("Canvas/Pause/pass"));
            float paused = play.Slider(TimeBar);
            // Three seconds of waiting while paused must leave the slider exactly where it was, so
            // pausing stops the bar rather than slowing it.
            play.Do("wait 3");
            Assert.Equal(paused, play.Slider(TimeBar));
            play.Do("click Canvas/Pause/jx", "wait 1");
            Assert.False(play.Shown("Canvas/Pause"));
            Assert.True(play.Slider(TimeBar) < paused);

            // cz closes Pause, shows TextTimer again and refills the time bar to 1.
            play.Do("click " + Level + "Exit", "click Canvas/Pause/cz");
            Assert.False(play.Shown("Canvas/Pause"));
            Assert.True(play.Shown("Canvas/TextTimer"));
            Assert.Equal(1f, play.Slider(TimeBar));

            // start leaves the level altogether, returning to shart_bg with 1jijiemian hidden.
            play.Do("wait 4", "click " + Level + "Exit", "click Canvas/Pause/start");
            Assert.True(play.Shown("Canvas/zhujiemian/shart_bg"));
            Assert.False(play.Shown("Canvas/1jijiemian"));
        }
    }

    [Fact]
    public async Task APauseDoesNotWaitForAnAdThatIsNotReady()
    {
        using (Play play = new Play())
        {
            play.Do("click Canvas/zhujiemian/shart_bg/set");
            play.Enter(1);
            play.Do("wait 4");
            // The exit ad used up the interstitial, and time stands still, as at a time scale of 0.
            Engine.Frame(0f);
            // The click runs on a worker task and must finish within 5 seconds of real time; with
            // the frame delta at 0, any wait that needs game time to pass would never end, and
            // WhenAny would return the delay instead.
            Task pause = Task.Run(() => play.Do("click " + Level + "Exit"));
            Assert.Same(pause, await Task.WhenAny(pause, Task.Delay(5000)));
            Assert.True(play.Shown("Canvas/Pause"));
        }
    }

    [Fact]
    public void LeavingDuringTheCountdownLeavesNoLevelRunning()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            // Leaving one second in and then waiting 70 seconds checks that neither cz nor
            // TextTimer from the abandoned level appears later over the start screen.
            play.Do("wait 1", "click " + Level + "Exit", "click Canvas/Pause/start", "wait 70");
            Assert.True(play.Shown("Canvas/zhujiemian/shart_bg"));
            Assert.False(play.Shown("Canvas/cz"));
            Assert.False(play.Shown("Canvas/TextTimer"));
        }
    }

    [Fact]
    public void ARestartStartsAfresh()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4");
            play.Serve();
            int seat = play.Customer();
            play.Cook("HJ");
            play.Deliver(seat);
            // The H phone order spends 10 of the 20 earned, which gives the 10/20 checked below,
            // and the coin at the seat is left uncollected.
            play.Do("wait 2.1", "click " + Level + "xiafang/Phone", "click Canvas/2jijiemian/dianhua/H", "click Canvas/2jijiemian/dianhua/Free");
            play.Do("click " + Level + "hezi/zhu/H", "click " + Level + "hezi/hezi/J", "click " + Level + "xiafang/Make");
            Assert.True(play.Shown(Level + "xiafang/Money/" + seat));
            Assert.Equal("10/20", play.Text(Level + "bg/Image/Money/Text"));

            // After cz and six seconds the coin, Image6 and the money are all reset, and one H
            // click leaves 14, so the stock starts over rather than keeping the earlier attempt's
            // use and order.
            play.Do("click " + Level + "Exit", "click Canvas/Pause/cz", "wait 6");
            Assert.False(play.Shown(Level + "xiafang/Money/" + seat));
            Assert.False(play.Shown("Canvas/Image6"));
            Assert.Equal("0/20", play.Text(Level + "bg/Image/Money/Text"));
            play.Do("click " + Level + "hezi/zhu/H");
            Assert.Equal("14", play.Text(Level + "hezi/zhu/H/Text"));
        }
    }

    [Fact]
    public void ALevelsPhoneOffersOnlyItsOwnIngredients()
    {
        using (Play play = new Play(Play.Open(3)))
        {
            // Level 3 is played first and then left, so the check on level 1's phone (J offered, Z
            // not) shows the choices come from the current level, not the previous one.
            play.Enter(3);
            play.Do("click " + Level + "Exit", "click Canvas/Pause/start");
            play.Enter(1);
            play.Do("wait 4", "click " + Level + "xiafang/Phone");
            Assert.True(play.Shown("Canvas/2jijiemian/dianhua/J"));
            Assert.False(play.Shown("Canvas/2jijiemian/dianhua/Z"));
        }
    }
}
