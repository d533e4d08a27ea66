/*
 * Checks the menu's side features: the loading bar, store buttons, the menu ad, Facebook and
 * Google sign-in, popups, moving scenery, preview guns, the frame-time readout and the inventory
 * examples. Each test starts from Game.Fresh or Game.Launch, drives the scene with Game.Do
 * commands and Engine.Run time steps, and reads the results back through Game.Get, Game.Shows,
 * Game.Text, Game.Printed and PlayerPrefs. Tests that change a static OBMENOReadXML setting
 * restore it in a finally block so the value does not carry into later tests.
 */
using System.IO;
using Facebook.Unity;
using Facebook.Unity.Example;
using SA.Common.Models;
using UnityEngine;
using Xunit;

public class MenuExtrasTests
{
    [Fact]
    public void LoadingShowsAFactFillsTheBarThenAsksForGamePlay()
    {
        Game.Fresh();
        Engine.Load("Loading");
        Engine.Run(1f);
        // Any string from the Facts collection is accepted, so the test holds whichever fact the
        // scene picks.
        Assert.Contains(Game.Text("facts_text"), Game.Get<Loading_Scripts>("Loading_Scripts").Facts);
        float fill = Game.Get<UISprite>("Loadbar").fillAmount;
        Assert.Equal(0.42f, fill, 2);
        // The label is compared with the truncated percentage of the fill actually read, not of
        // 0.42. Float rounding in the fill therefore decides the digits, and the test does not
        // depend on it.
        Assert.Equal(System.Math.Truncate(fill * 100.0) + "%", Game.Text("LoadbarNumperce"));
        // The bar pauses for two seconds after one or two, so at 3 s it stands where it was at 1 s or 2 s.
        Engine.Run(2f);
        float paused = Game.Get<UISprite>("Loadbar").fillAmount;
        Assert.True(System.Math.Abs(paused - 0.42f) < 0.01f || System.Math.Abs(paused - 0.84f) < 0.01f, "fill " + paused);
        // The total is six seconds after loading: 1 + 2 + 3. By then the Loading scene has handed
        // over to GamePlay.
        Engine.Run(3f);
        Assert.Equal("GamePlay", Engine.Scene);
    }

    [Fact]
    public void StoreButtonsAskTheirProductsAndGrantNothing()
    {
        Game.Launch(("Bonus", 1));
        foreach (string button in new[] { "removeads", "unlockguns", "unlocklevels", "unlocklevelsandguns", "discountguns", "discountLevels", "morediscountguns", "morediscountLevels", "GetCoins_" })
        {
            Game.Do("tap stat " + button);
        }
        // Product ids are paired with the buttons above by position, and several names differ. For
        // example, unlocklevels asks for unlockalllevels, and GetCoins_ asks for coinspurchase.
        foreach (string product in new[] { "removeads", "unlockguns", "unlockalllevels", "unlockallgunsandlevels", "discountguns", "discountlevels", "morediscountguns", "morediscountlevels", "coinspurchase" })
        {
            Assert.Equal(1, Game.Printed("purchase " + product + " asked, unpaid"));
        }
        // Nothing was paid for. Coins stay at the 1000 floor, and MaxLev and Pdr stay 0.
        Assert.Equal(1000, Game.Coins);
        Assert.Equal(0, PlayerPrefs.GetInt("MaxLev"));
        Assert.Equal(0, PlayerPrefs.GetInt("Pdr"));
    }

    [Fact]
    public void MenuAdShowsItsFallbackOpensItsLinkAndCloses()
    {
        Game.Launch(("Bonus", 1));
        UnityEngine.UI.Image picture = Game.Get<UnityEngine.UI.Image>("MenuAdDisplay");
        Assert.False(picture.enabled);
        // The picture stays disabled until just over two seconds after launch. Then it and its
        // close button are enabled, showing the component's img as the override sprite.
        Engine.Run(2.1f);
        Assert.True(picture.enabled && Game.Get<UnityEngine.UI.Image>("closebutton").enabled);
        Assert.Same(Game.Get<MenuAdDisplay>("MenuAdDisplay").img, picture.overrideSprite);
        Game.Do("tap MenuAdDisplay urlredirect");
        Assert.Equal(1, Game.Printed("open: " + OBMENOReadXML.Menuadlink));
        Game.Do("tap MenuAdDisplay MenuAdclose");
        Assert.False(Game.Shows("_MenuAdd"));
        // Once a launch: back home in the same launch, no ad.
        Game.Do("tap UI Back_FromLevelsel");
        Assert.False(Game.Shows("_MenuAdd"));
    }

    [Fact]
    public void MenuAdShowsThePictureAtItsAddress()
    {
        string address = OBMENOReadXML.MenuAdTextureurl, file = Path.GetTempFileName();
        File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
        // A three-byte temp file, given as a file URI, replaces the ad texture address so the
        // download reads local bytes. The original address is restored in finally.
        OBMENOReadXML.MenuAdTextureurl = new System.Uri(file).AbsoluteUri;
        try
        {
            Game.Launch(("Bonus", 1));
            Engine.Run(0.1f);
            // The test only asks that the override sprite has a texture after 0.1 s.
            Assert.NotNull(Game.Get<UnityEngine.UI.Image>("MenuAdDisplay").overrideSprite.texture);
        }
        finally
        {
            OBMENOReadXML.MenuAdTextureurl = address;
        }
    }

    [Fact]
    public void MenuAdWaitsForAConnection()
    {
        Game.Fresh();
        // Going offline before Start keeps the ad hidden and leaves the MenuAd setting at 0.
        Engine.Online = false;
        Game.Start();
        Assert.False(Game.Shows("_MenuAdd"));
        Assert.Equal(0, PlayerPrefs.GetInt("MenuAd"));
    }

    [Fact]
    public void FacebookInitLoginShareEventsLinksAndToken()
    {
        Game.Launch(("Bonus", 1));
        Assert.True(FB.IsInitialized);
        // Launch alone initializes Facebook and asks for the app link once.
        Assert.Equal(1, Game.Printed("facebook: app link"));
        // The init finished after Start, and the app-link answer it asked for set the status.
        Assert.Contains("Status: Success", Engine.GuiDrawn);
        // Not logged in yet: the share waits for the login's answer.
        Game.Do("tap FBExample facebookshareExample", "tap FBExample facebookloginExample");
        // The share was tapped before the login, yet exactly one share is logged as ok. So the
        // share ran once the login had answered.
        Assert.True(FB.IsLoggedIn);
        Assert.Equal(1, Game.Printed("facebook log: share https://play.google.com/store/apps/details?id=com.dinosaurhunter2019 \"Dinosaur Hunter 2019\": ok"));
        Game.Do("gui Log FB App Event", "gui Get App Link", "gui Fetch Deferred App Link", "gui Refresh Access Token");
        Assert.Equal(1, Game.Printed("facebook: app event achievement_unlocked (description=Clicked 'Log AppEvent' button)"));
        // The counts reach 2 for the app link and the deferred app link. One comes from the launch
        // and one from each button.
        Assert.Equal(2, Game.Printed("facebook: app link"));
        Assert.Equal(2, Game.Printed("facebook: deferred app link"));
        Assert.Equal(1, Game.Printed("facebook: refresh access token token-read"));
    }

    [Fact]
    public void FacebookLoginAndShareAskedBeforeInitWaitForIt()
    {
        Game.Fresh();
        Engine.Load("MainMenu");
        FBExample facebook = Game.Get<FBExample>("FBExample");
        facebook.facebookloginExample();
        facebook.facebookshareExample();
        // Login and share are called straight after MainMenu loads, before any time passes and so
        // before init can finish.
        Engine.Run(0.1f);
        // Two login lines for one explicit login show that the share asked for a login of its own.
        // The zero count of lines containing "failed" shows that neither call broke while waiting
        // for init.
        Assert.Equal(2, Game.Printed("facebook log: login for read (public_profile, email, user_friends): ok"));
        Assert.Equal(1, Game.Printed("facebook log: share https://play.google.com/store/apps/details?id=com.dinosaurhunter2019 \"Dinosaur Hunter 2019\": ok"));
        Assert.Equal(0, Game.Printed("failed"));
    }

    [Fact]
    public void GoogleSignInConnectsOnce()
    {
        Game.Launch(("Bonus", 1));
        Game.Do("tap googlesignin googlesigninbutton", "tap googlesignin googlesigninbutton");
        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
        // Two taps give one connect print, so the second tap finds the connection already made.
        Assert.Equal(1, Game.Printed("google: connect"));
    }

    [Fact]
    public void PopupsCountVisitsAndTimedUiHidesItself()
    {
        Game.Launch();
        Assert.True(Game.Shows("DisableThis"));
        Engine.Run(1.1f);
        // DisableThis is visible at launch and hides itself within 1.1 s. Claim_btn then leaves
        // the first-visit bonus screen.
        Assert.False(Game.Shows("DisableThis"));
        Game.Do("tap UI Claim_btn");

        // The level offer shows on every third visit; its close button after 3 s.
        Game.Do("tap UI Play_btn", "tap UI Back_FromLevelsel", "tap UI Play_btn", "tap UI Back_FromLevelsel");
        // Two visits to level select leave PopupLev at 2. The third visit is the one that shows
        // the offer.
        Assert.Equal(2, PlayerPrefs.GetInt("PopupLev"));
        Game.Do("tap UI Play_btn");
        Assert.True(Game.Shows("PopUp_me") && !Game.Shows("Inactivegob") && !Game.Shows("Closebtn_"));
        // Only after these 3 s can Closebtn be tapped. Closing hides the offer and shows
        // Inactivegob again.
        Engine.Run(3f);
        Game.Do("tap PopUp_me Closebtn");
        Assert.True(!Game.Shows("PopUp_me") && Game.Shows("Inactivegob"));

        // The gun offer shows on every second visit and closes itself.
        Game.Do("tap UI Gun_Selection", "tap UI Back_FomGunsele", "tap UI Gun_Selection");
        Assert.True(Game.Shows("PopUp_me"));
        Game.Do("tap PopUp_me OffSelf");
        Assert.False(Game.Shows("PopUp_me"));

        // Rate_ok brings up suicide, which is still visible at 1.9 s and gone by 2.1 s.
        Game.Do("tap UI Rate_ok");
        Engine.Run(1.9f);
        Assert.True(Game.Shows("suicide"));
        Engine.Run(0.2f);
        Assert.False(Game.Shows("suicide"));
    }

    [Fact]
    public void MenuSceneryMoves()
    {
        Game.Launch(("Bonus", 1), ("TCoins", 2500));
        // 2500 saved coins are above the 100 floor, so the label shows them unchanged.
        Assert.Equal("2500", Game.Text("My_Coins"));
        Assert.True(Game.Shows("Mm_dino1") && !Game.Shows("Mm_Dino2"));
        Assert.True(Game.Get<Animator>("Tittle_Anim").GetCurrentAnimatorStateInfo(0).IsName("anim"));
        Vector3 bird = Game.Find("Rotate_Incircle").transform.position;
        Quaternion spin = Game.Find("Rot_test").transform.rotation;
        Engine.Run(3f);
        Assert.True(Game.Get<Animator>("Mm_dino1").GetCurrentAnimatorStateInfo(0).IsName("Idle"));
        Assert.NotEqual(bird, Game.Find("Rotate_Incircle").transform.position);
        // The bird keeps a radius of 15 around Axis_, to three decimals, while it moves.
        Assert.Equal(15f, Vector3.Distance(Game.Find("Rotate_Incircle").transform.position, Game.Find("Axis_").transform.position), 3);
        Assert.NotEqual(spin.eulerAngles, Game.Find("Rot_test").transform.rotation.eulerAngles);
        // By 6.1 s the title animator has been switched off and Next_gob shows.
        Engine.Run(3.1f);
        Assert.False(Game.Get<Animator>("Tittle_Anim").enabled);
        Assert.True(Game.Shows("Next_gob"));

        // Forcing Mm_dino1 to its Last state brings in Mm_Dino2. Nine seconds later the first
        // dinosaur is gone, and opening level select hides the second.
        Game.Do("anim Mm_dino1 Last");
        Assert.True(Game.Shows("Mm_Dino2"));
        Engine.Run(9f);
        Assert.False(Game.Shows("Mm_dino1"));
        Game.Do("tap UI Play_btn");
        Assert.False(Game.Shows("Mm_Dino2"));
    }

    [Fact]
    public void PreviewGunFiresOnlyWhileGunScreenShows()
    {
        Game.Launch(("Bonus", 1));
        Game.Do("tap UI Gun_Selection");
        Assert.True(Game.Shows("Xrayhelper"));
        Engine.Run(1f);
        // The previewed gun fires two rounds per second, first the default AllGuns_0 and then the
        // sniper on AllGuns_5 once it is selected.
        Assert.Equal(2, Game.Get<genericShooter>("AllGuns_0").roundsFired);
        Game.Do("tap GunBtn_5 GunSelect");
        Engine.Run(1f);
        Assert.Equal(2, Game.Get<sniper>("AllGuns_5").roundsFired);
        Game.Do("tap UI Back_FomGunsele");
        Engine.Run(1f);
        // After leaving the gun screen, one more second adds no rounds, so the count stays at 2.
        Assert.Equal(2, Game.Get<Ui_Scripts>("UI").AllGuns_[5].GetComponent<sniper>().roundsFired);
    }

    [Fact]
    public void FpsReadoutShowsFrameTime()
    {
        Game.Launch(("Bonus", 1));
        Engine.Run(1f);
        // 16.7 ms is 1000 / 60 rounded to one decimal, matching the 60 fps shown.
        Assert.Contains("16.7 ms (60 fps)", Engine.GuiDrawn);
    }

    [Fact]
    public void InventoryExamplesEquipAndSwapItems()
    {
        Game.Launch(("Bonus", 1));
        InvEquipment equipment = Game.Get<InvEquipment>("EquipItems");
        // The EquipItems object carries InvEquipment but no EquipItems component.
        Assert.Null(Game.Get<EquipItems>("EquipItems"));
        InvGameItem knife = equipment.GetItem(InvBaseItem.Slot.Weapon);
        Assert.Equal(1, knife.id);
        Assert.InRange(knife.itemLevel, 1, 10);
        // At the start the weapon slot holds item id 1 at a level from 1 to 10, and the body slot
        // holds id 3.
        Assert.Equal(3, equipment.GetItem(InvBaseItem.Slot.Body).id);

        Game.Do("tap WeaponSlot OnClick");
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
        Game.Do("tap ShieldSlot OnClick");
        Assert.Null(equipment.GetItem(InvBaseItem.Slot.Shield));
        Game.Do("tap WeaponSlot OnClick");
        // Tapping a filled slot empties it. Tapping the empty weapon slot again puts back the very
        // same knife object, not a new item.
        Assert.Same(knife, equipment.GetItem(InvBaseItem.Slot.Weapon));

        Game.Do("tap EquipRandomItem OnClick");
        // Two equipped at the start, the slot emptied and filled again, and the random item.
        Assert.Equal(5, Game.Printed("equipment: "));
    }
}
