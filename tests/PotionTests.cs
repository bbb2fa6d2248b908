/*
 * Checks Portion_Button's potions in three sizes, S, N and L, each array indexed by kind 0..6.
 * Kind 0 heals, and the others raise a stat for a number of seconds kept in time[]. The buffs flow
 * into derived stats such as attackMin, defense and max_hp, which the tests compare against the
 * player, equipment and potion parts. Auto use, time-based deliveries and the five-for-one
 * exchange are covered too, with Stock summing every size.
 */
using System.Linq;
using Xunit;

public class PotionTests
{
    static int Stock() => Play.Data.S_Portion.Sum() + Play.Data.N_Portion.Sum() + Play.Data.L_Portion.Sum();

    [Fact]
    public void PotionsHealBuffForATimeRunAutomaticallyAndTheFamilySendsMore()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        var p = Play.Get<Portion_Button>();
        // countryLevel sets the delivery size, which is 1 + 10/5 = 3 potions.
        d.countryLevel = 10;

        d.S_Portion[0] = 1;
        d.playerCurrent_hp = d.max_hp / 2;
        p.S_portion_Button(0);
        Assert.Equal(0, d.S_Portion[0]);
        // S heals 10 to 30 percent of max, so from half HP the result lies between 60 and 80
        // percent. 0.01 allows for float rounding.
        Assert.InRange(d.playerCurrent_hp, d.max_hp * 0.6f - 0.01f, d.max_hp * 0.8f + 0.01f);

        d.N_Portion[1] = 1;
        p.N_portion_Button(1);
        // An N attack potion gives 4 to 6 times the player's level.
        Assert.InRange(d.PortionAttack, d.playerLevel * 4, d.playerLevel * 6);
        Assert.Equal(d.playerAttack + d.JangbiAttackMin + d.PortionAttack, d.attackMin);
        Assert.True(Play.Find("N_portionBuffVIew1").activeSelf);
        // Used potions are added to the stock, so a potion the game used on its own still lets a
        // delivery show in the count.
        int sent = Stock() + (int)d.totalUsePortion;
        Play.Wait(21f);
        Assert.Equal(0f, d.PortionAttack);
        Assert.False(Play.Find("N_portionBuffVIew1").activeSelf);
        // After 21 s the N buff has ended and its icon is hidden.
        Assert.Equal(sent + 3, Stock() + (int)d.totalUsePortion); // one delivery of 1 + 10 / 5

        p.AutoPortion_Button();
        Assert.True(d.AutoPortionOn);
        d.L_Portion[2] = 1;
        Play.Wait(1f / 40);
        Assert.Equal("ON", Play.Text("AutoPortionButtonText"));
        // Within one frame of auto turning on, the L defense potion is used, since no defense buff
        // is running.
        Assert.Equal(0, d.L_Portion[2]);
        Assert.InRange(d.PortionDefense, d.playerLevel * 8, d.playerLevel * 9);
    }

    [Fact]
    public void EachSizeHealsItsShareUpToMaxAndBuffsByItsRangeReplacingTheLastBuff()
    {
        Play.Load();
        var d = Play.Data;
        var p = Play.Get<Portion_Button>();
        d.playerLevel = 10;
        float max = d.max_hp;
        (System.Action<int> use, float lo, float hi)[] heals =
            { (p.S_portion_Button, 0.1f, 0.3f), (p.N_portion_Button, 0.4f, 0.6f), (p.L_portion_Button, 0.7f, 1f) };
        foreach (var (use, lo, hi) in heals)
        {
            d.S_Portion[0] = d.N_Portion[0] = d.L_Portion[0] = 1;
            d.playerCurrent_hp = 0;
            use(0);
            Assert.InRange(d.playerCurrent_hp, max * lo - 0.01f, max * hi + 0.01f);
        }
        d.L_Portion[0] = 1;
        d.playerCurrent_hp = max - 1;
        p.L_portion_Button(0);
        // Healing never goes past max_hp.
        Assert.Equal(max, d.playerCurrent_hp);

        d.S_Portion[4] = d.N_Portion[4] = d.L_Portion[4] = 1;
        p.L_portion_Button(4);
        // Each use replaces the running critical buff instead of adding to it, so L's 80 or 90 is
        // overwritten by S's 10 or 20.
        Assert.Contains(d.PortionCritical_per, new[] { 80f, 90f });
        p.S_portion_Button(4);
        Assert.Contains(d.PortionCritical_per, new[] { 10f, 20f });
        p.N_portion_Button(4);
        Assert.Contains(d.PortionCritical_per, new[] { 40f, 50f, 60f });
        p.S_portion_Button(4); // none left: nothing happens
        Assert.Contains(d.PortionCritical_per, new[] { 40f, 50f, 60f });
        // Seven uses count: three heals, the extra L, and three critical potions. The refused S is
        // not counted.
        Assert.Equal(7, d.totalUsePortion);

        d.S_Portion[5] = d.N_Portion[5] = d.L_Portion[5] = 1;
        // Attack speed potions set fixed negative values: -0.1, -0.15 and -0.2 by size.
        p.S_portion_Button(5); Assert.Equal(-0.1f, d.PortionAttackSpeed);
        p.N_portion_Button(5); Assert.Equal(-0.15f, d.PortionAttackSpeed);
        p.L_portion_Button(5); Assert.Equal(-0.2f, d.PortionAttackSpeed);

        d.L_Portion[6] = 1;
        p.L_portion_Button(6);
        // The L HP buff adds 80 to 100 percent of the base max HP to max_hp for 10 to 20 whole
        // seconds.
        Assert.InRange(d.PortionHp, max * 0.8f - 0.01f, max);
        Assert.Equal(max + d.PortionHp, d.max_hp);
        Assert.InRange(p.time[6], 10, 20);
        Assert.Equal(0f, p.time[6] % 1); // whole seconds
    }

    [Fact]
    public void BuffsEndWhenTheirTimeRunsOutOrTheHeroDies()
    {
        Play.Load();
        var d = Play.Data;
        var p = Play.Get<Portion_Button>();
        d.S_Portion[2] = d.S_Portion[3] = 1;
        p.S_portion_Button(2);
        float seconds = p.time[2];
        // Just before the buff's time ends it is still part of defense. 0.2 s later it is gone,
        // and defense equals the player's part plus the equipment's part.
        Play.Wait(seconds - 0.1f);
        Assert.True(d.PortionDefense > 0);
        Assert.True(d.defense >= d.PortionDefense);
        Play.Wait(0.2f);
        Assert.Equal(0f, d.PortionDefense);
        Assert.Equal(0f, d.playerDefense + d.JangbiDefense - d.defense);

        p.S_portion_Button(3);
        // The hero's death clears the running buff's time and value within one frame.
        d.player_die = true;
        Play.Wait(1f / 40);
        Assert.Equal(0f, p.time[3]);
        Assert.Equal(0f, d.PortionMiss);
    }

    [Fact]
    public void AutoPotionHealsByHpThresholdAndRenewsBuffsLargestFirstOnlyWhenRunOut()
    {
        Play.Load();
        var d = Play.Data;
        var p = Play.Get<Portion_Button>();
        p.AutoPortion_Button();
        float max = d.max_hp;
        // At sets the heal potion stock and the HP share, then runs one frame so auto use can act.
        void At(float share, int s, int n, int l)
        {
            d.S_Portion[0] = s; d.N_Portion[0] = n; d.L_Portion[0] = l;
            d.playerCurrent_hp = max * share;
            Play.Wait(1f / 40);
        }
        // At 40 percent HP, auto use takes L first, then N when no L is left, and never S. At 60
        // percent it uses S, and at 80 percent it uses nothing.
        At(0.4f, 5, 1, 1); Assert.Equal((5, 1, 0), (d.S_Portion[0], d.N_Portion[0], d.L_Portion[0]));
        At(0.4f, 5, 1, 0); Assert.Equal((5, 0), (d.S_Portion[0], d.N_Portion[0]));
        At(0.4f, 5, 0, 0); Assert.Equal(5, d.S_Portion[0]); // at half or below S is not used
        At(0.6f, 5, 1, 1); Assert.Equal((4, 1, 1), (d.S_Portion[0], d.N_Portion[0], d.L_Portion[0]));
        At(0.8f, 5, 1, 1); Assert.Equal((5, 1, 1), (d.S_Portion[0], d.N_Portion[0], d.L_Portion[0]));

        d.S_Portion[1] = d.N_Portion[1] = 1;
        d.L_Portion[1] = 2;
        Play.Wait(1f / 40);
        // An attack buff is renewed with the largest size first, one potion at a time.
        Assert.Equal((1, 1, 1), (d.S_Portion[1], d.N_Portion[1], d.L_Portion[1]));
        Play.Wait(9f); // the buff still runs: no renewal
        Assert.Equal(1, d.L_Portion[1]);
        // This waits up to 12 s for the L buff to end, which uses the second L.
        for (int i = 0; i < 40 * 12 && d.L_Portion[1] > 0; i++) Play.Wait(1f / 40);
        Assert.Equal((1, 1, 0), (d.S_Portion[1], d.N_Portion[1], d.L_Portion[1]));
        // With no L left, the next renewal uses N.
        for (int i = 0; i < 40 * 21 && d.N_Portion[1] > 0; i++) Play.Wait(1f / 40);
        Assert.Equal((1, 0), (d.S_Portion[1], d.N_Portion[1]));

        // Turning auto off stops potion use and puts back the button's label.
        p.AutoPortion_Button();
        d.playerCurrent_hp = max * 0.4f;
        d.L_Portion[0] = 1;
        Play.Wait(1f / 40);
        Assert.Equal(1, d.L_Portion[0]);
        Assert.Equal("자동\n물약", Play.Text("AutoPortionButtonText"));
    }

    [Fact]
    public void ExchangeWindowTradesFiveSmallForOneNormal()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        Play.Get<ViewManager>().PortionChangeWindows_Button();
        Assert.True(Play.Find("PortionChangeWindows").activeSelf);
        d.S_Portion[1] = 7;
        d.N_Portion[1] = 0;
        Play.Get<Portion_Button>().PortionChangeS_N_Button();
        // One set turns 7 S into 2 S and 1 N.
        Assert.Equal((2, 1), (d.S_Portion[1], d.N_Portion[1]));
        Assert.Equal("각 포션별로 한세트씩 교환이 완료되었습니다.", Play.Text("MessageBox_Text"));
        Play.Get<ViewManager>().PortionChangeWindows_Button();
        Assert.False(Play.Find("PortionChangeWindows").activeSelf);
    }

    [Fact]
    public void ExchangeTradesOneSetOrAllOfEachBuffPotionButNeverHealPotionsOrFewerThanFive()
    {
        Play.Load();
        var d = Play.Data;
        var p = Play.Get<Portion_Button>();
        d.S_Portion = new[] { 10, 23, 4, 0, 0, 0, 10 };
        d.N_Portion = new int[7];
        d.L_Portion = new int[7];
        p.PortionChangeS_N_ALL_Button();
        // The ALL exchange swaps every full set of five: 23 becomes 3 S and 4 N, and 10 of kind 6
        // becomes 0 S and 2 N. Heal potions (kind 0) and the 4 of kind 2 stay as they are.
        Assert.Equal(new[] { 10, 3, 4, 0, 0, 0, 0 }, d.S_Portion);
        Assert.Equal(new[] { 0, 4, 0, 0, 0, 0, 2 }, d.N_Portion);

        d.N_Portion = new[] { 10, 12, 4, 0, 0, 0, 5 };
        p.PortionChangeN_L_Button();
        // One set per kind turns 12 N into 7 N plus one L, and 5 N of kind 6 into one L. Heal
        // potions stay as they are.
        Assert.Equal(new[] { 10, 7, 4, 0, 0, 0, 0 }, d.N_Portion);
        Assert.Equal(new[] { 0, 1, 0, 0, 0, 0, 1 }, d.L_Portion);
        p.PortionChangeN_L_ALL_Button();
        // The ALL exchange then turns the remaining 7 N into 2 N plus another L. Kind 6 has no N
        // left to trade.
        Assert.Equal(new[] { 10, 2, 4, 0, 0, 0, 0 }, d.N_Portion);
        Assert.Equal(new[] { 0, 2, 0, 0, 0, 0, 1 }, d.L_Portion);
        Assert.Equal("각 포션별로 전부 교환이 완료되었습니다.", Play.Text("MessageBox_Text"));
    }
}
