/*
 * Drives the GamePlay scene end to end through the Game helpers. Each test seeds saved ints, opens
 * a level's briefing or presses Hunt, then advances simulated time with Engine.Run or Engine.Frame
 * and sends tap, shoot, bullet and click commands. Checks read which named objects show, label
 * texts, printed lines and PlayerPrefs values. Every Game.Briefing or Game.Hunt resets the engine
 * with a new PlayerPrefs file, so a test that hunts twice starts its second level from nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests
{
    [Fact]
    public void BriefingShowsTheSavedLevelAndHuntStartsIt()
    {
        // Game.Briefing saves Lev as the level minus one, here 4, so the "Level 5" text shows that
        // the briefing adds one back to the saved value.
        Game.Briefing(5);
        Assert.True(Game.Shows("GrassMissioncam") && Game.Shows("GrassEnvi") && Game.Shows("dinos_6"));
        // Exactly one of the 48 dinos_ pictures may show; with the check above, that one is
        // dinos_6.
        Assert.Single(Enumerable.Range(0, 48), i => Game.Shows("dinos_" + i));
        Assert.Equal("Level 5: hunt down all 5 dinosaurs", Game.Text("missionobj"));
        Assert.False(Game.Shows("Player_ref"));

        Game.Do("tap Static Hunt");
        Assert.False(Game.Shows("GrassMissioncam") || Game.Shows("MissionPanel") || Game.Shows("dinos_6"));
        Assert.Equal(1, Game.Printed("sound: Start"));
        Assert.True(Game.Get<Lev5Script>("Static").enabled);
        Assert.False(Game.Get<Level1_script>("Static").enabled);
        // Places is indexed from zero, so level 5 puts the player at Places[4].
        Assert.Equal(Game.Main.Places[4].transform.position, Game.Find("Player_ref").transform.position);
        Assert.True(Game.Get<playerrotate>("Player_ref").enabled && Game.Get<camerarotate>("camera2").enabled);
        Assert.True(Game.Shows("L5-Dino1") && !Game.Shows("L5-Dino2"));
        // The counter reads killed/total: none of the 5 dinosaurs the briefing named.
        Assert.Equal("0/5", Game.Text("Ui_dinoCount"));
    }

    [Fact]
    public void SelectedGunComesFirstThenOwnedOnesAndChangeGunCycles()
    {
        // Hunt sets its extra prefs after Briefing's own, so SelGun 6 replaces Briefing's SelGun
        // 1.
        Game.Hunt(1, ("SelGun", 6), ("Sniper", 1), ("Pdr", 1));
        // Guns_ is read as indexes into ActualGuns: SelGun 6 gives index 5, which comes first,
        // then the other guns in use in ascending order, 0 and 1.
        Assert.Equal(new[] { 5, 0, 1 }, Game.Main.Guns_.Select(g => System.Array.IndexOf(Game.Main.ActualGuns, g)));
        Assert.Same(Game.Main.ActualGuns[5].transform, Game.Get<weaponselector>("Player_ref").Weapons[0]);
        Assert.True(Game.Shows("ActualGuns_5") && !Game.Shows("ActualGuns_0"));
        Game.Do("tap Static Change_Gun_Fun");
        Assert.True(Game.Shows("ActualGuns_0") && !Game.Shows("ActualGuns_5"));
        // Two more presses step from 0 to 1 and then wrap from the last entry back to 5, the
        // selected gun.
        Game.Do("tap Static Change_Gun_Fun", "tap Static Change_Gun_Fun");
        Assert.Same(Game.Main.ActualGuns[5], Game.Main.Present_activeGun);

        // Game.Clear sends one shoot command per living dinosaur every half second, so the reload
        // is counted for the gun that is active after the wrap.
        Game.Clear(1, 10);
        Assert.Equal(1, Game.Printed("reload: ActualGuns_5 after 2 rounds"));
    }

    [Fact]
    public void UnownedSelectedGunGivesWayToTheFirstOwned()
    {
        // By the one-based rule above, SelGun 3 would be ActualGuns[2]; no index 2 appears in
        // Guns_, so the first gun, index 0, leads and index 3 follows.
        Game.Hunt(1, ("SelGun", 3), ("Smg", 1));
        Assert.Equal(new[] { 0, 3 }, Game.Main.Guns_.Select(g => System.Array.IndexOf(Game.Main.ActualGuns, g)));
        Assert.True(Game.Shows("ActualGuns_0"));
    }

    [Fact]
    public void EveryLevelIsWonWaveByWave()
    {
        for (int level = 1; level <= 20; level++)
        {
            Game.Hunt(level);
            // Each level N puts the player at Places[N-1].
            Assert.Equal(Game.Main.Places[level - 1].transform.position, Game.Find("Player_ref").transform.position);
            // Clear stops as soon as the win screen shows, so 90 simulated seconds is only a
            // ceiling.
            Game.Clear(level, 90);
            Assert.True(Game.Shows("LevelCmplt_Ui"), "level " + level);
            Assert.False(Game.Shows("Level_Fail_"), "level " + level);
            string count = Game.Text("Ui_dinoCount");
            // Both halves of killed/total must match, so "5/5" passes and "4/5" fails.
            Assert.True(count.Split('/')[0] == count.Split('/')[1], "level " + level + " counted " + count);
        }
    }

    [Fact]
    public void ShotDinosaurDiesIsCountedAndRemoved()
    {
        Game.Hunt(3);
        // One shoot command leaves the health bar at half, so the second one below kills.
        Game.Do("shoot L3-Dino1 1");
        Assert.Equal(0.5f, Game.Get<UnityEngine.UI.Image>("HealthBar_").fillAmount);
        Game.Do("shoot L3-Dino1 1");
        GameObject dino = Game.Find("L3-Dino1");
        Assert.True(dino.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Die"));
        Assert.False(dino.GetComponent<MoveScriptDino>().enabled);
        Assert.Equal(RigidbodyConstraints.FreezeAll, dino.GetComponent<Rigidbody>().constraints);
        // The kill is counted and its sound printed only after one more frame.
        Engine.Frame();
        Assert.Equal(1, Game.Main.IAmDead);
        Assert.Equal(1, Game.Printed("sound: Dead"));
        // The body stays for at least 1.9 seconds and is gone by 2.1; these null checks use
        // UnityEngine.Object's ==, which counts a destroyed object as null.
        Engine.Run(1.9f);
        Assert.True(dino != null);
        Engine.Run(0.2f);
        Assert.True(dino == null);
        Assert.Equal("1/2", Game.Text("Ui_dinoCount"));
    }

    [Fact]
    public void BulletCamKillPausesTheOthersAndRemovesTheDinosaur()
    {
        Game.Hunt(6);
        GameObject target = Game.Find("L6-Dino1"), other = Game.Find("L6-Dino2");
        Engine.Frame();
        Game.Do("bullet L6-Dino1");
        Assert.NotNull(Game.Main.I_Am_Bullet);
        // Chasing stops while the bullet flies; only the frame-bound walk along x goes on.
        float waiting = other.transform.position.z;
        Engine.Run(1f);
        Assert.Equal(waiting, other.transform.position.z);
        Engine.Run(1.5f);
        Assert.True(target.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Die"));
        Assert.True(Game.Get<Animator>("BulletCamera").GetCurrentAnimatorStateInfo(0).IsName("Back"));
        Engine.Run(2.5f);
        // By 5 seconds after the shot the target is destroyed and I_Am_Bullet is cleared; only
        // then does the other dinosaur's z change again.
        Assert.True(target == null && Game.Main.I_Am_Bullet == null);
        Assert.Equal(1, Game.Main.IAmDead);
        Assert.NotEqual(waiting, other.transform.position.z);
    }

    [Fact]
    public void DinosaurLeftAloneShowsTheFailBarThenTheFailScreen()
    {
        Game.Hunt(1, ("TCoins", 1500));
        Engine.Run(20f);
        Assert.True(Game.Shows("Level_Fail_"));
        Assert.False(Game.Shows("LevelEnd_") || Game.Shows("cf") || Game.Shows("ActualGuns_0"));
        Assert.Equal(1f, Game.Main.LevelEnd_.transform.GetChild(0).GetComponent<UISprite>().fillAmount);
        // 1500 starting coins plus the 1000 that the fail screen's video adds, as
        // VideosForCoinsOnTheWinAndFailScreens also expects, gives 2500.
        Assert.Equal("2500", Game.Text("TotalReward_"));
        Assert.False(Game.Shows("LevelCmplt_Ui"));
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(5)]
    [InlineData(7)]
    [InlineData(8)]
    [InlineData(16)]
    public void EachWayOfComingFailsTheLevel(int level)
    {
        Game.Hunt(level);
        // Level 2's second dinosaur and level 16's second wave come only after the first ones die.
        if (level == 2 || level == 16)
        {
            // With 0.5 seconds, Clear makes one pass: it shoots the dinosaurs that are out once
            // and runs 0.5 seconds, then the wait gives the next arrival time to come.
            Game.Clear(level, 0.5f);
            Engine.Run(level == 16 ? 24 : 2.5f);
        }
        // At most 60 half-second steps, 30 simulated seconds, for the LevelEnd_ bar to appear.
        for (int i = 0; i < 60 && !Game.Shows("LevelEnd_"); i++)
        {
            Engine.Run(0.5f);
        }
        Assert.True(Game.Shows("LevelEnd_"));
        Engine.Run(2.1f);
        Assert.True(Game.Shows("Level_Fail_"));
    }

    [Fact]
    public void LevelFourFailsWhenTwoMinutesRunOut()
    {
        Game.Hunt(4);
        // Level 4's limit lies between 119.5 and 120.1 simulated seconds after Hunt.
        Engine.Run(119.5f);
        Assert.False(Game.Shows("LevelEnd_"));
        Engine.Run(0.6f);
        Assert.True(Game.Shows("LevelEnd_"));
    }

    [Fact]
    public void LevelFourWonInTimeDoesNotFailLater()
    {
        Game.Hunt(4);
        Game.Clear(4, 20);
        Engine.Run(120f);
        Assert.False(Game.Shows("LevelEnd_") || Game.Shows("Level_Fail_"));
    }

    [Fact]
    public void WinOpensNextLevelPaysAndAsksForARating()
    {
        // Winning level 3 with MaxLev 2 must raise MaxLev to 3 and turn 3000 coins into 4000, a
        // reward of 1000.
        Game.Hunt(3, ("MaxLev", 2), ("TCoins", 3000));
        Game.Clear(3, 20);
        Assert.Equal(3, PlayerPrefs.GetInt("MaxLev"));
        Assert.Equal(4000, Game.Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("FromWin"));
        Assert.False(Game.Shows("cf") || Game.Shows("pausebtn") || Game.Shows("canvas_"));
        // The rating prompt is not there when Clear stops but is there 1.6 seconds later.
        Assert.False(Game.Shows("RateGameui"));
        Engine.Run(1.6f);
        Assert.True(Game.Shows("RateGameui"));

        // Stars_ are numbered from zero: four stars are Stars_0 to Stars_3, and tapping star 2
        // after star 4 leaves only Stars_0 and Stars_1.
        Game.Do("tap Ratestar4 RateMe");
        Assert.Equal(4, Enumerable.Range(0, 5).Count(i => Game.Shows("Stars_" + i)));
        Game.Do("tap Ratestar2 RateMe");
        Assert.True(Game.Shows("Stars_1") && !Game.Shows("Stars_2"));
        Game.Do("tap Ratestar5 RateMe", "tap LevelCmplt_Ui Rate");
        Assert.Equal(1, Game.Printed("open: https://play.google.com/store/apps/details?id=com.dinosaurhunter2019"));
        Assert.False(Game.Shows("RateGameui"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rate"));
    }

    [Fact]
    public void LowRatingThanksInsteadOfOpeningTheStore()
    {
        Game.Hunt(6);
        Game.Clear(6, 60);
        Engine.Run(1.6f);
        // Printed counts lines containing "open:", so zero means a three-star rating opened no
        // address.
        Game.Do("tap Ratestar3 RateMe", "tap LevelCmplt_Ui Rate");
        Assert.True(Game.Shows("Thankyou_text"));
        Assert.Equal(0, Game.Printed("open:"));
    }

    [Theory]
    [InlineData(4, 0)]
    [InlineData(9, 1)]
    public void RatePromptOnlyAfterLevelsThreeSixNineAndUntilAnswered(int level, int rated)
    {
        // Level 4 is not one of 3, 6 and 9, and level 9 with Rate already 1 has been answered;
        // neither shows a prompt even after 2 seconds, more than the 1.6 that level 3 needs.
        Game.Hunt(level, ("Rate", rated));
        Game.Clear(level, 40);
        Engine.Run(2f);
        Assert.True(Game.Shows("LevelCmplt_Ui"));
        Assert.False(Game.Shows("RateGameui"));
    }

    [Fact]
    public void ReplayingAnOldLevelKeepsMaxLev()
    {
        Game.Hunt(1, ("MaxLev", 5));
        Game.Clear(1, 20);
        Assert.Equal(5, PlayerPrefs.GetInt("MaxLev"));
    }

    [Fact]
    public void PauseFreezesAndResumeGoesOn()
    {
        Game.Hunt(2);
        Engine.Run(1f);
        Game.Do("tap Static Pause_");
        Assert.True(Game.Shows("pause_screen") && !Game.Shows("cf") && !Game.Shows("guielements_"));
        // The chase runs on scaled time and stops; the walk along x counts frames and goes on.
        float frozen = Game.Find("L2-Dino1").transform.position.z;
        Engine.Run(5f);
        // Five paused seconds leave the chasing dinosaur's z as it was.
        Assert.Equal(frozen, Game.Find("L2-Dino1").transform.position.z);
        Game.Do("tap Static Resume_pause");
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Game.Shows("cf") && !Game.Shows("pause_screen"));
        // No Engine.Run comes between the resume tap and this check.
        Assert.NotEqual(frozen, Game.Find("L2-Dino1").transform.position.z);
    }

    [Fact]
    public void HomeRestartAndNextLevelReturnToTheMenu()
    {
        Game.Hunt(2);
        Game.Do("tap Static Pause_", "tap Static Home_");
        Assert.Equal("MainMenu", Engine.Scene);
        Assert.Equal(1f, Time.timeScale);

        Game.Hunt(2, ("Bonus", 1), ("FromWin", 1));
        Game.Do("tap Static Restart_");
        Engine.Frame();
        // Game.Screen throws unless exactly one of UI_ScreensAll_0 to UI_ScreensAll_5 shows, so
        // this also proves no other menu screen is open.
        Assert.Equal(0, Game.Screen);

        Game.Hunt(2, ("Bonus", 1));
        Game.Clear(2, 20);
        Game.Do("tap Static Next_level");
        Engine.Frame();
        // Briefing(2) saved Lev as 1; Next_level moves it to 2, the zero-based index of level 3,
        // and clears the FromWin that the win set.
        Assert.Equal(2, PlayerPrefs.GetInt("Lev"));
        Assert.Equal(1, Game.Screen);
        Assert.Equal(0, PlayerPrefs.GetInt("FromWin"));

        Game.Hunt(20);
        Game.Do("tap Static Next_level");
        // On level 20, Next_level leaves Lev at 19: there is no level after 20.
        Assert.Equal(19, PlayerPrefs.GetInt("Lev"));
    }

    [Fact]
    public void XrayShowsOnePartDrainsAndRefills()
    {
        Game.Hunt(4);
        Assert.True(Game.Shows("XrayMode") && Game.Shows("XRay_Filler") && Game.Shows("XrayTut"));
        Game.Do("tap Static Xary_");
        Assert.False(Game.Shows("XrayTut"));
        Engine.Run(1f);
        GameObject dino = Game.Find("L4-Dino1");
        Default_script parts = dino.GetComponent<Default_script>();
        // While x-ray is on, exactly one special part is active and drawn, the body uses the Xray
        // material and the light takes XrayModeColor.
        Assert.Single(parts.Special_parts, p => p.activeSelf);
        Assert.True(parts.Special_parts.First(p => p.activeSelf).GetComponent<MeshRenderer>().enabled);
        Assert.Equal("Xray", parts.Body_Main.GetComponent<Renderer>().material.name);
        Assert.Equal(Game.Main.XrayModeColor, Game.Get<Light>("DirectionLight_").color);
        float drained = Game.Get<UnityEngine.UI.Image>("XRay_Filler").fillAmount;
        // 1 - 61 * 0.0012 = 0.9268, compared after rounding to three decimals, 0.927.
        Assert.Equal(1f - 61 * 0.0012f, drained, 3);

        Game.Do("tap Static Xary_");
        Engine.Run(1f);
        Assert.True(Game.Get<UnityEngine.UI.Image>("XRay_Filler").fillAmount > drained);
        // With x-ray off, three special parts stay active but are not drawn.
        Assert.Equal(3, parts.Special_parts.Count(p => p.activeSelf && !p.GetComponent<MeshRenderer>().enabled));
        Assert.Equal("Body", parts.Body_Main.GetComponent<Renderer>().material.name);

        // Drained to empty, x-ray turns itself off.
        Game.Do("tap Static Xary_");
        Engine.Run(15f);
        // Fifteen seconds with x-ray on drain the bar to empty, and x-ray then switches off on its
        // own.
        Assert.False(Game.Main.X_ray_Node);
    }

    [Fact]
    public void XrayButtonOnlyOnLevelsFourAndEleven()
    {
        Game.Hunt(5);
        Assert.False(Game.Shows("XrayMode") || Game.Shows("XrayModeBg"));
    }

    [Fact]
    public void VideosForCoinsOnTheWinAndFailScreens()
    {
        Game.Hunt(1);
        Game.Clear(1, 20);
        int coins = Game.Coins;
        Game.Do("tap unityadsdisplay2 freecoins");
        Assert.Equal(coins + 1000, Game.Coins);

        Game.Hunt(1, ("TCoins", 1000));
        // Failing level 1 plays one rewarded video and adds 1000 coins, so 1000 becomes 2000.
        Engine.Run(20f);
        Assert.Equal(1, Game.Printed("ad: rewardedVideo"));
        Assert.Equal(2000, Game.Coins);
    }

    [Fact]
    public void TutorialGoesAwayOnATouch()
    {
        Game.Hunt(1);
        Assert.True(Game.Shows("Tutorial"));
        Game.Do("click");
        Assert.False(Game.Shows("Tutorial"));
    }
}
