/*
 * Keeps one object alive across scene loads to hold campaign progress, menu and game state, shared
 * audio clips and colors, and ad timers. On first launch it seeds PlayerPrefs defaults. After a 5
 * s splash it either loads scene 1 or opens the home screen. Whenever scene 0 loads, it reopens
 * the menu that matches _ms and may show an interstitial. It also wraps the Social API for
 * sign-in, leaderboard display, achievement unlocks and score posting.
 */
using UnityEngine;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.SceneManagement;
using Assets.Scripts;

public class SingletonManager : MonoBehaviour
{
    public int campaignLevelId = 1;
    public static SingletonManager instance = null;
    public enum menuState { mainMenu, ballSelection, turrial, campaign }
    public int[] levelNum;
    public menuState _ms;
    public GameState _gs;
    public List<ListOfVectors> _ls;
    public bool resetGameState;

    public bool isThroughBall;
    public bool isFireBall;
    public Color[] col;
    public Color[] colOfParticles;
    public AudioClip threeway;
    public AudioClip brickHit;
    public AudioClip wallHit;
    public AudioClip laserhit;
    public AudioClip misc;
    public AudioClip gameOver;
    public bool showAdForCoins;

    public float adDelayTimer = 300f;
    public float adVideoTimer = 300f;

    public GameObject blastingPartical;
    public GameObject blasing;
    public GameObject customAdUI;
    public float ballstuckDelay;
    void Awake()
    {

        // Runs before the singleton check, so it wipes saved data and the defaults below are
        // written again.
        if (resetGameState)
        {
            PlayerPrefs.DeleteAll();
        }

        // The first instance survives scene loads and a later one is destroyed. Destroy is
        // deferred to the end of the frame, so the rest of this Awake still runs on the duplicate.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
            Destroy(gameObject);
        // A missing maxLevel key marks a first run. Keys ach1 to ach12, and level plus each
        // levelNum entry, are then set to 0.
        if (!PlayerPrefs.HasKey("maxLevel"))
        {
            PlayerPrefs.SetInt("ballNumber", 0);
            PlayerPrefs.SetInt("maxLevel", 1);//starting maxlevel
            PlayerPrefs.SetInt("showAds", 1);
            PlayerPrefs.SetInt("coins", 0);
            PlayerPrefs.SetInt("sounds", 1);//1 if on ,0 if off

            for (int i = 1; i < 13; i++)
            {
                PlayerPrefs.SetInt("ach" + i.ToString(), 0);//0 value for locked
            }
            //if v==0 then level locked else unloked
            for (int i = 0; i < levelNum.Length; i++)
            {
                PlayerPrefs.SetInt("level" + levelNum[i].ToString(), 0);
            }
            PlayerPrefs.SetInt("handAnim", 1);

        }
        _ms = menuState.mainMenu;

        Invoke("TurnSplashOff", 5f);

    }

    void Update()
    {
        // Both timers start at 300 and grow every frame; CheckForAd resets adDelayTimer only when
        // it shows an ad.
        adDelayTimer += Time.deltaTime;
        adVideoTimer += Time.deltaTime;
    }
    void TurnSplashOff()
    {
        MainMenuUIManager.instance.splash.SetActive(false);

        // GetInt returns 0 for a missing key, so the first run stores 1.
        PlayerPrefs.SetInt("ShowCustom", PlayerPrefs.GetInt("ShowCustom") + 1);
        TurnCustomAdOff();
    }
    public void TurnCustomAdOff()
    {
        customAdUI.SetActive(false);
        // Scene 1 loads straight away when DataManager.instance.levelCount is above 1; otherwise
        // the home screen opens in the current scene.
        if (DataManager.instance.levelCount > 1)
            SceneManager.LoadScene(1);
        else
            MainMenuUIManager.instance.OpenHomeScreen();

    }
    public void OpenUrl()
    {
        Application.OpenURL("https://moregames.example/");


        // Leaves the custom ad the same way as closing it, 0.5 s after the link opens.
        Invoke("TurnCustomAdOff", 0.5f);
    }

    void Start()
    {
        MainMenuUIManager.instance.splash.SetActive(true);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Requests sign-in only when not already authenticated; the callback just logs the
        // outcome.
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Debug.Log("User Authenticated");
                }
                else
                {
                    Debug.Log("Authentication failed.");

                }
            });
        }
    }
    void OnLevelWasLoaded(int level)
    {
        // Only scene 0 triggers a menu sync, deferred by 0.01 s through Invoke instead of running
        // inside this callback.
        if (level.Equals(0))
        {
            Invoke("CallForMenuSync", 0.01f);
        }
        else if (level.Equals(1))
        {

        }
        else if (level.Equals(2))
        {

        }
    }
    public void CheckForAd(int id)
    {

        if (PlayerPrefs.GetInt("showAds") == 1)//1 means show Ads
        {

            // Shows an ad only when ads are enabled and adDelayTimer exceeds the remote interval.
            // For example, with an interval of 60 the first call passes because the timer starts
            // at 300. The timer then resets to 0, so the next ad needs another 60 s.
            if (instance.adDelayTimer > RemoteConfigGames.instance.value_adInterval)
            {
                PluginManager.instance.ShowInterstitial();
                instance.adDelayTimer = 0;
            }
        }

    }



    void CallForMenuSync()
    {
        if (_ms == menuState.mainMenu)
        {
            OpenCertainMenu(true, false, false, false);
        }
        else if (_ms == menuState.ballSelection)
        {
            // The argument order is main, campaign, tutorial, balls, so ballSelection sets only
            // the last flag.
            OpenCertainMenu(false, false, false, true);
        }
        else if (_ms == menuState.campaign)
        {
            OpenCertainMenu(false, true, false, false);
        }
        else if (_ms == menuState.turrial)
        {
            OpenCertainMenu(false, false, true, false);
        }
        instance.CheckForAd(1);


    }

    void OpenCertainMenu(bool mainMenu, bool campaignMenu, bool tutorialMEnu, bool ballMenu)
    {
        MainMenuUIManager.instance.ballsMenu.SetActive(ballMenu);

        MainMenuUIManager.instance.campaignMenu.SetActive(campaignMenu);
        MainMenuUIManager.instance.tutorialMenu.SetActive(tutorialMEnu);
        MainMenuUIManager.instance.mainMenu.SetActive(mainMenu);
    }
    public void showLeaderboard()
    {

        Debug.Log("Please show the leader board");

        // Without authentication, nothing is shown beyond the log line.
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }
    public void UnlockScoreAchievement(string s)
    {
        Debug.Log("Please unlock my first achievemenst");
        if (Social.localUser.authenticated)
        {
            // Reporting 100 percent progress unlocks the achievement whose ID is s; a failure is
            // only logged.
            Social.ReportProgress(s, 100.0f, (bool success) =>
            {
                if (success)
                {
                    Debug.Log("Score10 Achievement Unlocked");
                }
                else
                {
                    Debug.Log("Score10 achievement failed to be unlocked");
                }
            });
        }

    }
    public void PostScoreToLeaderBoard()
    {
        if (Social.localUser.authenticated)
        {
            // Posts the saved maxLevel to the max-level leaderboard; the result is ignored.
            Social.ReportScore(PlayerPrefs.GetInt("maxLevel"), GPGIds.leaderboard_max_level_reached, (bool success) =>
            {

            });
        }
    }


}
