using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Plays the game through the start's own scenes and commands, with fresh PlayerPrefs.</summary>
static class Game
{
    static string prefsFile;

    public static void Fresh()
    {
        prefsFile = Path.GetTempFileName();
        Engine.Reset(prefsFile);
        Scenes.Register();
    }

    /// <summary>Launches (splash, then the menu) with the given saved ints.</summary>
    public static void Launch(params (string key, int value)[] prefs)
    {
        Fresh();
        foreach ((string key, int value) in prefs)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Start();
    }

    /// <summary>The game started again: what it saved is read back from its file.</summary>
    public static void Relaunch()
    {
        Engine.Reset(prefsFile);
        Start();
    }

    /// <summary>The splash, then the menu.</summary>
    public static void Start()
    {
        Engine.Load("Splash");
        Engine.Run(2.2f);
    }

    /// <summary>Opens GamePlay on a level (1 to 20) with the first gun, and presses Hunt.</summary>
    public static void Hunt(int level, params (string key, int value)[] prefs)
    {
        Briefing(level, prefs);
        Do("tap Static Hunt");
    }

    /// <summary>Opens GamePlay on a level (1 to 20) with the first gun, at its mission briefing.</summary>
    public static void Briefing(int level, params (string key, int value)[] prefs)
    {
        Fresh();
        PlayerPrefs.SetInt("Amrif", 1);
        PlayerPrefs.SetInt("SelGun", 1);
        PlayerPrefs.SetInt("Lev", level - 1);
        foreach ((string key, int value) in prefs)
        {
            PlayerPrefs.SetInt(key, value);
        }
        Engine.Load("GamePlay");
        Engine.Frame();
    }

    public static Script_Main Main { get { return Script_Main.Script_Main_Reference; } }

    /// <summary>The level's dinosaurs that are out and alive.</summary>
    public static GameObject[] Dinos(int level)
    {
        return Engine.Objects.Where(o => o.name.StartsWith("L" + level + "-") && o.activeInHierarchy
            && o.GetComponent<Default_script>() != null && o.GetComponent<Default_script>().Health_ > 0).ToArray();
    }

    /// <summary>Shoots each dinosaur as it comes, as a player would, until the win screen or the time is up.</summary>
    public static void Clear(int level, float seconds)
    {
        for (float t = 0; t < seconds && !Shows("LevelCmplt_Ui"); t += 0.5f)
        {
            // Level 9's dinosaur walks on while the targets are shot.
            foreach (GameObject dino in Dinos(level).Where(d => d.name != "L9-Dinosaur"))
            {
                Do("shoot " + dino.name + " 2");
            }
            Engine.Run(0.5f);
        }
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Commands.Run(command);
        }
    }

    public static GameObject Find(string name) { return Engine.Find(name); }

    public static bool Shows(string name) { return Engine.Find(name) != null; }

    public static T Get<T>(string name) { return Engine.Find(name).GetComponent<T>(); }

    public static string Text(string name) { return Get<UILabel>(name).text; }

    public static int Coins { get { return PlayerPrefs.GetInt("TCoins"); } }

    /// <summary>How many printed lines contain the text.</summary>
    public static int Printed(string text) { return Engine.Printed.Count(l => l.Contains(text)); }

    public static int Clicks { get { return GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().plays; } }

    /// <summary>The one menu screen that shows.</summary>
    public static int Screen { get { return Enumerable.Range(0, 6).Single(i => Shows("UI_ScreensAll_" + i)); } }
}
