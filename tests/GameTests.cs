/*
 * Plays the main game, started from the menu by StartGame, and checks pausing, the sound setting,
 * the hand hint, leaving or ending a game, the ball pool, the layout on tall screens and resuming
 * a saved game. Steps connect through PlayerPrefs keys such as levelCount and sounds, which one
 * scene writes and a later start reads, and through singletons that the tests read directly.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    void StartGame()
    {
        Launch();
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.02");
    }

    [Fact]
    public void PauseSavesTheGameAndStopsTimeUntilResumed()
    {
        StartGame();
        Do("MainGameUIManager.PauseGame");
        Assert.True(Active("PauseMenu"));
        Assert.Equal(0, Time.timeScale);
        // Pausing writes levelCount, the key that the last test below resumes a game from.
        Assert.True(PlayerPrefs.HasKey("levelCount"));
        // The one-second wait passes with timeScale at 0; only OpenGameScreen closes both panels
        // and restores it to 1.
        Do("MainGameUIManager.OpenTutorial", "wait 1", "MainGameUIManager.OpenGameScreen");
        Assert.False(Active("PauseMenu") || Active("TutorialMenu"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void SoundChoiceMutesSavesAndIsAppliedAtTheNextStart()
    {
        StartGame();
        Do("MainGameUIManager.SoundOn");
        Assert.True(Find("Sounds").GetComponent<AudioSource>().mute);
        Assert.True(Active("SoundOff") && !Active("SoundOn"));
        // PlayAgainInScoreMenu restarts the game scene, so staying muted shows that the choice is
        // read back at start.
        Do("MainGameUIManager.PlayAgainInScoreMenu", "wait 0.02");
        Assert.True(Find("Sounds").GetComponent<AudioSource>().mute);
        Do("MainGameUIManager.SoundOff");
        Assert.False(Find("Sounds").GetComponent<AudioSource>().mute);
        Assert.Equal(1, PlayerPrefs.GetInt("sounds"));
    }

    [Fact]
    public void TheHandHintShowsForTheFirstTwoGames()
    {
        StartGame();
        Assert.True(Active("HandAnim"));
        Do("MainGameUIManager.PlayAgainInScoreMenu", "wait 0.02");
        Assert.True(Active("HandAnim"));
        Do("MainGameUIManager.PlayAgainInScoreMenu", "wait 0.02");
        Assert.False(Active("HandAnim"));
    }

    [Fact]
    public void LeavingAGameClearsItAndOpensTheMenuAsked()
    {
        StartGame();
        Do("MainGameUIManager.PauseGame", "MainGameUIManager.GetBall", "wait 0.1");
        Assert.True(Active("BallsMenu"));
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.02", "MainGameUIManager.SetMenuStateToCampaign", "wait 0.1");
        Assert.True(Active("CampaignMenu"));
        // Leaving for the campaign menu keeps levelCount at 1, while OpenMainMenuScreen, checked
        // next, sets it to 0.
        Assert.Equal(1, PlayerPrefs.GetInt("levelCount"));
        Do("MainMenuUIManager.PlayTheMainGame", "wait 0.02", "MainGameUIManager.OpenMainMenuScreen", "wait 0.1");
        // Scene indexes in these tests: 0 is the menu, 1 the main game and 2 the campaign.
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, PlayerPrefs.GetInt("levelCount"));
    }

    [Fact]
    public void GameOverShowsItsMenuTakesAScreenshotAndClearsTheSavedGame()
    {
        StartGame();
        // Deleting any earlier file means the File.Exists check below can pass only on a
        // screenshot taken by this game over.
        File.Delete("ScreenShot.png");
        Do("MainGameUIManager.PauseGame", "MainGameUIManager.OpenGameScreen");
        Find("OneMoreChance").SetActive(true);
        Do("MainGameUIManager.OpenGameEndedScoreMEnu");
        Assert.False(Active("OneMoreChance"));
        Assert.True(Active("GameOver"));
        Assert.True(File.Exists("ScreenShot.png"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelCount"));
        Do("MainGameUIManager.PlayAgainInScoreMenu", "wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(Active("GameOver"));
    }

    [Fact]
    public void OneMoreChancePlaysAVideoWhenItsTimerAllows()
    {
        StartGame();
        Find("OneMoreChance").SetActive(true);
        Do("MainGameUIManager.ExtendGame");
        Assert.False(Active("OneMoreChance"));
        Find("OneMoreChance").SetActive(true);
        Do("MainGameUIManager.ExtendGame");
        Assert.True(Active("OneMoreChance"));
        // The two quick calls print rewarded video once in total; the first hides the panel and
        // the second leaves it up.
        Assert.Equal(1, Printed("rewarded video"));
    }

    [Fact]
    public void TheStorePanelCountsAsAnOpenPanelUntilClosed()
    {
        StartGame();
        Do("MainGameUIManager.UIFlagActive", "MainGameUIManager.OpenStoreUI", "MainGameUIManager.UIFlagActive");
        Assert.True(Active("Store"));
        Do("MainGameUIManager.DisableCavas Store", "MainGameUIManager.UIFlagActive");
        Assert.False(Active("Store"));
        // UIFlagActive prints its answer: False before the store opens, True while it is open and
        // False after DisableCavas Store closes it.
        Assert.Equal(2, Printed("False"));
        Assert.Equal(1, Printed("True"));
    }

    [Fact]
    public void ThePoolHandsOutFreeBallsAndGrowsOnlyWhenAllowed()
    {
        StartGame();
        PoolingObjects pool = PoolingObjects.instance;
        GameObject first = pool.GetPooledBalls();
        Assert.Same(pool.pooledObjects[0], first);
        // The only pooled ball is still inactive, because handing it out does not activate it, so
        // the same ball comes back again.
        Assert.Same(first, pool.GetPooledBalls());
        first.SetActive(true);
        // Once that ball is active no free ball is left, so the pool adds a second one that is
        // already active.
        GameObject grown = pool.GetPooledBalls();
        Assert.Equal(2, pool.pooledObjects.Count);
        Assert.True(grown.activeInHierarchy);
        pool.willGrow = false;
        Assert.Null(pool.GetPooledBalls());
    }

    /// <summary>
    /// At 1080x2340 each value scales by 1920/2340 ≈ 0.8205: Cell0 sits at x ≈ -1.846 with scale ≈
    /// 0.656, and the row step is ≈ 0.492; at 1920 nothing changes.
    /// </summary>
    [Theory]
    [InlineData(1920, 1f)]
    [InlineData(2340, 1920f / 2340f)]
    public void TallScreensNarrowTheLayoutAndTheRowStep(int height, float ratio)
    {
        Do("screen 1080 " + height);
        StartGame();
        Assert.Equal(-2.25f * ratio, Find("Cell0").transform.position.x, 4);
        Assert.Equal(0.8f * ratio, Find("Cell0").transform.localScale.x, 4);
        Assert.Equal(0.6f * ratio, GameManager.instance.increamentInyPos, 4);
    }

    [Fact]
    public void AGameQuitAboveLevelOneIsResumedAtThatLevel()
    {
        // A saved levelCount above 1 sends the launch straight to the game at that level, with the
        // pool holding 4 balls to match.
        PlayerPrefs.SetInt("levelCount", 4);
        Launch();
        Do("wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(4, GameManager.instance.levelId);
        Assert.Equal(4, PoolingObjects.instance.pooledObjects.Count);
        // Setting the key to 0 first proves that the 4 read back afterwards was written by
        // quitting.
        PlayerPrefs.SetInt("levelCount", 0);
        EngineRunner.Quit();
        Assert.Equal(4, PlayerPrefs.GetInt("levelCount"));
    }
}
