/*
 * Opens the shop and checks that each tab shows only its own panel and button. It checks that
 * every gem purchase is refused one gem short and otherwise charges its price and adds its goods.
 * It also checks that the rewarded-ad button follows a ninety-second countdown kept in real time.
 */
using System;
using System.Linq;
using Xunit;

public class ShopTests
{
    [Fact]
    public void TabsShowOnePanelEachAndEveryPurchaseSpendsItsGemsOrIsRefusedWhenShort()
    {
        Play.Load();
        Play.NewGame();
        Play.Get<ViewManager>().Shop_Button();
        var shop = Play.Get<ShopManager>();
        Assert.True(Play.Find("ShopWindows").activeSelf);

        // TocPanelOpen shows the second panel, CashPanelOpen the third and ItemPanelOpen the
        // first.
        var tabs = new (Action open, int shown)[] { (shop.TocPanelOpen, 1), (shop.CashPanelOpen, 2), (shop.ItemPanelOpen, 0) };
        foreach (var (open, shown) in tabs)
        {
            open();
            Assert.Equal(new[] { shown == 0, shown == 1, shown == 2 }, new[] { shop.Shop1, shop.Shop2, shop.Shop3 }.Select(p => p.activeSelf));
            Assert.Equal(new[] { shown == 0, shown == 1, shown == 2 }, new[] { shop.ShopButton1, shop.ShopButton2, shop.ShopButton3 }.Select(p => p.activeSelf));
        }

        var d = Play.Data;
        // Each entry has the buying action, its gem price, a reading of the goods and the amount
        // one purchase adds.
        var purchases = new (Action buy, int price, Func<double> bought, double amount)[]
        {
            (shop.PlaySpeed4_Buy_Button, 10, () => d.playSpeed4Time, 1200),
            (shop.BossReidTicket_Buy_Button, 2, () => d.bossRiedTicket, 1),
            (shop.PortionTopTicket_Buy_Button, 2, () => d.portionTopTicket, 1),
            (shop.JangbiTopTicket_Buy_Button, 2, () => d.jangbiTopTicket, 1),
            (shop.Gene1_Buy_Button, 5, () => d.gene1, 1),
            (shop.Gene2_Buy_Button, 10, () => d.gene2, 1),
            (shop.S_Portion10_Buy_Button, 2, () => d.S_Portion.Sum(), 10),
            (shop.N_Portion10_Buy_Button, 6, () => d.N_Portion.Sum(), 10),
            (shop.L_Portion10_Buy_Button, 10, () => d.L_Portion.Sum(), 10),
            (shop.Reinforce10_Buy_Button, 5, () => d.reinforce10, 1),
            (shop.Reinforce20_Buy_Button, 10, () => d.reinforce20, 1),
            (shop.Gold10000_Buy_Button, 10, () => d.gold, 10000),
            (shop.Gold100000_Buy_Button, 50, () => d.gold, 100000),
            (shop.Gold1000000_Buy_Button, 250, () => d.gold, 1000000),
        };
        foreach (var (buy, price, bought, amount) in purchases)
        {
            // One gem short is refused: gems and goods stay unchanged and a shortage message
            // appears.
            d.dia = price - 1;
            double before = bought();
            buy();
            Assert.Equal((price - 1, before), (d.dia, bought()));
            Assert.Equal("보석이 부족합니다.", d.MessageBox_Text.text);

            d.dia = price + 3;
            buy();
            // Starting with price + 3 gems, a successful purchase always leaves exactly 3. For
            // example, 1200 is added to playSpeed4Time for 10 gems.
            Assert.Equal((3, before + amount), (d.dia, bought()));
            Assert.Equal("구매하였습니다.", d.MessageBox_Text.text);
        }
    }

    [Fact]
    public void RewardedAdButtonShowsAfterNinetySecondsAndPaysTwoGemsThenCountsDownAgain()
    {
        Play.Load();
        Play.NewGame();
        Play.Get<ViewManager>().Shop_Button();
        var shop = Play.Get<ShopManager>();
        Play.Wait(1.1f);
        Assert.False(shop.AD_Button.activeSelf);
        Assert.Equal("89초 남음", shop.ADtimeText.text);

        Play.Get<ViewManager>().Shop_Button(); // closed during the countdown, which goes on
        Play.Get<GameManager>().PlaySpeedUP_Button(); // x2: the countdown is in real seconds, whatever the play speed
        Assert.Equal(2, UnityEngine.Time.timeScale);
        // The total is 89.6 seconds, still short of ninety. At doubled speed a scaled countdown
        // would already have finished.
        Play.Wait(88.5f);
        Assert.False(shop.AD_Button.activeSelf);
        Play.Wait(0.5f);
        Play.Get<ViewManager>().Shop_Button();
        // At 90.1 seconds the button shows, after the shop had been closed for the whole wait.
        Assert.True(shop.AD_Button.activeInHierarchy);

        int dia = Play.Data.dia;
        shop.UnityAD_Button();
        Assert.Equal(dia + 2, Play.Data.dia);
        Assert.Equal("보석이 지급되었습니다.", Play.Data.MessageBox_Text.text);
        // Paying hides the button, and the countdown restarts from ninety.
        Assert.False(shop.AD_Button.activeSelf);
        Play.Wait(1.1f);
        Assert.Equal("89초 남음", shop.ADtimeText.text);
    }
}
