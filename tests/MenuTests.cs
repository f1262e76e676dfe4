/*
 * Plays the menu scene and checks the splash and first-run defaults, which menu reopens, the ball
 * browser, ball unlocks and choice, campaign level buttons, coin texts, rewarded videos,
 * purchases, interstitial timing and reporting through Social. Purchases are refused unless
 * BillingStore.pays is set. Some tests call EngineRunner.Load(0) directly instead of Launch so
 * that they can act before the five seconds Launch waits.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void LaunchShowsTheSplashThenTheHomeMenuAndWritesDefaultsOnce()
    {
        // Loading directly lets the splash be checked at 1 s; by 5 s the splash and CustomAd are
        // gone and MainMenu shows.
        EngineRunner.Load(0);
        Do("wait 1");
        Assert.True(Active("Splash"));
        Assert.True(Social.localUser.authenticated);
        Do("wait 4");
        Assert.False(Active("Splash"));
        Assert.False(Active("CustomAd"));
        Assert.True(Active("MainMenu"));
        Assert.Equal(1, PlayerPrefs.GetInt("maxLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("showAds"));
        Assert.True(PlayerPrefs.HasKey("level15"));

        // Defaults are written once; a saved game at level 1 is not resumed.
        PlayerPrefs.SetInt("coins", 700);
        PlayerPrefs.SetInt("levelCount", 1);
        // Reset restarts the engine but leaves PlayerPrefs alone, so the relaunch must find the
        // 700 coins it did not overwrite.
        EngineRunner.Reset();
        Launch();
        Do("wait 0.02");
        Assert.Equal(700, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void BackFromAGameTheMenuLastUsedReopens()
    {
        Launch();
        Do("MainMenuUIManager.OpenCampaignMenu");
        Assert.True(Active("CampaignMenu"));
        Assert.False(Active("MainMenu"));
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.1", "MainGameUIManager.OpenMainMenuScreen", "wait 0.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Active("CampaignMenu"));
        Do("MainMenuUIManager.OpenBallsMenu");
        Assert.True(Active("BallsMenu"));
        Assert.False(Active("CampaignMenu"));
    }

    [Fact]
    public void TheBallBrowserStaysWithinItsSixBalls()
    {
        Launch();
        Do("MainMenuUIManager.OpenBallsMenu", "MainMenuUIManager.NextBall", "wait 0.02");
        Assert.Equal("Fire Ball", TextOf("BallName"));
        Assert.True(Active("Ball1"));
        Assert.False(Active("Ball0"));
        Assert.True(Active("Image"));
        Assert.True(On("Back") && On("Next"));
        // The calls overshoot both ends: the browser stops at Halloween Ball and turns Next off,
        // then stops at Normal Ball with Back off, rather than wrapping round.
        for (int i = 0; i < 6; i++)
        {
            Do("MainMenuUIManager.NextBall");
        }
        Do("wait 0.04");
        Assert.Equal("Halloween Ball", TextOf("BallName"));
        Assert.False(On("Next"));
        for (int i = 0; i < 7; i++)
        {
            Do("MainMenuUIManager.PreviousBall");
        }
        Do("wait 0.04");
        Assert.Equal("Normal Ball", TextOf("BallName"));
        Assert.False(On("Back"));
    }

    [Theory]
    [InlineData(1000, "Ball1", "ach9")]
    [InlineData(5000, "Ball2", "ach10")]
    [InlineData(10000, "Ball3", "ach11")]
    [InlineData(20000, "Ball4", "ach12")]
    public void UnlockingABallCostsItsPrice(int price, string ball, string achievement)
    {
        Launch();
        // Seeding 200 above the price shows the exact charge: for example, 1200 coins minus 1000
        // leaves 200.
        PlayerPrefs.SetInt("coins", price + 200);
        Do("MainMenuUIManager.UnlockBall " + price, "wait 0.02");
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt(achievement));
        Assert.True(On(ball));
    }

    /// <summary>
    /// 900 is short of 1000, and 3000 matches none of the four prices above, so even with 5000
    /// coins nothing is charged or unlocked.
    /// </summary>
    [Theory]
    [InlineData(900, 1000)]
    [InlineData(5000, 3000)]
    public void TooFewCoinsOrAnotherPriceUnlocksNothing(int coins, int price)
    {
        Launch();
        PlayerPrefs.SetInt("coins", coins);
        Do("MainMenuUIManager.UnlockBall " + price, "wait 0.02");
        Assert.Equal(coins, PlayerPrefs.GetInt("coins"));
        Assert.False(On("Ball1") || On("Ball2") || On("Ball3") || On("Ball4"));
    }

    [Theory]
    [InlineData(3)]
    [InlineData(1)]
    public void ChoosingABallSavesItAndStartsTheGame(int ball)
    {
        Launch();
        for (int i = 0; i < ball; i++)
        {
            Do("MainMenuUIManager.NextBall");
        }
        Do("MainMenuUIManager.ChangeBall " + ball);
        Assert.Equal(ball, PlayerPrefs.GetInt("ballNumber"));
        // Ball 3 sets isThroughBall and ball 1 sets isFireBall; each row also checks that the
        // other flag stays false, and the game scene loads after the wait.
        Assert.Equal(ball == 3, SingletonManager.instance.isThroughBall);
        Assert.Equal(ball == 1, SingletonManager.instance.isFireBall);
        Do("wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LevelButtonsFollowTheSavedUnlocksAndLoadTheirLevel()
    {
        Launch();
        // The key is set before the campaign menu opens; Level3 turns on, while Level4, which has
        // no key, stays off.
        PlayerPrefs.SetInt("level3", 1);
        Do("MainMenuUIManager.OpenCampaignMenu", "wait 0.02");
        Assert.True(On("Level3"));
        Assert.False(On("Level4"));
        Do("MainMenuUIManager.PlayTheCampaignScene 3", "wait 0.02");
        Assert.Equal(2, Application.loadedLevel);
        Assert.True(Active("Design3"));
        Assert.False(Active("Design1"));
    }

    [Fact]
    public void CoinsTextsFollowTheSavedCoins()
    {
        Launch();
        PlayerPrefs.SetInt("coins", 250);
        // Nothing is called to refresh the texts: changing the key and waiting 0.02 s updates
        // every coin text, in the menu and again in the game.
        Do("wait 0.02");
        Assert.Equal("250", TextOf("StoreCoins"));
        Assert.Equal("250", TextOf("CampaignCoins"));
        Assert.Equal("250", TextOf("BallsCoins"));
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.02");
        PlayerPrefs.SetInt("coins", 300);
        Do("wait 0.02");
        Assert.Equal("300", TextOf("Coins"));
    }

    [Fact]
    public void ARewardedVideoPaysCoinsOncePerInterval()
    {
        Launch();
        Do("MainMenuUIManager.Getcoins");
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.False(SingletonManager.instance.showAdForCoins);
        // The two in-game calls add only 100 between them, since the second comes straight after
        // the first.
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.02", "MainGameUIManager.ShowAdForCoins", "MainGameUIManager.ShowAdForCoins");
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void AnUnpaidPurchaseIsRefusedInTheMenuAndInAGame()
    {
        Launch();
        Do("MainMenuUIManager.BuyProduct 0", "MainMenuUIManager.BuyProduct 2");
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.02", "MainGameUIManager.BuyProduct 0");
        // Each refused purchase prints refused, three in all, and neither coins nor remove_ad are
        // stored.
        Assert.Equal(3, Printed("refused"));
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Assert.False(PlayerPrefs.HasKey("remove_ad"));
    }

    [Fact]
    public void APaidPurchaseAddsCoinsOrRemovesAds()
    {
        Launch();
        // With pays set, product 0 adds 5000 coins, and product 2 stores remove_ad and turns the
        // RemoveAds button off.
        BillingStore.pays = true;
        Do("MainMenuUIManager.BuyProduct 0");
        Assert.Equal(5000, PlayerPrefs.GetInt("coins"));
        Do("MainMenuUIManager.BuyProduct 2");
        Assert.Equal("true", PlayerPrefs.GetString("remove_ad"));
        Assert.False(On("RemoveAds"));
        Do("wait 31", "SingletonManager.CheckForAd 1");
        // The one interstitial counted is the one shown at launch, as the interstitial test below
        // shows; with remove_ad set, the check after 31 s adds none.
        Assert.Equal(1, Printed("Ad: interstitial"));
    }

    [Fact]
    public void MoreGamesOpensTheAddressThenClosesTheCustomAd()
    {
        EngineRunner.Load(0);
        Do("wait 1", "SingletonManager.OpenUrl");
        // OpenUrl prints the address it opens; the CustomAd is still up at 1 s and gone half a
        // second later.
        Assert.Equal(1, Printed("Open URL: https://moregames.example/"));
        Assert.True(Active("CustomAd"));
        Do("wait 0.5");
        Assert.False(Active("CustomAd"));
        Assert.True(Active("MainMenu"));
    }

    [Fact]
    public void AnInterstitialShowsOnlyWithAdsOnAndTheIntervalPassed()
    {
        Launch();
        // Launch itself shows one interstitial, so an immediate check adds none until 31 s have
        // passed; once showAds is 0, waiting no longer helps.
        Assert.Equal(1, Printed("Ad: interstitial"));
        Do("SingletonManager.CheckForAd 1");
        Assert.Equal(1, Printed("Ad: interstitial"));
        Do("wait 31", "SingletonManager.CheckForAd 1");
        Assert.Equal(2, Printed("Ad: interstitial"));
        PlayerPrefs.SetInt("showAds", 0);
        Do("wait 31", "SingletonManager.CheckForAd 1");
        Assert.Equal(2, Printed("Ad: interstitial"));
    }

    [Fact]
    public void AchievementsAndScoresAreReportedOnlyWhileSignedIn()
    {
        EngineRunner.Load(0);
        Do("SingletonManager.UnlockScoreAchievement first", "SingletonManager.PostScoreToLeaderBoard");
        // Right after loading nothing is reported; after 5 s the same calls post 100 under first
        // and a score of 1, matching the maxLevel default.
        Assert.Empty(Social.achievements);
        Assert.Empty(Social.scores);
        Do("wait 5", "SingletonManager.UnlockScoreAchievement first", "SingletonManager.PostScoreToLeaderBoard", "SingletonManager.showLeaderboard");
        Assert.Equal(100, Social.achievements["first"]);
        Assert.Equal(1, Social.scores[GPGIds.leaderboard_max_level_reached]);
        Assert.Equal(1, Printed("Leaderboard leaderboard_max_level_reached: 1"));
    }
}
