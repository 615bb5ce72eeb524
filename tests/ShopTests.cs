/*
 * Plays through the shop and the level items it sells. Saved values are seeded through Play's
 * constructor string (Play.Open plus key=value lines) and read back with Saved. Shop purchases are
 * checked for price, sold sprites and persistence across Play.Restart. Then each saved item
 * (Achrobot, Achjiasu, a cabinet bought in the same run, Arhtg) and the phone are checked for
 * their effect inside level 1, where money is shown as earned/target.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    const string Level = Play.Level;
    const string Shop = "Canvas/zhujiemian/Shop/";
    const string Phone = "Canvas/2jijiemian/dianhua/";

    [Fact]
    public void TheShopSellsWhatTheCoinsPayForAndKeepsItForTheNextRun()
    {
        // The coins start at 14010: shouyinji takes 2000 (leaving 12010), jiasu and chugui
        // together take 10000 (leaving 2010), and TG takes 10 (leaving 2000).
        using (Play play = new Play(Play.Open(1) + "AchMoney=14010\n"))
        {
            play.Do("click Canvas/zhujiemian/shart_bg/shop");
            Assert.True(play.Shown("Canvas/zhujiemian/Shop"));
            Assert.Equal("14010", play.Text(Shop + "Text"));
            play.Do("click " + Shop + "shouyinji");
            Assert.True(play.Shown(Shop + "Imageshop"));
            play.Do("click " + Shop + "Imageshop/OK");
            Assert.False(play.Shown(Shop + "Imageshop"));
            Assert.Equal("12010", play.Text(Shop + "Text"));
            Assert.Equal("UI/newUI/daoju_shouyinji_sold", play.Sprite(Shop + "shouyinji"));
            // Clicking an item that is already sold does not reopen Imageshop.
            play.Do("click " + Shop + "shouyinji");
            Assert.False(play.Shown(Shop + "Imageshop"));

            play.Do("click " + Shop + "jiasu", "click " + Shop + "Imageshop/OK", "click " + Shop + "chugui", "click " + Shop + "Imageshop/OK");
            Assert.Equal("2010", play.Text(Shop + "Text"));
            // With 2010 coins the dianhua purchase does nothing: the coins are unchanged and its
            // sprite is not switched to the sold one.
            play.Do("click " + Shop + "dianhua", "click " + Shop + "Imageshop/OK");
            Assert.Equal("2010", play.Text(Shop + "Text"));
            Assert.NotEqual("UI/newUI/daoju_dianhua_sold", play.Sprite(Shop + "dianhua"));
            play.Do("click " + Shop + "TG");
            Assert.Equal("1", play.Text(Shop + "TG/Text"));
            Assert.Equal("2000", play.Text(Shop + "Text"));
            play.Do("click " + Shop + "BackStart");
            Assert.True(play.Shown("Canvas/zhujiemian/shart_bg"));
            Assert.False(play.Shown("Canvas/zhujiemian/Shop"));

            // Restart begins a new run, so the coins, the TG count and both sold sprites must come
            // back from saved data.
            play.Restart();
            // This time the shop is reached through GotoShop on the level select rather than the
            // start screen's shop button.
            play.Do("click Canvas/zhujiemian/shart_bg/start", "click Canvas/zhujiemian/xuanguan/GotoShop");
            Assert.Equal("2000", play.Text(Shop + "Text"));
            Assert.Equal("1", play.Text(Shop + "TG/Text"));
            Assert.Equal("UI/newUI/daoju_canpan_sold", play.Sprite(Shop + "jiasu"));
            Assert.Equal("UI/newUI/daoju_cunhuo_sold", play.Sprite(Shop + "chugui"));
            Assert.Equal(0, play.Saved("AchCallshop"));
        }
    }

    [Fact]
    public void TheCashRegisterCollectsThePayByItself()
    {
        using (Play play = new Play(Play.Open(1) + "Achrobot=1\n"))
        {
            play.Enter(1);
            play.Do("wait 4");
            // With Achrobot set, the coin left at the seat counts at once (20/20 and AchMoney 20
            // while it still shows), then disappears about 0.6 seconds later without a click.
            int seat = play.Customer();
            play.Cook("HJ");
            play.Deliver(seat);
            play.Do("wait 2.1");
            Assert.True(play.Shown(Level + "xiafang/Money/" + seat));
            Assert.Equal("20/20", play.Text(Level + "bg/Image/Money/Text"));
            Assert.Equal(20, play.Saved("AchMoney"));
            play.Do("wait 0.6");
            Assert.False(play.Shown(Level + "xiafang/Money/" + seat));
        }
    }

    [Fact]
    public void TheSpeedTrayCooksInHalfASecondWithTheFasterAnimation()
    {
        using (Play play = new Play(Play.Open(1) + "Achjiasu=1\n"))
        {
            play.Enter(1);
            // With Achjiasu set, the ZZ sheet has reached the second cell (0.25, 0.75) 0.15
            // seconds after Make, and Image6 appears by 0.55 seconds.
            play.Do("wait 4", "click " + Level + "hezi/zhu/H", "click " + Level + "hezi/hezi/J", "click " + Level + "xiafang/Make", "wait 0.15");
            Material frames = Engine.Find("Canvas/ZZ", false).GetComponent<RawImage>().material;
            Assert.Equal(0.25f, frames.mainTextureOffset.x);
            Assert.Equal(0.75f, frames.mainTextureOffset.y);
            Assert.False(play.Shown("Canvas/Image6"));
            play.Do("wait 0.4");
            Assert.True(play.Shown("Canvas/Image6"));
        }
    }

    [Fact]
    public void ACabinetBoughtInThisRunRestocksToTwenty()
    {
        using (Play play = new Play(Play.Open(1) + "AchMoney=6000\n"))
        {
            // The cabinet is bought in this same run with no Restart, yet a phone order for H
            // already restocks it to 20 instead of the 15 seen in ThePhoneRestocksFromTheIncome.
            play.Do("click Canvas/zhujiemian/shart_bg/shop", "click " + Shop + "chugui", "click " + Shop + "Imageshop/OK", "click " + Shop + "BackStart");
            play.Enter(1);
            play.Do("wait 4");
            play.Serve();
            play.Do("click " + Level + "xiafang/Phone", "click " + Phone + "H", "click " + Phone + "Free", "wait 5");
            Assert.Equal("20", play.Text(Level + "hezi/zhu/H/Text"));
        }
    }

    [Fact]
    public void ATrialCardCalmsASeatedCustomerOnce()
    {
        using (Play play = new Play(Play.Open(1) + "Arhtg=1\n"))
        {
            play.Enter(1);
            play.Do("wait 4");
            // Mood reads a seat's mood text, which turns from 0 to 1 after 12.5 seconds; dragging
            // TG onto the seat sets it back to 0, uses the only card and saves Arhtg as 0.
            int seat = play.Customer();
            play.Do("wait 12.5");
            Assert.Equal("1", play.Mood(seat));
            play.Do("drag " + Level + "hezi/zhu/TG " + Level + "Chartect/" + seat);
            Assert.Equal("0", play.Mood(seat));
            Assert.Equal("0", play.Text(Level + "hezi/zhu/TG/Text"));
            Assert.Equal(0, play.Saved("Arhtg"));

            // With no card left, a second drag changes nothing.
            play.Do("wait 12.5");
            Assert.Equal("1", play.Mood(seat));
            play.Do("drag " + Level + "hezi/zhu/TG " + Level + "Chartect/" + seat);
            Assert.Equal("1", play.Mood(seat));
            Assert.Equal(0, play.Saved("Arhtg"));
        }
    }

    [Fact]
    public void ThePhoneRestocksFromTheIncome()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4", "click " + Level + "xiafang/Phone");
            Assert.True(play.Shown(Phone + "J"));
            Assert.False(play.Shown(Phone + "Z"));
            // Before any income the H order is refused: Free stays shown and H is not greyed.
            play.Do("click " + Phone + "H", "click " + Phone + "Free");
            Assert.True(play.Shown(Phone + "Free"));
            Assert.False(play.Grey(Level + "hezi/zhu/H"));
            play.Do("click " + Phone + "guan");
            Assert.False(play.Shown(Phone + "Free"));

            play.Serve();
            play.Serve();
            // Two Serve calls bring the money to 40/20, and Free with nothing picked keeps the
            // phone open.
            play.Do("click " + Level + "xiafang/Phone", "click " + Phone + "Free");
            Assert.True(play.Shown(Phone + "Free"));
            Assert.Equal("40/20", play.Text(Level + "bg/Image/Money/Text"));
            // Ordering H costs 10 (40 to 30) and greys the H button until delivery; the stock
            // still drops to 13 on a click and reaches 15 within five seconds.
            play.Do("click " + Phone + "H", "click " + Phone + "Free");
            Assert.False(play.Shown(Phone + "Free"));
            Assert.Equal("30/20", play.Text(Level + "bg/Image/Money/Text"));
            Assert.True(play.Grey(Level + "hezi/zhu/H"));
            play.Do("click " + Level + "hezi/zhu/H");
            Assert.Equal("13", play.Text(Level + "hezi/zhu/H/Text"));
            play.Do("wait 5");
            Assert.Equal("15", play.Text(Level + "hezi/zhu/H/Text"));
            Assert.False(play.Grey(Level + "hezi/zhu/H"));

            // buy orders J for 20 (30 to 10), and J is restocked to 15 within half a second.
            play.Do("click " + Level + "xiafang/Phone", "click " + Phone + "J", "click " + Phone + "buy", "wait 0.5");
            Assert.Equal("10/20", play.Text(Level + "bg/Image/Money/Text"));
            Assert.Equal("15", play.Text(Level + "hezi/hezi/J/Text"));
        }
    }

    [Fact]
    public void ARefusedPhoneOrderLeavesNoPicksBehind()
    {
        using (Play play = new Play(Play.Open(1) + "AchCallshop=1\n"))
        {
            play.Enter(1);
            play.Do("wait 4");
            play.Serve();
            // With AchCallshop set, both picks grey their buttons, yet Free closes with the money
            // still at 20/20.
            play.Do("click " + Level + "xiafang/Phone", "click " + Phone + "H", "click " + Phone + "J");
            Assert.True(play.Grey(Phone + "H"));
            Assert.True(play.Grey(Phone + "J"));
            play.Do("click " + Phone + "Free");
            Assert.False(play.Shown(Phone + "Free"));
            Assert.Equal("20/20", play.Text(Level + "bg/Image/Money/Text"));

            // Reopening the phone shows H no longer greyed, so the earlier picks were cleared, and
            // H alone then costs 10.
            play.Do("click " + Level + "xiafang/Phone");
            Assert.False(play.Grey(Phone + "H"));
            play.Do("click " + Phone + "H", "click " + Phone + "Free");
            Assert.Equal("10/20", play.Text(Level + "bg/Image/Money/Text"));
        }
    }
}
