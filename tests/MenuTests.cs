/*
 * Checks the main menu's flow: first and later visits, the coin floor, the continue button,
 * navigation between screens, sound and music switches kept across a relaunch, level locks, and
 * gun choice with buying and video unlocks. Game.Screen indexes the screens: 0 home, 1 level
 * select, 2 gun selection, 3 settings, 4 the first-visit bonus, and 5 reached after Rate_ok and
 * More_Games. Each test starts with Game.Launch, optionally with saved key and value pairs, and
 * drives taps through Game.Do.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void FirstVisitGivesCoinsBonusScreenAndContinueButton()
    {
        Game.Launch();
        Assert.Equal(1000, Game.Coins);
        // A first visit gives 1000 coins and opens bonus screen 4 with the continue button active.
        // Claim_btn then goes home and shows the coins.
        Assert.Equal(4, Game.Screen);
        Assert.True(Game.Get<Ui_Scripts>("UI").continuebtn.activeSelf);
        Game.Do("tap UI Claim_btn");
        Assert.Equal(0, Game.Screen);
        Assert.Equal("1000", Game.Text("My_Coins"));
    }

    [Fact]
    public void LaterVisitsGoHomeWithThePlayButton()
    {
        Game.Launch();
        Game.Relaunch();
        // A relaunch after a first launch counts as a later visit: home screen, playbtn shown and
        // no continuebtn.
        Assert.Equal(0, Game.Screen);
        Assert.True(Game.Shows("playbtn"));
        Assert.False(Game.Shows("continuebtn"));
    }

    [Theory]
    [InlineData(100, 1000)]
    [InlineData(101, 101)]
    public void CoinFloorOnlyAtHundredOrLess(int saved, int seen)
    {
        Game.Launch(("TCoins", saved));
        // At 100 saved coins the launch raises them to 1000; at 101 they stay at 101.
        Assert.Equal(seen, Game.Coins);
    }

    [Fact]
    public void ContinueButtonNeedsTheSettingToSayTrue()
    {
        string setting = OBMENOReadXML.startbutton;
        // A value other than true, here "yes", keeps continuebtn off and PlayBt at 0. The static
        // setting is restored in finally.
        OBMENOReadXML.startbutton = "yes";
        try
        {
            Game.Launch();
            Assert.False(Game.Get<Ui_Scripts>("UI").continuebtn.activeSelf);
            Assert.Equal(0, PlayerPrefs.GetInt("PlayBt"));
        }
        finally
        {
            OBMENOReadXML.startbutton = setting;
        }
    }

    [Fact]
    public void ContinueButtonGivesWayToPlay()
    {
        Game.Launch();
        // Claim first leaves the bonus screen, then continuebtn_Fun swaps continue for play.
        Game.Do("tap UI Claim_btn", "tap UI continuebtn_Fun");
        Assert.True(Game.Shows("playbtn"));
        Assert.False(Game.Shows("continuebtn"));
    }

    [Fact]
    public void NavigationOpensEachScreenAndTheLinks()
    {
        Game.Launch(("Bonus", 1));
        Game.Do("tap UI Play_btn");
        Assert.Equal(1, Game.Screen);
        Game.Do("tap UI Gun_Selection");
        Assert.Equal(2, Game.Screen);
        Assert.True(Game.Shows("GunSelectionShooter"));
        Game.Do("tap UI Back_FomGunsele");
        Assert.Equal(1, Game.Screen);
        Assert.False(Game.Shows("GunSelectionShooter"));
        Game.Do("tap UI Back_FromLevelsel");
        Assert.Equal(0, Game.Screen);
        Game.Do("tap UI Settings_");
        Assert.Equal(3, Game.Screen);
        Game.Do("tap UI Rate_ok", "tap UI More_Games");
        Assert.Equal(5, Game.Screen);
        // Each of the two link taps prints exactly one open line.
        Assert.Equal(1, Game.Printed("open:  "));
        Assert.Equal(1, Game.Printed("open: https://play.google.com/store/apps/dev?id="));
    }

    [Fact]
    public void SoundAndMusicSwitchAndSoundIsKept()
    {
        Game.Launch(("Bonus", 1));
        Game.Do("tap UI Settings_");
        // The click count is taken after settings opens, so only the sound and music taps are
        // measured.
        int clicks = Game.Clicks;
        Game.Do("tap UI Soundofffun");
        // Sound off writes sound 1 and disables the AudioListener. Music off disables the
        // AudioSource and removes Musicon, and no click is counted while the sound is off.
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.False(Game.Get<AudioListener>("bgMusic").enabled);
        Assert.True(Game.Shows("SoundOn"));
        Game.Do("tap UI Musicofffun", "tap UI Play_btn");
        Assert.False(Game.Get<AudioSource>("bgMusic").enabled);
        Assert.True(Game.Find("Musicon") == null && Game.Screen == 1);
        Assert.Equal(clicks, Game.Clicks);

        Game.Relaunch();
        // After the relaunch the listener is still off, so the saved sound 1 is read at start.
        // Turning both back on writes sound 0.
        Assert.False(Game.Get<AudioListener>("bgMusic").enabled);
        Game.Do("tap UI Settings_", "tap UI sound_onfun", "tap UI Musiconfun");
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.True(Game.Get<AudioListener>("bgMusic").enabled);
        Assert.True(Game.Get<AudioSource>("bgMusic").enabled);
        // The new scene's click sound played twice: sound on, then music on.
        Assert.Equal(2, Game.Clicks);
    }

    [Fact]
    public void OpenLevelLeadsToGunsAndLockedOneAsksTheStore()
    {
        Game.Launch(("Bonus", 1), ("MaxLev", 4));
        // With MaxLev at 4, Level6 is locked. It asks for unlockalllevels without leaving screen 1
        // and without writing Lev.
        Game.Do("tap UI Play_btn", "tap Level6 On_Level_Press");
        Assert.Equal(1, Game.Printed("purchase unlockalllevels asked, unpaid"));
        Assert.Equal(1, Game.Screen);
        Assert.False(PlayerPrefs.HasKey("Lev"));
        Game.Do("tap Level5 On_Level_Press");
        Assert.Equal(2, Game.Screen);
        // Level5 opens gun selection and saves Lev as 4, one below the button's number.
        Assert.Equal(4, PlayerPrefs.GetInt("Lev"));
    }

    [Fact]
    public void LevelOpensOnlyWhenMaxLevReachesIt()
    {
        Game.Launch(("Bonus", 1), ("MaxLev", 4));
        Game.Do("tap UI Play_btn");
        // Un_lock_Sprite is active on an opened level: Level5 with MaxLev at 4, but not Level6.
        Assert.True(Game.Get<Self_Unlock>("Level5").Un_lock_Sprite.activeSelf);
        Assert.False(Game.Get<Self_Unlock>("Level6").Un_lock_Sprite.activeSelf);
    }

    [Fact]
    public void LockedGunShowsNameStatsPriceAndWatchProgress()
    {
        Game.Launch(("Bonus", 1));
        // G3 holds the watch progress for gun 3, and 0.3 appears as the progress fill.
        PlayerPrefs.SetFloat("G3", 0.3f);
        Game.Do("tap UI Gun_Selection", "tap GunBtn_3 GunSelect", "wait 1");
        Assert.True(Game.Shows("AllGuns_3"));
        Assert.False(Game.Shows("AllGuns_0"));
        Assert.Equal("SMG", Game.Text("GunNameHold"));
        Assert.Equal("7500", Game.Text("price"));
        Assert.Equal(0.3f, Game.Get<UISprite>("progress").fillAmount, 3);
        Assert.Equal(0.5f, Game.Get<UISprite>("accuracy").fillAmount, 3);
        Assert.Equal(0.9f, Game.Get<UISprite>("firerate").fillAmount, 3);
        // ureGunselectionWrong stays false for a gun that is not owned.
        Assert.False(Game.Get<Ui_Scripts>("UI").ureGunselectionWrong);
    }

    [Fact]
    public void OwnedGunHidesPriceAndWatchButton()
    {
        // Smg at 1 marks gun 3 as owned.
        Game.Launch(("Bonus", 1), ("Smg", 1));
        Game.Do("tap UI Gun_Selection", "tap GunBtn_3 GunSelect");
        Assert.False(Game.Shows("Cost_gun_btn"));
        Assert.False(Game.Shows("watchtoUnlock"));
        Assert.True(Game.Get<Ui_Scripts>("UI").ureGunselectionWrong);
    }

    [Fact]
    public void BuyingAGunUnlocksIt()
    {
        Game.Launch(("Bonus", 1), ("TCoins", 6000));
        Game.Do("tap UI Gun_Selection", "tap GunBtn_1 GunSelect", "tap UI Buy_weapon");
        // 6000 minus the price leaves 1000, so gun 1 costs 5000. Pdr at 1 records the purchase.
        Assert.Equal(1000, Game.Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("Pdr"));
        Assert.False(Game.Shows("Cost_gun_btn"));
        Assert.True(Game.Get<Ui_Scripts>("UI").ureGunselectionWrong);
        Game.Do("tap UI TouchTostart");
        // Starting saves SelGun as 2, one above the button index 1.
        Assert.Equal(2, PlayerPrefs.GetInt("SelGun"));
    }

    [Fact]
    public void TenthVideoUnlocksTheGun()
    {
        Game.Launch(("Bonus", 1));
        Game.Do("tap UI Gun_Selection", "tap GunBtn_2 GunSelect");
        for (int i = 0; i < 9; i++)
        {
            Game.Do("tap watchtoUnlock freecoins");
        }
        Assert.Equal(9, Game.Printed("ad: rewardedVideo"));
        // Each video adds a tenth of progress, so nine videos give 0.9 without unlocking. The
        // tenth sets Shot2 to 1 and hides the watch button.
        Assert.Equal(0.9f, Game.Get<UISprite>("progress").fillAmount, 3);
        Assert.Equal(0, PlayerPrefs.GetInt("Shot2"));
        Game.Do("tap watchtoUnlock freecoins");
        Assert.Equal(1, PlayerPrefs.GetInt("Shot2"));
        Assert.False(Game.Shows("watchtoUnlock"));
        Assert.True(Game.Get<Ui_Scripts>("UI").ureGunselectionWrong);
    }

    [Fact]
    public void OwnedGunStartsTheHuntAndUnownedAsksTheStore()
    {
        Game.Launch(("Bonus", 1));
        Game.Do("tap UI Gun_Selection", "tap GunBtn_4 GunSelect", "tap UI TouchTostart");
        // Gun 4 is not owned, so TouchTostart asks for unlockguns and the scene stays on MainMenu.
        Assert.Equal(1, Game.Printed("purchase unlockguns asked, unpaid"));
        Assert.Equal("MainMenu", Engine.Scene);
        Game.Do("tap GunBtn_0 GunSelect", "tap UI TouchTostart");
        Assert.Equal(1, PlayerPrefs.GetInt("SelGun"));
        // Gun 0 is owned from the start. Starting with it saves SelGun 1 and loads the Loading
        // scene.
        Assert.Equal("Loading", Engine.Scene);
    }
}
