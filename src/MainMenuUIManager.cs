/*
 * Runs the main menu: it switches between panels, drives a six-slot ball carousel, unlocks balls
 * for coins and credits in-app purchases. Awake subscribes to Purchaser's purchase event and keeps
 * a single static instance. Update rebuilds most of the screen from PlayerPrefs every frame. It
 * enables ball buttons whose "ach" flags are set, refreshes three coin labels, enables level
 * buttons whose level key is nonzero, and shows the ball picked by currentBallcount, which
 * NextBall and PreviousBall only shift. Choices pass to the next scene through SingletonManager
 * fields and PlayerPrefs set before the scene load, as in PlayTheCampaignScene and ChangeBall.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class MainMenuUIManager : MonoBehaviour
{
    public static MainMenuUIManager instance = null;

    public GameObject mainMenu;
    public GameObject campaignMenu;
    public GameObject tutorialMenu;
    public GameObject ballsMenu;
    public GameObject splash;
    [Header("Ball Menu Items")]
    public Button next;
    public Button back;
    public GameObject[] balls;
    public Text discription;
    /// <summary>
    /// Carousel position from 0 to 5, used as an index into balls; Update clamps it into that
    /// range.
    /// </summary>
    public int currentBallcount;
    public Text maxLevelReached;


    public Text coinsCountInBallsMenu;
    public Text coinsCountInCampMenu;
    public Text ballNameText;
    public Text coinTExtInStore;
    /// <summary>
    /// Parallel to SingletonManager.instance.levelNum: button i is unlocked by the key built from
    /// levelNum[i], so this array needs at least as many entries.
    /// </summary>
    public Button[] levels;
    void Awake()
    {
        // Routes every completed purchase from Purchaser to OnItemPurchased.
        Purchaser.instance.onItemPurchased += OnItemPurchased;
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // A second manager destroys its own GameObject, and the first one stays in instance.
            Destroy(gameObject);
        }
    }
    void Start()
    {
        maxLevelReached.text = PlayerPrefs.GetInt("maxLevel").ToString();
    }

    void Update()
    {

        // These checks only turn ball buttons on. The ach9 to ach12 flags written by UnlockBall
        // keep the buttons enabled on every frame, including after a scene reload.
        if (PlayerPrefs.GetInt("ach9") == 1)
        {
            balls[1].GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("ach10") == 1)
        {
            balls[2].GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("ach11") == 1)
        {
            balls[3].GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("ach12") == 1)
        {
            balls[4].GetComponent<Button>().interactable = true;
        }

        coinsCountInBallsMenu.text = PlayerPrefs.GetInt("coins").ToString();
        coinsCountInCampMenu.text = PlayerPrefs.GetInt("coins").ToString();
        coinTExtInStore.text = PlayerPrefs.GetInt("coins").ToString();

        // The key is "level" plus the level number; for example, levelNum[i] = 4 reads "level4". A
        // missing key reads 0 and leaves that button disabled.
        for (int i = 0; i < SingletonManager.instance.levelNum.Length; i++)
        {
            if (PlayerPrefs.GetInt("level" + SingletonManager.instance.levelNum[i].ToString()) == 0)
            {
                levels[i].interactable = false;
            }
            else
            {
                levels[i].interactable = true;
            }
        }



        // Position 0 disables back and 5 disables next, so the arrows cannot step past either end.
        // This runs before the clamp below, so an out-of-range value leaves the arrows as they
        // were for this frame.
        if (currentBallcount == 0)
        {
            back.interactable = false;
            next.interactable = true;
        }
        else if (currentBallcount >= 1 && currentBallcount <= 4)
        {
            back.interactable = true;
            next.interactable = true;
        }
        else if (currentBallcount == 5)
        {
            back.interactable = true;
            next.interactable = false;
        }

        // Keeps the switch below within its six cases; for example, a value of 6 becomes 5 and
        // shows the last ball.
        if (currentBallcount < 0)
        {
            currentBallcount = 0;
        }
        else if (currentBallcount > 5)
        {
            currentBallcount = 5;
        }

        switch (currentBallcount)
        {
            case 0:
                OpenCertainBall(true, false, false, false, false, false, "Normal Ball", string.Empty);
                break;
            case 1:
                OpenCertainBall(false, true, false, false, false, false, "Fire Ball", "A blast to shake the bricks up");
                // The child named "Image" is shown while the ball's button is not interactable and
                // hidden once it is; cases 2 to 5 repeat this for their own slot.
                if (balls[1].GetComponent<Button>().IsInteractable() == false)
                {
                    balls[1].transform.FindChild("Image").gameObject.SetActive(true);

                }
                else
                {

                    balls[1].transform.FindChild("Image").gameObject.SetActive(false);
                }


                break;
            case 2:
                OpenCertainBall(false, false, true, false, false, false, "Metal Ball", "Twice the power with greater the speed.");
                if (balls[2].GetComponent<Button>().IsInteractable() == false)
                {
                    balls[2].transform.FindChild("Image").gameObject.SetActive(true);

                }
                else
                {

                    balls[2].transform.FindChild("Image").gameObject.SetActive(false);
                }
                break;
            case 3:
                OpenCertainBall(false, false, false, true, false, false, "Through Ball", "Ball that pierce through bricks");
                if (balls[3].GetComponent<Button>().IsInteractable() == false)
                {
                    balls[3].transform.FindChild("Image").gameObject.SetActive(true);

                }
                else
                {

                    balls[3].transform.FindChild("Image").gameObject.SetActive(false);
                }
                break;
            case 4:
                OpenCertainBall(false, false, false, false, true, false, "Mega Ball", "Normal ball huge in size");
                if (balls[4].GetComponent<Button>().IsInteractable() == false)
                {
                    balls[4].transform.FindChild("Image").gameObject.SetActive(true);

                }
                else
                {

                    balls[4].transform.FindChild("Image").gameObject.SetActive(false);
                }
                break;
            case 5:
                OpenCertainBall(false, false, false, false, false, true, "Halloween Ball", "Try the spooky ball for an icky pumpkin effect");
                if (balls[5].GetComponent<Button>().IsInteractable() == false)
                {
                    balls[5].transform.FindChild("Image").gameObject.SetActive(true);

                }
                else
                {

                    balls[5].transform.FindChild("Image").gameObject.SetActive(false);
                }
                break;
        }




    }

    /// <summary>
    /// Activates only the slots passed as true, then sets the name and description labels; balls
    /// needs at least six entries.
    /// </summary>
    void OpenCertainBall(bool ball1, bool ball2, bool ball3, bool ball4, bool ball5, bool ball6, string ballName, string discri)
    {
        balls[0].SetActive(ball1);
        balls[1].SetActive(ball2);
        balls[2].SetActive(ball3);
        balls[3].SetActive(ball4);
        balls[4].SetActive(ball5);
        balls[5].SetActive(ball6);
        discription.text = discri;
        ballNameText.text = ballName;


    }

    /// <summary>
    /// Each caller passes a single true, so only one of the four panels stays visible.
    /// </summary>
    void _OpenCertainMenu(bool mainMenuState, bool campaignMenuState, bool ballMenuState, bool tutorialMenuState)
    {
        mainMenu.SetActive(mainMenuState);
        ballsMenu.SetActive(ballMenuState);
        campaignMenu.SetActive(campaignMenuState);
        tutorialMenu.SetActive(tutorialMenuState);

    }

    public void PlayTheMainGame()
    {
        SceneManager.LoadScene(1);
    }
    public void OpenBallsMenu()
    {
        _OpenCertainMenu(false, false, true, false);
        SingletonManager.instance._ms = SingletonManager.menuState.ballSelection;
    }
    public void OpenCampaignMenu()
    {
        _OpenCertainMenu(false, true, false, false);
        SingletonManager.instance._ms = SingletonManager.menuState.campaign;

    }
    public void PlayTheCampaignScene(int levelId)
    {
        // Set before the load, so the level id is available when scene 2 starts.
        SingletonManager.instance.campaignLevelId = levelId;
        SceneManager.LoadScene(2);
    }
    public void OpenHomeScreen()
    {
        _OpenCertainMenu(true, false, false, false);
        SingletonManager.instance._ms = SingletonManager.menuState.mainMenu;
        SingletonManager.instance.CheckForAd(1);

    }
    public void NextBall()
    {
        currentBallcount++;
    }
    public void PreviousBall()
    {
        currentBallcount--;
    }
    public void SoundOn()
    {
    }
    public void SoundOff()
    {
    }
    public void Getcoins()
    {
        // Unlike ShowAdForCoins in the game UI, this requests the reward video with no
        // adVideoTimer check.
        SingletonManager.instance.showAdForCoins = true;
        PluginManager.instance.ShowRewardBasedVideo();
    }
    public void UnlockBall(int price)
    {
        // Only the four listed prices do anything. Any other price, or too few coins, leaves coins
        // and buttons unchanged. For example, 6000 coins with price 5000 enables balls[2], sets
        // ach10 to 1 and leaves 1000 coins.
        if (PlayerPrefs.GetInt("coins") >= price)
        {
            if (price == 1000)
            {
                balls[1].GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("ach9", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 1000);
                // Only the 1000 price also turns on SingletonManager's fire ball flag.
                SingletonManager.instance.isFireBall = true;
            }
            else if (price == 5000)
            {
                balls[2].GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("ach10", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 5000);
            }
            else if (price == 10000)
            {
                balls[3].GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("ach11", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 10000);
            }
            else if (price == 20000)
            {
                balls[4].GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("ach12", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 20000);
            }


        }
    }
    public void ChangeBall(int ballNumber)
    {
        PlayerPrefs.SetInt("ballNumber", ballNumber);
        // isThroughBall follows the ballNumber argument, while isFireBall below follows the
        // carousel position in currentBallcount, so the two flags come from different sources.
        if (ballNumber == 3)
        {
            SingletonManager.instance.isThroughBall = true;
        }
        else
        {
            SingletonManager.instance.isThroughBall = false;
        }
        if (currentBallcount == 1)
        {
            SingletonManager.instance.isFireBall = true;
        }
        else
        {
            SingletonManager.instance.isFireBall = false;
        }
        SceneManager.LoadScene(1);
    }


    public void BuyProduct(int index)
    {
        Purchaser.instance.BuyProduct(index);
    }

    void OnItemPurchased(IAPItem item, int index)
    {
        // Consumables add item.value to the stored coins; for example, 250 coins plus a value of
        // 500 stores 750. Non-consumables store remove_ad as "true" and update the remove-ad
        // button. Subscriptions change nothing.
        if (item.productType == UnityEngine.Purchasing.ProductType.Consumable)
        {
            int i = PlayerPrefs.GetInt("coins");
            i = i + item.value;
            PlayerPrefs.SetInt("coins", i);
        }
        else if (item.productType == UnityEngine.Purchasing.ProductType.NonConsumable)
        {
            PlayerPrefs.SetString("remove_ad", "true");
            RemoveAdButton.instance.OnDisableBtn();
        }
        else if (item.productType == UnityEngine.Purchasing.ProductType.Subscription)
        {

        }
    }

}
