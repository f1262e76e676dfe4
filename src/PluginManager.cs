using UnityEngine;
using Ads;

/// <summary>
/// Kept with SingletonManager: shows interstitials and rewarded videos through the ad network.
/// </summary>
public class PluginManager : MonoBehaviour
{
    public static PluginManager instance = null;
    public int coinsReward;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void ShowInterstitial()
    {
        // Buying remove ads stores remove_ad = "true".
        if (PlayerPrefs.GetString("remove_ad") != "true")
        {
            AdNetwork.ShowInterstitial();
        }
    }

    public void ShowRewardBasedVideo()
    {
        AdNetwork.ShowRewardedVideo(OnRewardedVideoClosed);
    }

    /// <summary>
    /// A watched video pays coins when showAdForCoins asked for them; otherwise it is the one more
    /// chance of a game, which goes on.
    /// </summary>
    void OnRewardedVideoClosed(bool watched)
    {
        if (!watched)
        {
            return;
        }
        if (SingletonManager.instance.showAdForCoins)
        {
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coinsReward);
            SingletonManager.instance.showAdForCoins = false;
        }
        else
        {
            MainGameUIManager.instance.oneMoreChanceMenu.SetActive(false);
        }
    }
}
