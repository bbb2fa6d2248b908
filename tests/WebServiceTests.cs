// The version notice, the records' ranks, the rankings and the coupon, with stubs/WebServices answering as the
// game's proxy (Play.Services).
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WebServiceTests
{
    static readonly HttpClient http = new HttpClient(new HttpClientHandler { Proxy = new WebProxy(Play.Services.Value), UseProxy = true });

    // Another player's entry, as their game uploads it: NAME is Base64 of "guild,id", escaped.
    static void Add(string code, string guild, long score) =>
        Add(code + "/add/" + Uri.EscapeDataString(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(guild + ",id"))) + "/" + score + "/0/x");

    static void Add(string path) => http.GetStringAsync("http://dreamlo.com/lb/" + path).Wait();

    // Runs frames until the condition holds or 5 s (or the seconds given) of wall-clock time have passed (a web request is real).
    static void Until(Func<bool> done, double seconds = 5)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.Elapsed.TotalSeconds < seconds) { Engine.Frame(1f / 40); Thread.Sleep(10); }
    }

    [Fact]
    public void UpdateNoticeShowsWhenTheServerHasANewerVersion()
    {
        var errors = new System.IO.StringWriter();
        var stderr = Console.Error;
        Console.SetError(errors);
        string prefs = Play.Load();
        Until(() => false, 1); // a second for the version reply
        Console.SetError(stderr);
        Assert.DoesNotContain("Exception", errors.ToString()); // the reply holds the latest version, as boards.txt gives it
        Assert.False(Play.Find("VerX_OB").activeSelf);

        Add("PRIVATE_CODE_VER/add/Ver/" + (Play.Data.ver + 1) + "/0/x");
        Play.Load(prefs);
        Until(() => Play.Find("VerX_OB").activeSelf);
        Assert.True(Play.Find("VerX_OB").activeSelf);
    }

    [Fact]
    public void HistoryWindowShowsThePlaceOnEachBoardBestScoreFirst()
    {
        Add("PRIVATE_CODE_5", "앞선가문", 1000000);
        Add("PRIVATE_CODE_6", "먼저온가문", 100);
        Play.Load();
        Play.NewGame("믿음가문"); // its Base64 name holds '+' and '/'
        Play.Data.totalKillMob = 500000;
        Play.Data.totalKillBossMob = 500000;
        Play.Get<ViewManager>().History_Button();
        Engine.Frame(1f / 40);
        string Line(string start) => Play.Text("HistoryText").Split('\n').First(l => l.StartsWith(start));
        Until(() => !Line("잡은 총 몬스터 수").Contains('?') && !Line("잡은 보스몬스터 수").Contains('?'));
        Assert.EndsWith("(전체 2위)</Color>", Line("잡은 총 몬스터 수")); // pipe-get's INDEX + 1, behind a higher score
        Assert.EndsWith("(전체 1위)</Color>", Line("잡은 보스몬스터 수")); // ahead of an earlier, lower entry
    }

    [Fact]
    public void RankingShowsEachOfTheFiveBoardsBestFirstKeepingTheHigherScore()
    {
        Add("PRIVATE_CODE_10", "둘째가문", 2000000000);
        Add("PRIVATE_CODE_10", "첫째가문", 2000000009);
        Add("PRIVATE_CODE_10", "첫째가문", 1); // a lower score does not replace the higher one
        for (int m = 1; m < 5; m++) Add("PRIVATE_CODE_" + m, "가문" + m, 2000000000 + m);
        Play.Load();
        Play.NewGame();
        Play.Get<ViewManager>().RankingWindows_Button();
        var ranking = Play.Get<Ranking>();
        var tabs = new Action[] { ranking.HeroLevel_Rank_Button, ranking.FieldStage_Rank_Button, ranking.BossReid_Rank_Button,
            ranking.PortionTop_Rank_Button, ranking.JangbiTop_Rank_Button };
        var top = new[] { "첫째가문", "가문1", "가문2", "가문3", "가문4" };
        for (int m = 0; m < 5; m++)
        {
            tabs[m]();
            Until(() => Play.Text("Rank_GuildName0") == top[m]);
            Assert.Equal(top[m], Play.Text("Rank_GuildName0"));
            Assert.Equal((2000000000 + (m == 0 ? 9 : m)).ToString("n0"), Play.Text("Rank_Score0"));
            Assert.True(Play.Find("Rank_Button" + m).activeSelf);
            Assert.False(Play.Find("B_Rank_Button" + m).activeSelf);
        }
        tabs[0]();
        Until(() => Play.Text("Rank_GuildName1") == "둘째가문");
        Assert.Equal("첫째가문", Play.Text("Rank_GuildName0"));
        Assert.Equal("둘째가문", Play.Text("Rank_GuildName1"));

        // a tab chosen before the last tab's reply came shows its own board's rows only
        for (int k = 0; k < 30; k++) Add("PRIVATE_CODE_10", "레벨판가문" + k, 1000 + k);
        tabs[0]();
        tabs[1]();
        Until(() => Play.Text("Rank_GuildName0") == "가문1");
        Until(() => false, 1);
        Assert.DoesNotContain(Enumerable.Range(0, 30), r => Play.Text("Rank_GuildName" + r).StartsWith("레벨판"));
    }

    static void UseCoupon(string code)
    {
        Play.Find("Cupon_Field").GetComponent<InputField>().text = code;
        Play.Get<systemManager>().Cupon_Button();
        Until(() => !Play.Find("CuponWindows").activeSelf);
    }

    [Fact]
    public void CouponGivesItsGiftOnceThenIsRefused()
    {
        Play.Load();
        Play.NewGame();
        var view = Play.Get<ViewManager>();
        view.System_Button();
        view.Cupon_Button();
        int dia = Play.Data.dia, potions = Play.Data.L_Portion[6];
        UseCoupon("vipgift"); // sent in upper case
        Assert.Equal(dia + 30, Play.Data.dia);
        Assert.Equal(potions + 30, Play.Data.L_Portion[6]);
        Assert.Equal("", Play.Find("Cupon_Field").GetComponent<InputField>().text);

        view.Cupon_Button();
        UseCoupon("VIPGIFT");
        Assert.Equal("이미 사용된 쿠폰입니다.", Play.Text("MessageBox_Text"));
        Assert.Equal(dia + 30, Play.Data.dia);
    }

    [Fact]
    public void CouponAnswersGiveGemsOnlyOrNoSuchCouponAndOfflineSaysSo()
    {
        Play.Load();
        Play.NewGame();
        Play.Get<ViewManager>().System_Button();
        Play.Get<ViewManager>().Cupon_Button();
        int dia = Play.Data.dia, potions = Play.Data.S_Portion[0];
        UseCoupon("GEMGIFT");
        Assert.Equal("보석 30개\n지급되었습니다.", Play.Text("MessageBox_Text"));
        Assert.Equal(dia + 30, Play.Data.dia);
        Assert.Equal(potions, Play.Data.S_Portion[0]);

        Play.Get<ViewManager>().Cupon_Button();
        UseCoupon("NOSUCHCOUPON");
        Assert.Equal("없는쿠폰입니다.", Play.Text("MessageBox_Text"));
        Assert.Equal(dia + 30, Play.Data.dia);

        // offline: a proxy port nothing listens on
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Play.FreePort());
        Play.Get<ViewManager>().Cupon_Button();
        UseCoupon("GEMGIFT");
        Environment.SetEnvironmentVariable("http_proxy", Play.Services.Value);
        Assert.Equal("인터넷 접속을 확인해 주세요.", Play.Text("MessageBox_Text"));
        Assert.Equal(dia + 30, Play.Data.dia);
    }
}
