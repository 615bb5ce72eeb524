/*
 * Plays levels through the same text commands the player takes, then checks the screen by object
 * path: texts, sprite names, whether objects are shown, slider values and saved PlayerPrefs. Each
 * test builds its own Play in a using block, so the run is disposed even when an assertion throws.
 * Time passes only through wait commands, so the waits act as exact timelines. Seats and orders
 * are read back rather than assumed.
 */
using System.Linq;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// Path prefix of the level screen. Relative paths such as "hezi/zhu/H/Text" are appended to it
    /// directly.
    /// </summary>
    const string Level = Play.Level;

    [Fact]
    public void LevelStartsWithTheCountdownAndItsIngredients()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            Assert.True(play.Shown("Canvas/1jijiemian"));
            // The countdown text ends in a space. It reads "3 " 1.5 s in, drops by one each
            // second, and the timer is hidden by 4.0 s.
            Assert.Equal("Ready ", play.Text("Canvas/TextTimer/Text"));
            play.Do("wait 1.5");
            Assert.Equal("3 ", play.Text("Canvas/TextTimer/Text"));
            play.Do("wait 1");
            Assert.Equal("2 ", play.Text("Canvas/TextTimer/Text"));
            play.Do("wait 1");
            Assert.Equal("1 ", play.Text("Canvas/TextTimer/Text"));
            play.Do("wait 0.5");
            Assert.False(play.Shown("Canvas/TextTimer"));

            // Each starting stock reads 15. Z and P are hidden on level 1, and Z is the ingredient
            // that finishing level 1 unlocks.
            Assert.Equal("15", play.Text(Level + "hezi/zhu/H/Text"));
            Assert.Equal("UI/peiliao/J", play.Sprite(Level + "hezi/hezi/J"));
            Assert.Equal("15", play.Text(Level + "hezi/hezi/J/Text"));
            Assert.False(play.Shown(Level + "hezi/hezi/Z"));
            Assert.False(play.Shown(Level + "hezi/tiaoliao/P"));
            Assert.Equal("1", play.Text(Level + "bg/Image/Customs/Text"));
            // Money reads earned/target. Level 1's target is 20; level 2's is 50 and level 5's is
            // 140 in the tests below.
            Assert.Equal("0/20", play.Text(Level + "bg/Image/Money/Text"));
        }
    }

    [Fact]
    public void CustomersComeInTurnAndSourUntilTheyLeave()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4");
            int first = play.Customer();
            // Counts the seats 0 to 4 whose customer object is shown.
            System.Func<int> seated = () => Enumerable.Range(0, 5).Count(i => play.Shown(Level + "Chartect/" + i));
            Assert.Equal("HJ", play.Order(first));
            Assert.Equal("0", play.Mood(first));
            // 4.5 s after the order is read only one customer sits, a second sits by 5.5 s, and
            // nobody else arrives in the next 6 s.
            play.Do("wait 4.5");
            Assert.Equal(1, seated());
            play.Do("wait 1");
            Assert.Equal(2, seated());
            play.Do("wait 6");
            Assert.Equal(2, seated());
            // Mood is still 0 at 11.5 s, 1 by 12.5 s and 2 by 20.5 s, and the customer leaves by
            // 26.5 s.
            Assert.Equal("0", play.Mood(first));
            play.Do("wait 1");
            Assert.Equal("1", play.Mood(first));
            play.Do("wait 8");
            Assert.Equal("2", play.Mood(first));
            play.Do("wait 6");
            // Gone, unless the next customer took the same seat.
            Assert.True(!play.Shown(Level + "Chartect/" + first) || play.Mood(first) == "0");
        }
    }

    [Fact]
    public void TappingAnOrderShowsItsRecipeUntilClosed()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4");
            int seat = play.Customer();
            // The order bubble for seat N is juese/ImageN/N.
            play.Do("click " + Level + "juese/Image" + seat + "/" + seat);
            const string list = "Canvas/2jijiemian/hanbao_list/";
            Assert.True(play.Shown("Canvas/2jijiemian/hanbao_list"));
            // The recipe lists the dish first, then its ingredients in order. HJ has two
            // ingredients, so slot 3 stays hidden.
            Assert.Equal("UI/chengping/HJ", play.Sprite(list + "0"));
            Assert.Equal("UI/tiaoliao/H", play.Sprite(list + "1"));
            Assert.Equal("UI/tiaoliao/J", play.Sprite(list + "2"));
            Assert.False(play.Shown(list + "3"));
            play.Do("click " + list + "Button");
            Assert.False(play.Shown("Canvas/2jijiemian/hanbao_list"));
        }
    }

    [Fact]
    public void MakeCooksOnlyAMenuDishAndDiscardClears()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4", "click " + Level + "hezi/zhu/H");
            // A click moves one H from the stock, 15 to 14, into the first make slot.
            Assert.Equal("14", play.Text(Level + "hezi/zhu/H/Text"));
            Assert.Equal("UI/tiaoliao/H", play.Sprite(Level + "make/Image0"));
            // H alone is no menu dish, so Make shows no cooker ZZ and yields no dish Image6 within
            // 2 s.
            play.Do("click " + Level + "xiafang/Make", "wait 2");
            Assert.False(play.Shown("Canvas/ZZ"));
            Assert.False(play.Shown("Canvas/Image6"));
            play.Do("click " + Level + "xiafang/diuqi");
            Assert.False(play.Shown(Level + "make/Image0"));
            play.Do(Enumerable.Repeat("click " + Level + "hezi/hezi/J", 7).ToArray());
            // Seven clicks take only six J, 15 to 9. The extra click takes nothing and must print
            // no exception.
            Assert.Equal("9", play.Text(Level + "hezi/hezi/J/Text"));
            Assert.DoesNotContain("Exception", play.Out);
            play.Do("click " + Level + "xiafang/diuqi");

            play.Do("click " + Level + "hezi/zhu/H", "click " + Level + "hezi/hezi/J", "click " + Level + "xiafang/Make");
            Assert.True(play.Shown("Canvas/ZZ"));
            // For a menu dish nothing is served at 1.3 s. By 1.6 s the cooker is gone, Image6
            // holds HJ and the make slots are empty.
            play.Do("wait 1.3");
            Assert.False(play.Shown("Canvas/Image6"));
            play.Do("wait 0.3");
            Assert.False(play.Shown("Canvas/ZZ"));
            Assert.True(play.Shown("Canvas/Image6"));
            Assert.Equal("UI/chengping/HJ", play.Sprite("Canvas/Image6/Image"));
            Assert.False(play.Shown(Level + "make/Image0"));
            play.Do("click " + Level + "xiafang/diuqi");
            Assert.False(play.Shown("Canvas/Image6"));
        }
    }

    [Fact]
    public void TheRightDishIsEatenAndItsCoinPays()
    {
        // Built from Play.Open(2) so that level 2, with target 50, can be entered.
        using (Play play = new Play(Play.Open(2)))
        {
            play.Enter(2);
            play.Do("wait 4");
            int seat = play.Customer();
            string order = play.Order(seat);
            // Always cooks a dish other than the order. It stays in Image6 and the mood stays 0.
            play.Cook(order == "HJ" ? "HJZ" : "HJ");
            play.Deliver(seat);
            Assert.True(play.Shown("Canvas/Image6"));
            Assert.Equal("0", play.Mood(seat));

            play.Do("click " + Level + "xiafang/diuqi");
            play.Cook(order);
            play.Deliver(seat);
            Assert.False(play.Shown("Canvas/Image6"));
            // The right dish is taken and sets mood 3. 2.1 s later the customer has left a coin at
            // xiafang/Money/seat.
            Assert.Equal("3", play.Mood(seat));
            play.Do("wait 2.1");
            Assert.False(play.Shown(Level + "Chartect/" + seat));
            int pay = order == "HJ" ? 20 : 30;
            play.Do("click " + Level + "xiafang/Money/" + seat);
            Assert.False(play.Shown(Level + "xiafang/Money/" + seat));
            Assert.Equal(pay + "/50", play.Text(Level + "bg/Image/Money/Text"));
            Assert.Equal(pay, play.Saved("AchMoney"));
            // Paying 20 of 50 leaves the slider at 1 - 20/50 = 0.6, checked to 3 decimals.
            Assert.Equal(1 - pay / 50f, play.Slider(Level + "bg/Image/Money/Slider"), 3);
        }
    }

    [Fact]
    public void ACustomerServedWhileImpatientPaysTheImpatientPay()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4");
            int seat = play.Customer();
            play.Do("wait 12.5");
            // At 12.5 s the customer is already at mood 1, and the dish then pays 14 instead of
            // 20.
            Assert.Equal("1", play.Mood(seat));
            play.Cook("HJ");
            play.Deliver(seat);
            play.Do("wait 2.1", "click " + Level + "xiafang/Money/" + seat);
            Assert.Equal("14/20", play.Text(Level + "bg/Image/Money/Text"));
        }
    }

    [Fact]
    public void ADrinkOrderPaysAtOnceAndBecomesADish()
    {
        using (Play play = new Play(Play.Open(5)))
        {
            play.Enter(5);
            int seat = -1;
            // Clicks Exit, then Pause/cz, then waits 5.2 s. It repeats up to 100 times until a
            // shown seat's order starts with K.
            for (int attempt = 0; attempt < 100 && seat < 0; attempt++)
            {
                play.Do("click " + Level + "Exit", "click Canvas/Pause/cz", "wait 5.2");
                seat = Enumerable.Range(0, 5).FirstOrDefault(i => play.Shown(Level + "juese/Image" + i) && play.Order(i).StartsWith("K"), -1);
            }
            Assert.True(seat >= 0, "no drink was ordered");
            play.Do("click " + Level + "juese/Image" + seat + "/" + seat);
            // Tapping that order opens no recipe. The order turns into an H dish, its coin pays 10
            // at once, and the customer stays seated.
            Assert.False(play.Shown("Canvas/2jijiemian/hanbao_list"));
            Assert.StartsWith("H", play.Order(seat));
            play.Do("click " + Level + "xiafang/Money/" + seat);
            Assert.Equal("10/140", play.Text(Level + "bg/Image/Money/Text"));
            Assert.True(play.Shown(Level + "Chartect/" + seat));
        }
    }

    [Fact]
    public void ReachingTheTargetSavesProgressAndShowsTheUnlock()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            play.Do("wait 4");
            int seat = play.Customer();
            play.Cook("HJ");
            play.Deliver(seat);
            // 60 s more runs the level out with 20 earned, which meets level 1's target.
            play.Do("wait 2.1", "click " + Level + "xiafang/Money/" + seat, "wait 60");
            Assert.True(play.Shown("Canvas/wc"));
            Assert.Equal("20", play.Text("Canvas/wc/Text"));
            Assert.False(play.Shown("Canvas/cz"));

            play.Do("click Canvas/wc/Button");
            // Confirming saves Achpagame as 2 and shows the Z unlock. 2.1 s later level 2's button
            // shows its number while level 3's stays hidden.
            Assert.Equal(2, play.Saved("Achpagame"));
            Assert.True(play.Shown(Level + "jiesuo0/over0"));
            Assert.Equal("UI/peiliao/Z", play.Sprite(Level + "jiesuo0/over0/Image"));
            play.Do("wait 2.1");
            Assert.True(play.Shown("Canvas/zhujiemian/xuanguan"));
            Assert.Equal("2", play.Text("Canvas/zhujiemian/xuanguan/page0/1/Text"));
            Assert.False(play.Shown("Canvas/zhujiemian/xuanguan/page0/2/Text"));
        }
    }

    [Fact]
    public void BelowTheTargetTheLevelFailsAndCanBeRetriedOrLeft()
    {
        using (Play play = new Play())
        {
            play.Enter(1);
            // 65 s with nothing served ends below target, and the panel shows 0 earned against 20.
            play.Do("wait 65");
            Assert.True(play.Shown("Canvas/cz"));
            Assert.False(play.Shown("Canvas/wc"));
            Assert.Equal("0", play.Text("Canvas/cz/ben"));
            Assert.Equal("20", play.Text("Canvas/cz/mud"));

            // cz restarts the countdown. After a second run, fh returns to the start screen with
            // Achpagame still 1.
            play.Do("click Canvas/cz/cz");
            Assert.False(play.Shown("Canvas/cz"));
            Assert.True(play.Shown("Canvas/TextTimer"));
            play.Do("wait 5");
            play.Customer();
            play.Do("wait 65", "click Canvas/cz/fh");
            Assert.True(play.Shown("Canvas/zhujiemian/shart_bg"));
            Assert.False(play.Shown("Canvas/1jijiemian"));
            Assert.False(play.Shown("Canvas/cz"));
            Assert.Equal(1, play.Saved("Achpagame"));
        }
    }
}
