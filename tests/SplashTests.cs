using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
    [Fact]
    public void SplashCountsLaunchesClearsFlagsAndOpensMenuAfterTwoSeconds()
    {
        Game.Fresh();
        PlayerPrefs.SetInt("SceneLoadCount", 4);
        PlayerPrefs.SetInt("RatePopup", 1);
        PlayerPrefs.SetInt("FromWin", 1);
        PlayerPrefs.SetInt("MenuAd", 1);
        Engine.Load("Splash");

        Engine.Run(1.9f);
        Assert.Equal("Splash", Engine.Scene);
        Assert.Equal(5, PlayerPrefs.GetInt("SceneLoadCount"));
        Assert.Equal(0, PlayerPrefs.GetInt("RatePopup"));
        Assert.Equal(0, PlayerPrefs.GetInt("FromWin"));
        Assert.Equal(0, PlayerPrefs.GetInt("MenuAd"));

        // Scaled time: nothing moves while the game is frozen.
        Time.timeScale = 0;
        Engine.Run(1f);
        Assert.Equal("Splash", Engine.Scene);
        Time.timeScale = 1;
        Engine.Run(0.2f);
        Assert.Equal("MainMenu", Engine.Scene);
    }

    [Fact]
    public void FirstLaunchCountsOne()
    {
        Game.Launch();
        Assert.Equal(1, PlayerPrefs.GetInt("SceneLoadCount"));
    }
}
