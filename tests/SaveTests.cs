using System;
using System.Collections;
using System.Linq;
using Xunit;

public class SaveTests
{
    // Every saved value of the game's state, arrays written out.
    static string[] Saved() => typeof(SaveData).GetFields().Select(f => f.Name + "=" + (f.GetValue(Play.Data) is IEnumerable list && !(list is string)
        ? string.Join(",", list.Cast<object>()) : f.GetValue(Play.Data))).ToArray();

    [Fact]
    public void SecondStartGoesOnWithTheSameHeroEquipmentStoresAndSettings()
    {
        string prefs = Play.Load();
        Play.NewGame();
        Play.Wait(20);
        var d = Play.Data;
        d.dia = 40;
        var shop = Play.Get<ShopManager>();
        shop.JangbiTopTicket_Buy_Button(); shop.L_Portion10_Buy_Button(); shop.Gene1_Buy_Button(); shop.PlaySpeed4_Buy_Button();
        d.StarterWeapon();
        d.YongsaLv_FullSet(20);
        Play.Get<GameManager>().PlaySpeedUP_Button();
        Play.Get<systemManager>().SoundOnOff();
        d.exp_Current = 0; // no level-up left pending for the next start's first frame
        string[] saved = Saved();
        Assert.Contains("gene1=1", saved);
        UnityEngine.Engine.Frame(1f / 40); // saved every frame, before the field's scripts run

        Play.Load(prefs);
        Assert.Equal(saved, Saved());
        Assert.Equal(2, UnityEngine.Time.timeScale);
        Assert.All(Play.Get<SoundManager>().sounds.Values, s => Assert.True(s.mute));
    }
}
