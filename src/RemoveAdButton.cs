using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The remove-ads button, turned off once ads are bought off.
/// </summary>
public class RemoveAdButton : MonoBehaviour
{
    public static RemoveAdButton instance = null;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        if (PlayerPrefs.GetString("remove_ad") == "true")
        {
            OnDisableBtn();
        }
    }

    public void OnDisableBtn()
    {
        gameObject.GetComponent<Button>().interactable = false;
    }
}
