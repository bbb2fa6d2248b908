/*
 * Runs the quest through the game clock. A quest searches, shows its reward, then pays it as gold,
 * and the upgrade spends the current row's cost to move to the next row. Rewards and costs come
 * from the game's own quest table, so the asserts follow the data.
 */
using System.Linq;
using Xunit;

public class QuestTests
{
    /// <summary>
    /// Column 1 of a quest row is the gold it pays and column 2 is the cost of upgrading from that
    /// row.
    /// </summary>
    static long Reward(int level) => long.Parse(Play.Data.questData[level, 1]);
    static long Cost(int level) => long.Parse(Play.Data.questData[level, 2]);

    [Fact]
    public void TimedQuestPaysGoldAndTheUpgradeTakesGoldOrIsRefused()
    {
        Play.Load();
        Play.NewGame();
        var d = Play.Data;
        var q = Play.Get<QuestManager>();
        Assert.Equal("퀘스트 찾는 중...", Play.Text("QuestText"));
        Play.Wait(5.1f);
        Assert.EndsWith("\n보상 : " + Reward(0) + "골드", Play.Text("QuestText"));
        Play.Wait(10.1f);
        // The payout note can land in any of the five message lines, so all five are searched.
        Assert.Contains(Enumerable.Range(1, 5), i => Play.Text("message" + i).Contains("퀘스트보상으로 " + Reward(0) + "골드를 받았습니다."));

        d.gold = Cost(0) - 1;
        q.Quest_Upgrade_Button();
        Assert.Equal("골드가 부족합니다.", Play.Text("MessageBox_Text"));
        Assert.Equal((0, Cost(0) - 1), (d.questLevel, d.gold));
        d.gold = Cost(0);
        q.Quest_Upgrade_Button();
        Assert.Equal((1, 0L), (d.questLevel, d.gold));
        Play.Wait(1f / 40);
        Assert.Equal("업그레이드 비용\n" + Cost(1).ToString("n0") + "골드", Play.Text("QuestButtonText"));
    }

    [Fact]
    public void UpgradeRestartsTheQuestWhichThenPaysOnceAtTheNewLevel()
    {
        Play.Load();
        var d = Play.Data;
        Play.Wait(7f);
        d.gold = Cost(0);
        Play.Get<QuestManager>().Quest_Upgrade_Button();
        Play.Wait(1f / 40);
        Assert.Equal("퀘스트 찾는 중...", Play.Text("QuestText"));
        // The old timer would have paid about fifteen seconds after the start, eight seconds into
        // this wait. The new quest pays between 14.8 and 15.3 seconds after the upgrade.
        Play.Wait(14.8f);
        Assert.Equal(0, d.gold); // the old timer was stopped
        Play.Wait(0.5f);
        Assert.Equal(Reward(1), d.gold);
        Play.Wait(14.5f);
        Assert.Equal(Reward(1), d.gold);
    }

    [Fact]
    public void UpgradeStopsAtTheTablesLastRowWhereTheButtonHides()
    {
        Play.Load();
        var d = Play.Data;
        d.questLevel = 97;
        // This is enough gold for exactly two upgrades, from 97 to 99. The button hides only at
        // row 99, the table's last.
        d.gold = Cost(97) + Cost(98);
        Play.Get<QuestManager>().Quest_Upgrade_Button();
        Assert.True(Play.Find("QuestUpgradeButton").activeSelf);
        Play.Get<QuestManager>().Quest_Upgrade_Button();
        Assert.Equal((99, 0L), (d.questLevel, d.gold));
        Assert.False(Play.Find("QuestUpgradeButton").activeSelf);

        d.gold = 10000000; // the button shows again after a load, but the table ends at 99
        Play.Get<QuestManager>().Quest_Upgrade_Button();
        Assert.Equal("더이상 업그레이드 할 수 없습니다.", Play.Text("MessageBox_Text"));
        Assert.Equal((99, 10000000L), (d.questLevel, d.gold));
    }
}
