/*
 * Drives the in-game UI: panel toggles, pause and time scale, the sound mute state, a hand
 * animation for the first starts, and scene changes back to the menu or to a replay. Start claims
 * the static instance, reapplies the stored "sounds" flag and counts hand animation showings in
 * PlayerPrefs. Update copies the stored coin count into every coin label each frame. Most button
 * handlers also call SingletonManager.instance.CheckForAd with a fixed number. The two reward
 * video handlers show PluginManager's video only when SingletonManager's adVideoTimer has passed
 * RemoteConfigGames' interval, and they reset the timer when they do.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainGameUIManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it points at the most recently started instance.
    /// </summary>
    public static MainGameUIManager instance = null;


    public GameObject pauseMenu;
    public GameObject tutorialMenu;
    public GameObject oneMoreChanceMenu;
    public GameObject gameOverMenu;
    public GameObject storeUIMenu;

    public Button nextLevelBtn;
    public Text currencyCount;

    /// <summary>
    /// Update overwrites every label here with the stored coin count each frame.
    /// </summary>
    public Text[] coinsText;
    public Text currentSCore;
    public Text highScore;
    /// <summary>
    /// UIFlagActive checks these panels; any one active in the hierarchy makes it return true.
    /// </summary>
    public GameObject[] checkBeforeShotObject;
    public GameObject levelCompleteUI;
    public GameObject levelFailedUI;
    [Header("Sound Section")]
    public GameObject soundOn;
    public GameObject soundOff;
    public GameObject handAnim;

    void Start()
    {
        instance = this;
        // An unset "sounds" key reads as 0, so the first run goes through SoundOn, which mutes the
        // tagged sources.
        if (PlayerPrefs.GetInt("sounds") == 0)
        {
            SoundOn();
        }
        else
        {
            SoundOff();
        }
        // Hand Anim
        if (PlayerPrefs.GetInt("handAnim") < 3)
        {
            handAnim.SetActive(true);
            PlayerPrefs.SetInt("handAnim", PlayerPrefs.GetInt("handAnim") + 1);
        }
        else
        {
            handAnim.SetActive(false);
        }

    }

    void Update()
    {
        // Runs every frame, so the labels follow coin changes made anywhere through PlayerPrefs.
        for (int i = 0; i < coinsText.Length; i++)
        {
            coinsText[i].text = PlayerPrefs.GetInt("coins").ToString();
        }

    }


    public void OpenGameScreen()
    {
        pauseMenu.SetActive(false);
        tutorialMenu.SetActive(false);
        // Restores normal time after PauseGame set it to 0.
        Time.timeScale = 1;
        SingletonManager.instance.CheckForAd(3);
    }
    public void OpenTutorial()
    {
        tutorialMenu.SetActive(true);
        SingletonManager.instance.CheckForAd(3);
    }
    public void PauseGame()
    {
        pauseMenu.SetActive(true);
        // Guarded because GameManager.instance may be null in this scene.
        if (GameManager.instance != null)
        {
            GameManager.instance.OnApplicationQuit();
        }

        // A time scale of 0 halts time-scaled updates and physics until OpenGameScreen or a scene
        // change sets it back to 1.
        Time.timeScale = 0;
        SingletonManager.instance.CheckForAd(3);
    }
    public void SoundOn()
    {
        soundOn.SetActive(false);
        soundOff.SetActive(true);
        // Stores 0 and mutes every AudioSource on objects tagged "sounds"; SoundOff stores 1 and
        // unmutes them, and Start replays whichever one matches the stored value. Each tagged
        // object is expected to carry an AudioSource.
        PlayerPrefs.SetInt("sounds", 0);
        GameObject[] sound = GameObject.FindGameObjectsWithTag("sounds");
        foreach (GameObject s in sound)
        {
            s.GetComponent<AudioSource>().mute = true;
        }
        SingletonManager.instance.CheckForAd(3);
    }
    public void SoundOff()
    {
        soundOn.SetActive(true);
        soundOff.SetActive(false);
        PlayerPrefs.SetInt("sounds", 1);
        GameObject[] sound = GameObject.FindGameObjectsWithTag("sounds");
        foreach (GameObject s in sound)
        {
            s.GetComponent<AudioSource>().mute = false;
        }
        SingletonManager.instance.CheckForAd(3);
    }

    public void OpenMainMenuScreen()
    {
        // Clearing the static references leaves them null until something in the next scene sets
        // them again.
        if (GameManager.instance != null)
        {
            GameManager.instance = null;
        }

        if (MinigameGameManager.instance != null)
        {
            MinigameGameManager.instance = null;
        }


        // LoadScene takes effect at the end of the frame, so the lines below still run in this
        // scene.
        SceneManager.LoadScene(0);

        DataManager.instance.ClearGameState();

        Time.timeScale = 1;
        SingletonManager.instance.CheckForAd(1);
    }

    public void SetMenuStateToCampaign()
    {
        // Stored before the load, so it is already set when scene 0 starts.
        SingletonManager.instance._ms = SingletonManager.menuState.campaign;


        if (GameManager.instance != null)
        {
            GameManager.instance = null;
        }

        if (MinigameGameManager.instance != null)
        {
            MinigameGameManager.instance = null;
        }


        SceneManager.LoadScene(0);
        Time.timeScale = 1;
        SingletonManager.instance.CheckForAd(1);
    }
    public void ExtendGame()
    {


        // Shows the reward video only once adVideoTimer has reached the remotely configured
        // interval, then restarts the timer; below that value the call does nothing.
        if (SingletonManager.instance.adVideoTimer >= RemoteConfigGames.instance.value_adVideoInterval)
        {
            SingletonManager.instance.adVideoTimer = 0;
            PluginManager.instance.ShowRewardBasedVideo();
        }

    }

    public void OpenGameEndedScoreMEnu()
    {
        oneMoreChanceMenu.SetActive(false);
        gameOverMenu.SetActive(true);
        Application.CaptureScreenshot("ScreenShot.png");
        DataManager.instance.ClearGameState();
        SingletonManager.instance.CheckForAd(2);
    }
    public void PlayAgainInScoreMenu()
    {
        SceneManager.LoadScene(1);
        Time.timeScale = 1;
    }

    public void ShowLeaderBoard()
    {
    }

    public void FacebookShare()
    {
    }
    public void OpenStoreUI()
    {
        storeUIMenu.SetActive(true);
    }
    public void ShowAdForCoins()
    {
        // Uses a strict greater-than, so a timer exactly at the interval does not pass here,
        // although it passes in ExtendGame. The showAdForCoins flag is raised before the video is
        // requested.
        if (SingletonManager.instance.adVideoTimer > RemoteConfigGames.instance.value_adVideoInterval)
        {
            SingletonManager.instance.showAdForCoins = true;
            PluginManager.instance.ShowRewardBasedVideo();
            SingletonManager.instance.adVideoTimer = 0;
        }
    }
    public void BuyINAPP(int id)
    {
    }
    public void BuyNoAds()
    {
    }
    public void DisableCavas(GameObject obj)
    {
        obj.SetActive(false);
    }
    /// <summary>
    /// Returns true if at least one listed object is active in the hierarchy; an empty list gives
    /// false.
    /// </summary>
    public bool UIFlagActive()
    {
        bool flag = false;
        foreach (GameObject g in checkBeforeShotObject)
        {
            if (g.activeInHierarchy == true)
            {
                flag = true;
            }
        }

        return flag;
    }
    public void GetBall()
    {
        SingletonManager.instance._ms = SingletonManager.menuState.ballSelection;
        SceneManager.LoadScene(0);
        Time.timeScale = 1;
        SingletonManager.instance.CheckForAd(1);
    }

    public void RetryCurrentLevel()
    {
        // Reloads the current scene by its index without touching Time.timeScale.
        SceneManager.LoadScene(Application.loadedLevel);
    }
    public void MiniGamePlayAgain()
    {
        // The reloaded scene sees a campaignLevelId one below its value at the moment of the
        // click.
        SingletonManager.instance.campaignLevelId--;
        SceneManager.LoadScene(Application.loadedLevel);
    }

    public void BuyProduct(int index)
    {
        // Forwards to the menu manager's purchase call, so MainMenuUIManager.instance must already
        // be set.
        MainMenuUIManager.instance.BuyProduct(index);
    }
}
