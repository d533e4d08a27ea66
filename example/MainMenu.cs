/*
 * Builds the MainMenu scene: a Ui_Scripts object holding six inactive screens, with home, level
 * select, gun selection and settings on them. Alongside come the menu ad, scenery, sign-in objects
 * and NGUI inventory objects. GunNames and GunFlags are parallel arrays indexed by gun. The same
 * index picks the shooter in AddShooter, the Test_UiShoot flags, the Selected_Gun flag and each
 * StatBar value, so a gun has to sit at the same position in all of them. GamePlay also builds its
 * in-game guns from GunNames and AddShooter.
 */
using System.Collections.Generic;
using Facebook.Unity.Example;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Fourteen guns; a gun's index is its id in both the menu and gameplay.
    /// </summary>
    static readonly string[] GunNames =
    {
        "Assault Rifle", "PDR", "Shotgun 2", "SMG", "Shotgun", "Sniper", "Thumper", "Minigun", "M64C", "QK", "CQ16", "Slugger", "Carbine", "Scout Rifle"
    };

    /// <summary>Selected_Gun's flag for each gun index.</summary>
    static readonly string[] GunFlags =
    {
        "Amrifle", "pdr", "shotgun2", "smg", "shotgun", "sniper", "thumper", "minigun", "m64c", "qk", "cq16", "slugger", "carbine", "scrifle"
    };

    /// <summary>Indices 2, 5, 6, 7 and 11 have shooters of their own; the rest are generic.</summary>
    static void AddShooter(GameObject gun, int index)
    {
        // GamePlay uses this for ActualGuns too, so a menu preview and its in-game gun get the
        // same shooter type.
        switch (index)
        {
            case 2: gun.AddComponent<shotgun>(); break;
            case 5: gun.AddComponent<sniper>(); break;
            case 6: gun.AddComponent<Thumper>(); break;
            case 7: gun.AddComponent<minigun>(); break;
            case 11: gun.AddComponent<slugger>(); break;
            default: gun.AddComponent<genericShooter>(); break;
        }
    }

    static void MainMenu()
    {
        Sound("Btn");
        // This object is named and tagged "stat" in lower case, unlike GamePlay's "Static".
        Tagged("stat").AddComponent<GamePlayExample>();
        Ui_Scripts ui = Tagged("UI").AddComponent<Ui_Scripts>();
        // 0 home, 1 level select, 2 gun selection, 3 settings, 4 bonus, 5 after rating.
        ui.UI_ScreensAll = Many("UI_ScreensAll", 6, null, false);
        GameObject home = ui.UI_ScreensAll[0], levels = ui.UI_ScreensAll[1], guns = ui.UI_ScreensAll[2];
        ui.bgMusic = Make("bgMusic");
        ui.bgMusic.AddComponent<AudioSource>();
        ui.bgMusic.AddComponent<AudioListener>();
        Label("My_Coins", null, "").AddComponent<My_Coins>();

        // Home, with the dinosaurs that walk up in turn while it shows.
        ui.playbtn = Make("playbtn", home);
        ui.continuebtn = Make("continuebtn", home, false);
        Make("Dinos_", home).AddComponent<Dinos_>();
        Make("Tut_off", home).AddComponent<Tut_off>();
        Make("Rot_test", home).AddComponent<Rot_test>();
        GameObject title = Make("Tittle_Anim", home);
        title.AddComponent<Animator>();
        title.AddComponent<Tittle_Anim>();
        GameObject player = Make("Gob_player");
        // All three menu dinosaurs share Gob_player as their player object.
        ui.Mm_dino1 = MenuDino("Mm_dino1", new Vector3(40, 0, 60), player);
        ui.Mm_Dino2 = MenuDino("Mm_Dino2", new Vector3(-40, 0, 60), player);
        ui.Mm_dino3 = MenuDino("Mm_dino3", new Vector3(40, 0, 80), player);
        // nextDino links the three in a ring: 1 to 2, 2 to 3, and 3 back to 1.
        ui.Mm_dino1.GetComponent<MainMenu_Anim>().nextDino = ui.Mm_Dino2;
        ui.Mm_Dino2.GetComponent<MainMenu_Anim>().nextDino = ui.Mm_dino3;
        ui.Mm_dino3.GetComponent<MainMenu_Anim>().nextDino = ui.Mm_dino1;

        // Level select: a level button is open while its unlock sprite shows.
        for (int i = 0; i < Levels.Length; i++)
        {
            // Buttons are named Level1 to Level20, but mylevnum counts from 0, so Level1 gets 0.
            Self_Unlock level = Make("Level" + (i + 1), levels).AddComponent<Self_Unlock>();
            level.mylevnum = i;
            level.Un_lock_Sprite = Make("Un_lock_Sprite", level.gameObject);
        }
        closeBtn levelOffer = Make("PopUp_me", levels, false).AddComponent<closeBtn>();
        levelOffer.Closebtn_ = Make("Closebtn_", levelOffer.gameObject);
        // Inactivegob is a separate visible object on the level screen, not a child of the popup.
        levelOffer.Inactivegob = Make("Inactivegob", levels);
        popup_Time levelPopup = Make("popup_Time", levels).AddComponent<popup_Time>();
        levelPopup.PopUp_me = levelOffer.gameObject;
        levelPopup.Times_pop = 3;

        // Gun selection: the preview guns fire on their own while the screen shows.
        ui.GunSelectionShooter = Make("GunSelectionShooter", null, false);
        ui.Camera_Ui = Make("Camera_Ui");
        ui.All_Gun_Names = GunNames;
        // AllGuns_, gunplaces and Gunssprites each hold one entry per gun.
        ui.AllGuns_ = new GameObject[GunNames.Length];
        ui.gunplaces = new GameObject[GunNames.Length];
        ui.Gunssprites = Many("Gunssprites", GunNames.Length, guns, false);
        for (int i = 0; i < GunNames.Length; i++)
        {
            // Only gun 0's preview starts active.
            ui.AllGuns_[i] = Make("AllGuns_" + i, ui.GunSelectionShooter, i == 0);
            AddShooter(ui.AllGuns_[i], i);
            Test_UiShoot preview = ui.AllGuns_[i].AddComponent<Test_UiShoot>();
            // These flags match the indices that get their own shooters in AddShooter (2, 5, 6, 7
            // and 11).
            preview.Shotgun2 = i == 2;
            preview.Sniper_ = i == 5;
            preview.Thumper_ = i == 6;
            preview.MiniGun_ = i == 7;
            preview.Slugger_ = i == 11;
            // Preview places step 3 along x, e.g. gun 13 sits at (39, 1, -2).
            ui.gunplaces[i] = Make("gunplaces_" + i, new Vector3(3 * i, 1, -2));
            Selected_Gun button = Make("GunBtn_" + i, guns).AddComponent<Selected_Gun>();
            button.gun = i;
            button.Buy_sprite = Make("Buy_sprite", button.gameObject, false);
            // Sets the bool field named by GunFlags[i] on this button, e.g. the field sniper for
            // gun 5, so every name in GunFlags must be a field of Selected_Gun.
            typeof(Selected_Gun).GetField(GunFlags[i]).SetValue(button, true);
        }
        // The first gun shown is the one every player owns.
        ui.ureGunselectionWrong = true;
        ui.GunNameHold = Label("GunNameHold", guns, "");
        ui.Cost_gun_btn = Make("Cost_gun_btn", guns, false);
        Label("price", ui.Cost_gun_btn, "");
        ui.watchtoUnlock = Make("watchtoUnlock", guns, false);
        Fill("progress", ui.watchtoUnlock, 0f);
        ui.watchtoUnlock.AddComponent<unityadsdisplay1>();
        // Each StatBar takes one value per gun in GunNames order, e.g. the Sniper's accuracy is
        // 0.95 and the Minigun's fire rate is 1.
        ui.accuracy = StatBar("accuracy", guns, 0.6f, 0.55f, 0.4f, 0.5f, 0.45f, 0.95f, 0.5f, 0.35f, 0.65f, 0.7f, 0.7f, 0.5f, 0.75f, 0.9f);
        ui.firerate = StatBar("firerate", guns, 0.6f, 0.8f, 0.3f, 0.9f, 0.35f, 0.2f, 0.25f, 1f, 0.7f, 0.75f, 0.8f, 0.4f, 0.65f, 0.3f);
        ui.reloadtime = StatBar("reloadtime", guns, 0.5f, 0.6f, 0.4f, 0.7f, 0.4f, 0.3f, 0.3f, 0.2f, 0.6f, 0.6f, 0.65f, 0.45f, 0.6f, 0.4f);
        ui.magazine = StatBar("magazine", guns, 0.5f, 0.6f, 0.3f, 0.7f, 0.3f, 0.2f, 0.2f, 1f, 0.55f, 0.6f, 0.65f, 0.35f, 0.5f, 0.25f);
        Guns_pop gunPopup = Make("Guns_pop", guns).AddComponent<Guns_pop>();
        gunPopup.PopUp_me = Make("PopUp_me", guns, false);
        gunPopup.PopUp_me.AddComponent<Disable_own>();
        gunPopup.Times_pop = 2;
        // Xrayhelper starts hidden on the gun screen.
        Make("Check_selGun", guns).AddComponent<Check_selGun>().Xrayhelper = Make("Xrayhelper", guns, false);

        // Settings: music and sound start on, so their off buttons show.
        ui.Musicon = Make("Musicon", ui.UI_ScreensAll[3], false);
        ui.Musicoff = Make("Musicoff", ui.UI_ScreensAll[3]);
        ui.SoundOn = Make("SoundOn", ui.UI_ScreensAll[3], false);
        ui.soundoff = Make("soundoff", ui.UI_ScreensAll[3]);
        Make("DisableThis", ui.UI_ScreensAll[4]).AddComponent<DisableThis>();
        Make("suicide", ui.UI_ScreensAll[5]).AddComponent<suicide>();

        // The menu ad, shown by Ui_Scripts once a launch while online.
        ui._MenuAdd = Make("_MenuAdd", null, false);
        GameObject background = Picture("bg", ui._MenuAdd);
        MenuAdDisplay ad = Picture("MenuAdDisplay", ui._MenuAdd).AddComponent<MenuAdDisplay>();
        ad.Menuads = ui._MenuAdd;
        ad.bg = background;
        ad.closebutton = Picture("closebutton", ui._MenuAdd);
        // The ad's image is a new Sprite with only a name set.
        ad.img = new Sprite { name = "img" };

        Make("FBExample").AddComponent<FBExample>();
        Make("AccessTokenMenu").AddComponent<AccessTokenMenu>();
        Make("AppEvents").AddComponent<AppEvents>();
        Make("AppLinks").AddComponent<AppLinks>();
        Make("googlesignin").AddComponent<googlesignin>();
        Make("FPSDisplay").AddComponent<FPSDisplay>();

        // Scenery: a bird circling, and two clouds that take turns crossing the sky.
        Rotate_Incircle bird = Make("Rotate_Incircle", new Vector3(15, 30, 80)).AddComponent<Rotate_Incircle>();
        bird.Axis_ = Make("Axis_", new Vector3(0, 30, 80));
        Go_Stright cloud = Make("Go_Stright").AddComponent<Go_Stright>();
        Go_Stright nextCloud = Make("Next_gob", null, false).AddComponent<Go_Stright>();
        GameObject cloudEnd = Make("End_pos", new Vector3(60, 25, 120));
        // Both clouds start at (-60, 25, 120), head for the shared End_pos at x 60, and name each
        // other as Next_gob; only the first starts active.
        foreach (Go_Stright c in new[] { cloud, nextCloud })
        {
            c.Start_pos = new Vector3(-60, 25, 120);
            c.End_pos = cloudEnd;
            c.Speed_ = 0.2f;
            c.TimeToUnable = 6;
        }
        cloud.Next_gob = nextCloud.gameObject;
        nextCloud.Next_gob = cloud.gameObject;

        // NGUI's inventory examples, with a small item database.
        InvDatabase items = new InvDatabase();
        // Three items with ids 1 to 3; EquipItems below is given ids 1 and 3, the knife and the
        // jacket.
        items.items.Add(new InvBaseItem { id = 1, name = "Hunting Knife", slot = InvBaseItem.Slot.Weapon, maxItemLevel = 10 });
        items.items.Add(new InvBaseItem { id = 2, name = "Wooden Shield", slot = InvBaseItem.Slot.Shield, maxItemLevel = 10 });
        items.items.Add(new InvBaseItem { id = 3, name = "Camouflage Jacket", slot = InvBaseItem.Slot.Body, maxItemLevel = 20 });
        // InvDatabase.list is static, so this assignment replaces whatever list it held.
        InvDatabase.list = new List<InvDatabase> { items };
        GameObject equipped = Make("EquipItems");
        InvEquipment equipment = equipped.AddComponent<InvEquipment>();
        equipped.AddComponent<EquipItems>().itemIDs = new int[] { 1, 3 };
        Make("EquipRandomItem").AddComponent<EquipRandomItem>().equipment = equipment;
        foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield })
        {
            // The enum names make these objects "WeaponSlot" and "ShieldSlot".
            UIEquipmentSlot view = Make(slot + "Slot").AddComponent<UIEquipmentSlot>();
            view.equipment = equipment;
            view.slot = slot;
        }
    }

    static GameObject MenuDino(string name, Vector3 start, GameObject player)
    {
        // Menu dinosaurs start inactive. Each walks toward an Endpos at a quarter of its starting
        // x, e.g. (40, 0, 60) heads for (10, 0, 60).
        GameObject dino = Make(name, start, null, false);
        dino.AddComponent<Animator>();
        MainMenu_Anim walk = dino.AddComponent<MainMenu_Anim>();
        walk.Endpos = Make("Endpos", new Vector3(start.x / 4, 0, start.z));
        walk.Gob_player = player;
        return dino;
    }

    static GameObject StatBar(string name, GameObject parent, params float[] values)
    {
        // The bar starts empty.
        GameObject bar = Fill(name, parent, 0f);
        GunDetails_script details = bar.AddComponent<GunDetails_script>();
        // Guns gets one false flag per value.
        details.Guns = new bool[values.Length];
        details.Gunvalues = values;
        return bar;
    }
}
