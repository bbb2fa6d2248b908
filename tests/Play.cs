// Drives MainScene as the start does: frames of 1/40 s, and the public methods a player's buttons press.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    // The leaderboards and the coupon server (stubs/WebServices) on a free loopback port, as the game's http_proxy,
    // so that no request leaves the machine.
    public static readonly Lazy<string> Services = new Lazy<string>(() =>
    {
        int port = FreePort();
        new Thread(() => WebServices.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
        for (int i = 0; i < 500; i++)
            try { new TcpClient("127.0.0.1", port).Dispose(); break; } catch (SocketException) { Thread.Sleep(10); }
        return "http://127.0.0.1:" + port;
    });

    // A loopback port that nothing listens on.
    public static int FreePort()
    {
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    // Loads the scene with its own PlayerPrefs file (a new one unless given) and runs its first frame.
    public static string Load(string prefs = null)
    {
        prefs ??= System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
        Environment.SetEnvironmentVariable("http_proxy", Services.Value);
        MainScene.Load();
        Engine.Frame(1f / 40);
        return prefs;
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds * 40); i > 0; i--) Engine.Frame(1f / 40);
    }

    public static DataManager Data => DataManager.Instance;

    // A DataManager field by its name, for the tests that go through the slots' fields.
    public static object Field(string name) => typeof(DataManager).GetField(name).GetValue(Data);
    public static void SetField(string name, object value) => typeof(DataManager).GetField(name).SetValue(Data, value);

    // A scene object by its name, active or not.
    public static GameObject Find(string name) => Engine.SceneObjects.First(o => o.name == name);

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    // The first component of that type in the scene, active or not.
    public static T Get<T>() where T : Component =>
        Engine.SceneObjects.Select(o => o.GetComponent<T>()).First(c => c != null);

    // A new player: title, guild name, story, the six-step tutorial; the game starts.
    public static void NewGame(string guild = "용사")
    {
        Get<GameManager>().Start_Button();
        Find("playerGuildName_OB").GetComponent<InputField>().text = guild;
        Get<GameManager>().playerGuild_Button();
        Find("StoryPanel").SetActive(false);
        Find("Tutorial").SetActive(true);
        Engine.Frame(1f / 40);
        var tutorial = Get<Tutorial>();
        tutorial.Tutorial_Button1(); tutorial.Tutorial_Button2(); tutorial.Tutorial_Button3();
        tutorial.Tutorial_Button4(); tutorial.Tutorial_Button5(); tutorial.Tutorial_Button6();
        Engine.Frame(1f / 40);
    }
}
