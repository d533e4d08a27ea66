/*
 * Builds the GamePlay scene in code. A tagged Static object carries the briefing
 * (MissionObj_Script), the disabled Script_Main with its environments, player, guns and UI, and
 * then one disabled level script per row of Levels. GamePlay fills the statics player, tentHealth,
 * body, xray and targets before it calls AddLevel, and Dino, Approach and Target read them, so
 * those helpers only work after GamePlay has set them. AddLevel creates each dinosaur with Dino,
 * gives it its approach behaviour with Approach, and stores it in the level script's fields by
 * reflection, one field per dinosaur or one array for all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Each level's script, its dinosaur fields (one array field, or several), and how each of
    /// its dinosaurs comes at the player: T eats the tent (AttackScript), D chases (Attack_Default),
    /// S chases slowly, R chases a point by the player (Attack_Default with forthis), P stalks
    /// (Attack_Player), L walks to a spot, then at the player (Attacklev5script), C charges
    /// (ComeAndAttackScript), M runs at the player (MoveTowardPlayer_), W wanders off (MoveTheir).
    /// </summary>
    static readonly (Type script, string fields, string kinds)[] Levels =
    {
        (typeof(Level1_script), "Dino1", "T"),
        (typeof(Lev2Script), "Dino1 dino2", "DM"),
        (typeof(Level3_Script), "Dino1 Dino2", "PP"),
        (typeof(Level4Script), "Dino1 Dino2", "SS"),
        (typeof(Lev5Script), Numbered(5), "LLLLL"),
        (typeof(Lev6_Script), Numbered(4), "DDDD"),
        (typeof(Lev7_Script), Numbered(5), "CCCCC"),
        (typeof(Lev8_Script), Numbered(5), "MMMMM"),
        (typeof(Lev9_Script), "Aim1 Aim2 Aim3 Aim4 Aim5 Aim6 Dinosaur", "PPPPPPW"),
        (typeof(Lev10_Script), Numbered(6), "DDDDDD"),
        (typeof(Lev11_Script), Numbered(3), "PDD"),
        (typeof(Lev12_Script), Numbered(7), "DDDDCCM"),
        (typeof(Lev_13_Script), Numbered(6), "PPPPPP"),
        (typeof(Lev_14_script), Numbered(7), "DDDDDDD"),
        (typeof(Lev_15_Script), Numbered(6), "CCCCCC"),
        (typeof(Lev_16script), Numbered(6), "DDDRRR"),
        (typeof(Lev_17script), Numbered(7), "PPPPPPP"),
        (typeof(Lev_18_Script), "AllDinos", "LLLLLLLLL"),
        (typeof(Lev_19Script), "Dinos", "DDDDDDDDDD"),
        (typeof(Lev_20script), "Dinos_", "CCCCCCCCCC"),
    };

    /// <summary>
    /// Both are set by GamePlay before any level is added; Approach hands player to M dinosaurs and
    /// tentHealth to T dinosaurs.
    /// </summary>
    static GameObject player, tentHealth;
    /// <summary>
    /// Every dinosaur shares these two materials.
    /// </summary>
    static Material body, xray;
    /// <summary>
    /// Shared target objects keyed "L&lt;level&gt;-&lt;field&gt;", e.g. "L16-Ref_pos", so all
    /// dinosaurs of one level that ask for the same field get one object.
    /// </summary>
    static Dictionary<string, GameObject> targets;

    static string Numbered(int count)
    {
        // E.g. Numbered(3) gives "Dino1 Dino2 Dino3", which AddLevel splits into three field
        // names.
        return string.Join(" ", Enumerable.Range(1, count).Select(i => "Dino" + i));
    }

    static void GamePlay()
    {
        body = new Material("Body");
        xray = new Material("Xray");
        // A fresh dictionary on each build means Target makes new objects for this scene instead
        // of returning earlier ones.
        targets = new Dictionary<string, GameObject>();
        Sound("Btn");
        Sound("Start");
        Sound("Dead");
        GameObject stat = Tagged("Static");
        MissionObj_Script mission = stat.AddComponent<MissionObj_Script>();
        Script_Main main = stat.AddComponent<Script_Main>();
        // Hunt enables Script_Main, and Script_Main the level saved under "Lev".
        main.enabled = false;

        // The briefing: a camera for each environment, its dinosaurs and the objective.
        mission.GrassMissioncam = Make("GrassMissioncam", null, false);
        mission.DesertMissioncam = Make("DesertMissioncam", null, false);
        mission.Snow_Missioncam = Make("Snow_Missioncam", null, false);
        mission.missionobj = Label("missionobj", Make("MissionPanel"), "");
        // 48 inactive briefing dinosaurs at x = 8 * (i % 4) and z 30, so index 5 sits at x 8.
        mission.dinos = new GameObject[48];
        for (int i = 0; i < mission.dinos.Length; i++)
        {
            mission.dinos[i] = Make("dinos_" + i, new Vector3(8 * (i % 4), 0, 30), null, false);
            mission.dinos[i].AddComponent<Animator>();
        }
        // One objective per level, filled in by AddLevel.
        mission.Mission_Obj_ = new string[Levels.Length];

        main.GrassEnvi = Make("GrassEnvi", null, false);
        main.SnowEnvi = Make("SnowEnvi", null, false);
        main.DesertEnvi = Make("DesertEnvi", null, false);
        main.SnowParticle_ = Make("SnowParticle_", null, false);
        main.DirectionLight_ = Make("DirectionLight_");
        main.DirectionLight_.AddComponent<Light>();
        main.NormalColor = new Color(1f, 0.95f, 0.85f);
        main.XrayModeColor = new Color(0.3f, 0.6f, 1f);
        // One anchor per level, 1000 units apart on x (level 3's at x 2000), used as the origin of
        // that level's dinosaurs and targets.
        main.Places = new GameObject[Levels.Length];
        for (int i = 0; i < Levels.Length; i++)
        {
            main.Places[i] = Make("Places_" + i, new Vector3(1000 * i, 0, 0));
        }

        // The player: its camera is the first child of its first child, and holds the guns.
        player = Make("Player_ref", null, false);
        player.AddComponent<playerrotate>().enabled = false;
        player.AddComponent<playercontroller>();
        player.AddComponent<weaponselector>().Weapons = new Transform[1];
        // Head must stay the player's first child and camera2 Head's first child, since AddLevel
        // reaches the camera with GetChild(0).GetChild(0).
        GameObject camera = Make("camera2", Make("Head", player));
        camera.AddComponent<camerarotate>().enabled = false;
        main.Player_ref = player;
        main.ActualGuns = new GameObject[GunNames.Length];
        for (int i = 0; i < GunNames.Length; i++)
        {
            // One gun per GunNames entry under the camera; AddShooter picks the shooter from the
            // index, so ActualGuns stays aligned with GunNames.
            main.ActualGuns[i] = Make("ActualGuns_" + i, camera);
            AddShooter(main.ActualGuns[i], i);
        }

        // The controls and counters that Hunt brings up.
        main.cf = Make("cf", null, false);
        main.pausebtn = Make("pausebtn", null, false);
        main.canvas_ = Make("canvas_", null, false);
        main.XrayModeBg = Make("XrayModeBg", main.canvas_);
        main.XRay_Filler = Picture("XRay_Filler", main.XrayModeBg);
        main.XrayMode = Make("XrayMode", main.canvas_);
        main.XrayTut = Make("XrayTut", main.XrayMode);
        main.guielements_ = Make("guielements_");
        // Kept in a static because every T dinosaur that Approach builds later is given it.
        tentHealth = Picture("tenthealth", main.guielements_);
        main.pause_screen = Make("pause_screen", null, false);
        main.Tutorial = Make("Tutorial", null, false);
        main.Tutorial.AddComponent<Tut_off>();
        main.Dinocount = Make("Dinocount", null, false);
        main.Ui_dinoCount = Label("Ui_dinoCount", main.Dinocount, "");
        main.Black_Screen = Make("Black_Screen", null, false);
        main.Dino_Name = Label("Dino_Name", null, "", false);

        // The win screen, with the rate prompt and the video for coins.
        main.LevelCmplt_Ui = Make("LevelCmplt_Ui", null, false);
        Lev_Incscript win = main.LevelCmplt_Ui.AddComponent<Lev_Incscript>();
        win.cf = main.cf;
        win.guilayout_ = main.guielements_;
        win.pausebtn = main.pausebtn;
        win.cancas_ = main.canvas_;
        win.Dinoname = main.Dino_Name;
        win.Headshot = Label("Headshot", main.LevelCmplt_Ui, "");
        win.Heartshot = Label("Heartshot", main.LevelCmplt_Ui, "");
        win.lungshot = Label("lungshot", main.LevelCmplt_Ui, "");
        win.brainshot = Label("brainshot", main.LevelCmplt_Ui, "");
        win.p1 = Make("p1", main.LevelCmplt_Ui, false);
        win.p2 = Make("p2", main.LevelCmplt_Ui, false);
        win.p3 = Make("p3", main.LevelCmplt_Ui, false);
        win.RateGameui = Make("RateGameui", main.LevelCmplt_Ui, false);
        // The five star objects Stars_0 to Stars_4 form one shared array; Ratestar1 to Ratestar5
        // each hold it, with starsgive 1 to 5.
        GameObject[] stars = Many("Stars", 5, win.RateGameui, false);
        for (int i = 1; i <= 5; i++)
        {
            Ratestar star = Make("Ratestar" + i, win.RateGameui).AddComponent<Ratestar>();
            star.Stars = stars;
            star.starsgive = i;
        }
        win.Thankyou_text = Make("Thankyou_text", main.LevelCmplt_Ui, false);
        Make("unityadsdisplay2", main.LevelCmplt_Ui).AddComponent<unityadsdisplay2>();

        // The fail bar, then the fail screen, where a video for coins shows by itself.
        main.LevelEnd_ = Make("LevelEnd_", null, false);
        LevelEnd failBar = Fill("LevelEnd", main.LevelEnd_, 0f).AddComponent<LevelEnd>();
        failBar.offall = new GameObject[] { main.cf, main.pausebtn, main.canvas_, main.guielements_ };
        // Level_Fail_ is a root object rather than a child of the bar, and it is reached through
        // failBar.Level_Fail_.
        failBar.Level_Fail_ = Make("Level_Fail_", null, false);
        Levelfail_ fail = failBar.Level_Fail_.AddComponent<Levelfail_>();
        fail.TotalReward_ = Label("TotalReward_", failBar.Level_Fail_, "");
        // The win and fail screens share one Dino_Name label.
        fail.DinoName = main.Dino_Name;
        fail.Red_ui = Make("Red_ui", failBar.Level_Fail_);
        fail.p1 = Make("p1", failBar.Level_Fail_, false);
        fail.p2 = Make("p2", failBar.Level_Fail_, false);
        fail.p3 = Make("p3", failBar.Level_Fail_, false);
        Make("unityadsdisplay3", failBar.Level_Fail_).AddComponent<unityadsdisplay3>();

        // Levels count from 1 here, and AddLevel turns the number back into a row index; player
        // and tentHealth must already exist by this point.
        for (int level = 1; level <= Levels.Length; level++)
        {
            AddLevel(stat, level, main.Places[level - 1].transform.position, mission);
        }
    }

    static void AddLevel(GameObject stat, int level, Vector3 place, MissionObj_Script mission)
    {
        (Type type, string fields, string kinds) = Levels[level - 1];
        // Every level script goes on the same Static object and is disabled, so all twenty sit
        // there side by side.
        MonoBehaviour script = (MonoBehaviour)stat.AddComponent(type);
        script.enabled = false;
        // The dinosaur count is the length of the kinds string, not the number of field names.
        type.GetField("Number_Of_Dinos").SetValue(script, kinds.Length);
        // E.g. level 4, kinds "SS", reads "Level 4: hunt down all 2 dinosaurs within two minutes";
        // only level 4 gets the time limit.
        mission.Mission_Obj_[level - 1] = "Level " + level + ": hunt down all " + kinds.Length + " dinosaurs" + (level == 4 ? " within two minutes" : "");
        string[] names = fields.Split(' ');
        // Array mode needs one field name whose field is a GameObject[]. If Lev_18_Script.AllDinos
        // is such a field, its nine kinds yield L18-AllDinos_0 to L18-AllDinos_8, stored in one
        // go. Otherwise names[k] is used per dinosaur, so the list must hold at least as many
        // names as kinds.
        bool array = names.Length == 1 && type.GetField(names[0]).FieldType == typeof(GameObject[]);
        GameObject[] dinos = new GameObject[kinds.Length];
        for (int k = 0; k < kinds.Length; k++)
        {
            string name = array ? names[0] + "_" + k : names[k];
            // M dinosaurs start 140 ahead. The others start 90, 96 or 102 ahead by k % 3, so the
            // fourth is back at 90.
            float distance = kinds[k] == 'M' ? 140 : 90 + 6 * (k % 3);
            // The x offset centres the group: with five dinosaurs, k = 0 to 4 gives -24, -12, 0,
            // 12, 24; with two it gives -6 and 6.
            dinos[k] = Dino("L" + level + "-" + name, place + new Vector3((k - (kinds.Length - 1) / 2f) * 12, 0, distance));
            Approach(kinds[k], dinos[k], level, place);
            // Only level 2's dinosaurs get Lev2 and only level 6's get Lev6; on all other levels
            // both are false.
            dinos[k].GetComponent<Default_script>().Lev2 = level == 2;
            dinos[k].GetComponent<Default_script>().Lev6 = level == 6;
            if (!array)
            {
                type.GetField(name).SetValue(script, dinos[k]);
            }
        }
        if (array)
        {
            type.GetField(names[0]).SetValue(script, dinos);
        }
        // The timed scenes turn the player and its camera.
        if (type.GetField("Camera1") != null)
        {
            // Camera1 gets the player object itself, and camera2 gets the camera under Head,
            // reached by child index.
            type.GetField("Camera1").SetValue(script, player);
            type.GetField("camera2").SetValue(script, player.transform.GetChild(0).GetChild(0).gameObject);
        }
        if (level == 2)
        {
            ((Lev2Script)script).Asset_ = Make("Asset_", null, false);
            ((Lev2Script)script).Rocks_ = Make("Rocks_", null, false);
        }
        if (level == 8)
        {
            Lev8_Script props = (Lev8_Script)script;
            props._Asset1 = Make("_Asset1");
            props._Asset2 = Make("_Asset2");
            props._Asset3 = Make("_Asset3", null, false);
            props._Asset4 = Make("_Asset4", null, false);
        }
        // This has to follow the dinosaur loop: "L16-Ref_pos" is only in targets once Approach has
        // built one of level 16's R dinosaurs, and the indexer needs the key to be present.
        if (level == 16)
        {
            ((Lev_16script)script).Ref_pos = targets["L16-Ref_pos"];
        }
    }

    static GameObject Dino(string name, Vector3 position)
    {
        // Dinosaurs start inactive.
        GameObject dino = Make(name, position, null, false);
        dino.AddComponent<Animator>();
        dino.AddComponent<Rigidbody>();
        Default_script parts = dino.AddComponent<Default_script>();
        // With Health_ 2, two of the shoot command's 1-point hits bring a dinosaur to 0.
        parts.Health_ = 2;
        parts.BodyTexture = body;
        parts.Xraytexture = xray;
        // Three Special_parts children, each with a renderer but no material set here, unlike
        // Body_Main.
        parts.Special_parts = Many("Special_parts", 3, dino);
        foreach (GameObject part in parts.Special_parts)
        {
            part.AddComponent<MeshRenderer>();
        }
        parts.Body_Main = Make("Body_Main", dino);
        parts.Body_Main.AddComponent<MeshRenderer>().material = body;
        // The health bar is a child object with LookAtHealth, holding the HealthBar_ Image.
        GameObject bar = Make("Health", dino);
        bar.AddComponent<LookAtHealth>();
        parts.HealthBar_ = Picture("HealthBar_", bar);
        dino.AddComponent<MoveScriptDino>();
        return dino;
    }

    static void Approach(char kind, GameObject dino, int level, Vector3 place)
    {
        // A letter that is not listed gets no approach script.
        switch (kind)
        {
            case 'T':
                AttackScript eat = dino.AddComponent<AttackScript>();
                // All T dinosaurs of a level share one Endpos target 15 ahead of the level anchor.
                eat.Endpos = Target(level, "Endpos", place + new Vector3(0, 0, 15));
                eat.tenthealth = tentHealth;
                break;
            case 'D':
            case 'S':
            case 'R':
                Attack_Default chase = dino.AddComponent<Attack_Default>();
                // S chases at 0.015, and D and R chase at 0.2. Only R sets forthis and gets a
                // Gob_player target 5 ahead, shared by every R dinosaur of the level.
                chase.attackspeed = kind == 'S' ? 0.015f : 0.2f;
                chase.forthis = kind == 'R';
                chase.Gob_player = kind == 'R' ? Target(level, "Ref_pos", place + new Vector3(0, 0, 5)) : null;
                break;
            case 'P':
                dino.AddComponent<Attack_Player>().Attack_speed = 0.2f;
                break;
            case 'L':
                // L uses the same "Endpos" key as T but asks for 20 ahead; on a level with both
                // kinds, whichever asked first would fix the position.
                dino.AddComponent<Attacklev5script>().Endpos = Target(level, "Endpos", place + new Vector3(0, 0, 20));
                break;
            case 'C':
                dino.AddComponent<ComeAndAttackScript>().attackSpeed = 0.1f;
                break;
            case 'M':
                // On level 2 the dinosaur starts out eating, so its walk is not started here.
                MoveTowardPlayer_ run = dino.AddComponent<MoveTowardPlayer_>();
                run.forthis = level != 2;
                run.player_ = player;
                break;
            case 'W':
                // The wanderer heads for a point 60 to the side and 90 ahead of the anchor.
                dino.AddComponent<MoveTheir>().EndTarget = Target(level, "EndTarget", place + new Vector3(60, 0, 90));
                break;
        }
    }

    static GameObject Target(int level, string field, Vector3 position)
    {
        string name = "L" + level + "-" + field;
        // Get-or-create: the position only counts on the first call for a name, and later calls
        // return the same object wherever they ask for it.
        if (!targets.ContainsKey(name))
        {
            targets[name] = Make(name, position);
        }
        return targets[name];
    }
}
