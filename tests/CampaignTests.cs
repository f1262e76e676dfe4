/*
 * Plays campaign levels through command strings and checks what each level shows, when aiming is
 * allowed, how a volley fires and ends a turn, how failing and clearing change the scene and the
 * saved unlocks, and how blasts damage bricks. Assertions sit between short waits so that several
 * of them catch a brick, blast or volley part way through.
 */
using UnityEngine;
using Xunit;

public class CampaignTests : Play
{
    /// <summary>
    /// Gets past the splash, then opens the given campaign level; callers assert only after the
    /// trailing wait.
    /// </summary>
    void StartLevel(int level)
    {
        Launch();
        Do("MainMenuUIManager.PlayTheCampaignScene " + level, "wait 0.02");
    }

    [Fact]
    public void ALevelShowsItsDesignTurnsAndBallCount()
    {
        StartLevel(2);
        Assert.True(Active("Design2"));
        Assert.False(Active("Design1") || Active("Design3"));
        Assert.Equal("3", TextOf("Turns"));
        // BallCount is a world TextMesh rather than a UI Text, so TextOf cannot read it.
        Assert.Equal("1x", Find("BallCount").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void DraggingInsideTheAimAreaShowsTheLine()
    {
        StartLevel(1);
        Do("touch Moved 540 300");
        Assert.True(Active("Line"));
    }

    [Theory]
    [InlineData(540, 1800, false)]
    [InlineData(540, 1500, false)]
    [InlineData(540, 300, true)]
    public void NoAimOutsideTheAreaTooFlatOrWithAPanelOpen(int x, int y, bool panelOpen)
    {
        StartLevel(1);
        // Aiming starts at the point that draws the line in the test above; in the third row the
        // touch stays there, so only the open store can hide the line.
        Do("touch Moved 540 300");
        if (panelOpen)
        {
            Do("MainGameUIManager.OpenStoreUI");
        }
        Do("touch Moved " + x + " " + y);
        Assert.False(Active("Line"));
        // Releasing must fire nothing either: 0.2 s is longer than the 0.16 s after which the next
        // test sees a whole volley.
        Do("touch Ended " + x + " " + y, "wait 0.2");
        Assert.Equal(0, Balls());
    }

    [Fact]
    public void AVolleyFiresOneBallPerLevelAndEndsATurn()
    {
        StartLevel(3);
        Find("FirePos").transform.position = new Vector3(1, 1, 0);
        // Balls leave one at a time: none at 0.02 s, one at 0.06 s and all three at 0.16 s, one
        // per level number.
        Do("touch Ended 540 300", "wait 0.02");
        Assert.Equal(0, Balls());
        Do("wait 0.04");
        Assert.Equal(1, Balls());
        Do("wait 0.1");
        Assert.Equal(3, Balls());
        Do("land", "wait 0.02");
        Assert.Equal("2", TextOf("Turns"));
        // The y of 1 set before firing has been replaced on landing, checked to four decimal
        // places.
        Assert.Equal(-2.848f, Find("FirePos").transform.position.y, 4);
        Assert.False(Active("LevelFailed"));
    }

    [Fact]
    public void TheLastTurnFailsTheLevel()
    {
        StartLevel(1);
        for (int turn = 0; turn < 3; turn++)
        {
            Do("touch Ended 540 300", "wait 0.1", "land", "wait 0.02");
        }
        Assert.Equal("0", TextOf("Turns"));
        Assert.True(Active("LevelFailed"));
        Do("MainGameUIManager.RetryCurrentLevel", "wait 0.02");
        Assert.True(Active("Design1"));
        Assert.Equal("3", TextOf("Turns"));
    }

    [Fact]
    public void ClearingALevelUnlocksTheNextAndRemovesTheBalls()
    {
        StartLevel(1);
        Do("touch Ended 540 300", "wait 0.1");
        // Three hits clear level 1: the first removes Brick1 and the next two take Brick2, which
        // the blast test shows still standing after one hit.
        Do("hit", "wait 0.02", "hit", "wait 0.02", "hit", "wait 0.04");
        Assert.True(Active("LevelComplete"));
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        Assert.Equal(0, Balls());
        Assert.True(On("NextLevel"));
        // After a clear, RetryCurrentLevel opens the next level, while MiniGamePlayAgain below
        // keeps the cleared level 2 and level3 stays unlocked.
        Do("MainGameUIManager.RetryCurrentLevel", "wait 0.02");
        Assert.True(Active("Design2"));
        Do("hit", "wait 0.02", "hit", "wait 0.02", "hit", "wait 0.04", "MainGameUIManager.MiniGamePlayAgain", "wait 0.02");
        Assert.True(Active("Design2"));
        Assert.Equal(1, PlayerPrefs.GetInt("level3"));
    }

    [Fact]
    public void ClearingALevelDuringItsLastVolleyDoesNotFailIt()
    {
        StartLevel(15);
        for (int turn = 0; turn < 2; turn++)
        {
            Do("touch Ended 540 300", "wait 1", "land", "wait 0.02");
        }
        Do("touch Ended 540 300", "wait 1", "hit", "wait 0.02", "hit", "wait 0.02", "hit", "wait 0.1");
        Assert.True(Active("LevelComplete"));
        Assert.False(Active("LevelFailed"));
    }

    [Fact]
    public void LevelFourteenLeadsToFifteenWhichKeepsTheNextButtonOff()
    {
        StartLevel(14);
        Do("hit", "wait 0.02", "hit", "wait 0.02", "hit", "wait 0.04");
        Assert.True(On("NextLevel"));
        Do("MainGameUIManager.RetryCurrentLevel", "wait 0.02");
        Assert.True(Active("Design15"));
        Assert.False(On("NextLevel"));
        Do("hit", "wait 0.02", "hit", "wait 0.02", "hit", "wait 0.04");
        Assert.True(Active("LevelComplete"));
        // Clearing level 15 leaves campaignLevelId at 15 rather than moving past it.
        Assert.Equal(15, SingletonManager.instance.campaignLevelId);
    }

    [Fact]
    public void ABlastLowersHealthOrRemovesABrickAtOneHealth()
    {
        StartLevel(1);
        Do("hit");
        Assert.True(Active("Brick1"));
        Assert.True(Active("Blast(Clone)"));
        Do("wait 0.02");
        Assert.False(Active("Brick1"));
        Assert.Equal(1, Printed("Sound: brickHit"));
        Do("hit");
        Assert.Equal(1, Find("Brick2").GetComponent<Brick>().Health);
        Do("wait 0.12");
        Assert.True(Active("Brick2"));
        Assert.False(Active("Blast(Clone)"));
    }

    [Fact]
    public void ABlastOverTwoBricksAtOneHealthRemovesBoth()
    {
        StartLevel(1);
        Find("Brick2").GetComponent<Brick>().Health = 1;
        GameObject blast = Object.Instantiate(SingletonManager.instance.blasing);
        foreach (GameObject brick in GameObject.FindGameObjectsWithTag("Brick"))
        {
            // SendMessage hands each brick's collider straight to the blast's OnTriggerEnter2D, so
            // one blast touches both bricks without physics; with both at 1 health, the level
            // clears.
            blast.SendMessage("OnTriggerEnter2D", brick.GetComponent<BoxCollider2D>());
        }
        Do("wait 0.04");
        Assert.True(Active("LevelComplete"));
    }

    [Fact]
    public void BrickHitsAreSilentWhileSoundIsOff()
    {
        StartLevel(1);
        // In these tests SoundOn mutes the Sounds source (see GameTests), so the hit that removes
        // Brick1 prints no sound line.
        Do("MainGameUIManager.SoundOn", "hit", "wait 0.04");
        Assert.False(Active("Brick1"));
        Assert.Equal(0, Printed("Sound: brickHit"));
    }
}
