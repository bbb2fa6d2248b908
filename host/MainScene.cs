// The game's one scene, built in code as Unity loads it from the scene file: its objects, made in the order of
// their Awake, their components and the values the scene sets on them. The start and the tests load it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MainScene
{
    public static void Load()
    {
        Engine.Reset();

        // 1. item images, sound, the UI root, the rune counter the collected material flies to, the camera
        var images = Make("ImageManager").AddComponent<ImageManager>();
        images.Weapon = Enumerable.Range(0, 30).Select(i => new Sprite()).ToArray();
        images.Shield = new Sprite(); images.Armor = new Sprite(); images.Shoes = new Sprite(); images.Amulet = new Sprite();
        images.RIng = new[] { new Sprite(), new Sprite() };
        Make("SoundManager").AddComponent<SoundManager>();
        var hud = Make("HUD");
        Make("RuneCounter", hud, true, -1.5f, 4.5f).tag = "IngredientsTarget";
        var camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<camaraRig>();

        // 2. the game's state (its message lines and box are filled at the end)
        var data = Make("DataManager").AddComponent<DataManager>();

        // 3. the hero, and the mine worker who carries the dead hero out to the exit
        var hero = data.player = Make("Player", null, true, -2f, 2.5f);
        hero.tag = "Player";
        var move = hero.AddComponent<PlayerMoveNew>();
        move.actor = hero.AddComponent<DevCharacter>();
        move.HUD_barPrefab = Prefab("HPBar", typeof(Image), typeof(Hpbar));
        move.Info_Prefab = Prefab("Info", typeof(InfoText));
        Make("Text", move.Info_Prefab).AddComponent<Text>();
        move.DamageText_Prefab = Prefab("DamageText", typeof(Text), typeof(Rigidbody2D), typeof(Damage_Text));
        move.ShieldBlock = Make("ShieldBlock", hero, false);
        move.TopChallengeResult = Make("TopChallengeResult_Panel", hud, false);
        move.MineWorker = Make("MineWorker", null, true, -4f, 1.4f);
        move.Exit = Make("Exit", null, true, 4f, 1.4f);
        var worker = move.MineWorker.AddComponent<MineWorkerMove>();
        worker.player = hero;
        worker.Exit = move.Exit;

        // 4. the GameManager object (its four components look each other up on it), the enemies, the backgrounds,
        // and every window ViewManager opens
        var managerObject = Make("GameManager");
        managerObject.tag = "GameManager";
        var manager = managerObject.AddComponent<GameManager>();
        var mode = managerObject.AddComponent<ModeButton>();
        var view = managerObject.AddComponent<ViewManager>();
        managerObject.AddComponent<AdMobBanner>();
        manager.character = move.actor;
        manager.player = mode.player = hero;
        manager.TopChallengeResult_Panel = move.TopChallengeResult;
        manager.EnemyList_Prepab = Enumerable.Range(0, 42).Select(i => Enemy("Enemy" + i, i == 0 ? typeof(PigMove) : typeof(EnemyFSM))).ToArray();
        manager.BossEnemyList_Prepab = Enumerable.Range(0, 42).Select(i => Enemy("Boss" + i, typeof(EnemyFSM), boss: true)).ToArray();
        manager.TopEnemyList_Prepab = Enumerable.Range(0, 18)
            .Select(i => Enemy("TopEnemy" + i, i < 12 ? typeof(EnemyFSM) : typeof(EnemyFSM).Assembly.GetType("TopEnemy_" + i), tower: true)).ToArray();
        manager.MessageText_Prepab = Prefab("MessageText", typeof(Text), typeof(Rigidbody2D), typeof(MessageText));
        manager.BG = Make("BG");
        manager.BG.AddComponent<BG_Manager>();
        manager.PortionTopBG = mode.PortionTopBG = Window<TopBGManager>("PortionTopBG", null);
        manager.JangbiTopBG = mode.JangbiTopBG = Window<TopBGManager>("JangbiTopBG", null);
        manager.playerGuild_Panel = Make("playerGuild_Panel", managerObject, false);
        manager.playerGuildName_OB = Make("playerGuildName_OB", manager.playerGuild_Panel);
        manager.playerGuildName_OB.AddComponent<InputField>();
        manager.StatWindow = view.StatWindows = Window<StatWindow>("StatWindows", hud);
        view.JangbiTotalWindows = Window<JangbiTotalView>("JangbiTotalWindows", hud);
        view.HistoryWindows = Window<GuildHistory>("HistoryWindows", hud);
        // the shop's countdown runs from the load on an object that stays shown; the window ViewManager opens holds its parts
        var shop = Make("ShopManager", hud);
        shop.AddComponent<ShopManager>();
        view.ShopWindows = Make("ShopWindows", shop, false);
        Fill(shop, view.ShopWindows);
        manager.EventWindow = view.EventShopWindows = Make("EventShopWindows", hud, false);
        view.System_Panel = Window<systemManager>("System_Panel", hud);
        var system = view.System_Panel.GetComponent<systemManager>();
        system.Cupon_Panel = view.CuponWindows = Make("CuponWindows", view.System_Panel, false);
        system.Cupon_Field = Make("Cupon_Field", view.CuponWindows);
        system.Cupon_Field.AddComponent<InputField>();
        view.QuitWIndows = Make("QuitWIndows", hud, false);
        view.GachaWindows = Window<GachaManager>("GachaWindows", view.JangbiTotalWindows);
        view.PortionChangeWindows = Make("PortionChangeWindows", hud, false);
        view.RankingWindows = Window<Ranking>("RankingWindows", hud);
        data.JangbiChangePopUp = view.JangbiChangePopupWindows = Window<JangbiWindow>("JangbiChangePopupWindows", view.JangbiTotalWindows);
        view.GanghwaPopupWindows = Window<GanghwaView>("GanghwaPopupWindows", view.JangbiTotalWindows);

        // 5. the HUD's potion bar and quest, and the tutorial that starts the game
        Make("Portion_Button", hud).AddComponent<Portion_Button>();
        Make("QuestManager", hud).AddComponent<QuestManager>();
        Window<Tutorial>("Tutorial", hud).GetComponent<Tutorial>().GameManager = managerObject;

        // 6. what a dying enemy drops: the material to tap, which flies to the rune counter, and the equipment icon
        var flying = Prefab("IngredientsEffect", typeof(IngredientsEffect));
        flying.GetComponent<IngredientsEffect>().Effect = Prefab("Effect");
        var box = Prefab("IngredientsBox", typeof(BoxCollider2D), typeof(IngredientsBox));
        box.tag = "Ingredients";
        box.GetComponent<IngredientsBox>().IngredientsEffect_prefab = flying;
        var item = Prefab("ItemEffect", typeof(Rigidbody2D), typeof(ItemEffect));
        foreach (var enemy in manager.EnemyList_Prepab.Concat(manager.BossEnemyList_Prepab).Concat(manager.TopEnemyList_Prepab))
        {
            enemy.GetComponent<EnemyFSM>().IngredientsBox_Prepab = box;
            enemy.GetComponent<EnemyFSM>().ItemEffect_Prepab = item;
        }

        // The remaining UI fields, on every object but the hero and the camera, whose scripts set their own.
        foreach (var o in Engine.SceneObjects)
            if (o != hero && o != camera)
                Fill(o);

        Engine.LoadScene();
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    // A window, panel or popup: hidden until the game or the player opens it.
    static GameObject Window<T>(string name, GameObject parent) where T : Component
    {
        var window = Make(name, parent, false);
        window.AddComponent<T>();
        return window;
    }

    static GameObject Prefab(string name, params Type[] components)
    {
        var prefab = Engine.NewPrefab(name);
        foreach (var type in components) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(prefab, null);
        return prefab;
    }

    static GameObject Enemy(string name, Type script, bool boss = false, bool tower = false)
    {
        var enemy = tower ? Prefab(name, script, typeof(TopMode)) : Prefab(name, script);
        enemy.tag = "Enemy";
        enemy.GetComponent<EnemyFSM>().boss = boss;
        return enemy;
    }

    // Plain objects that show from the start; every other one is a panel, popup or mark the code shows when needed.
    static readonly string[] Shown = { "AutoButton1", "QuestUpgradeButton", "Shop1", "ShopButton1", "GachaWindow", "BG0" };

    // Entries of the array fields the scene sizes: as many as the scripts read.
    static readonly Dictionary<string, int> Sizes = new()
    {
        ["ModeButton_OB"] = 5, ["Basic_Text"] = 6, ["Jangbi_Text"] = 6, ["Portion_Text"] = 6, ["Total_Text"] = 6,
        ["Jangbi_BG_Image"] = 7, ["Jangbi_Image"] = 7, ["Inven_Jangbi_BG_Image"] = 7, ["Inven_Jangbi_Image"] = 7,
        ["Rank_GuildName"] = 30, ["Rank_Score"] = 30, ["Rank_Button"] = 5, ["B_Rank_Button"] = 5, ["BG"] = 3,
    };

    // Gives each empty public Text, Image or GameObject field (or array of them) of the object's scripts a child
    // (of parent, if given) named after it (array entries NAME0, NAME1, ...) holding a Text or an Image; a GameObject field gets a plain
    // object, hidden unless Shown names it, or, named *_Image, one that holds an Image and shows.
    static void Fill(GameObject o, GameObject parent = null)
    {
        foreach (var c in o.GetComponents<MonoBehaviour>())
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                var value = f.GetValue(c);
                if ((type != typeof(Text) && type != typeof(Image) && type != typeof(GameObject))
                    || value is UnityEngine.Object || (value is Array set && set.Length > 0 && set.GetValue(0) != null)) continue;
                if (!f.FieldType.IsArray) { f.SetValue(c, Child(parent ?? o, f.Name, type)); continue; }
                var array = (Array)value ?? (Sizes.TryGetValue(f.Name, out int size) ? Array.CreateInstance(type, size) : null);
                for (int i = 0; i < (array?.Length ?? 0); i++) array.SetValue(Child(parent ?? o, f.Name + i, type), i);
                f.SetValue(c, array);
            }
    }

    static object Child(GameObject parent, string name, Type type)
    {
        bool image = type == typeof(Image) || name.Contains("_Image");
        var go = Make(name, parent, type != typeof(GameObject) || image || Shown.Contains(name));
        if (type == typeof(Text)) return go.AddComponent<Text>();
        var picture = image ? go.AddComponent<Image>() : null;
        return type == typeof(Image) ? picture : go;
    }
}
