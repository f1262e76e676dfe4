using UnityEngine;

/// <summary>
/// Kept with SingletonManager: the ad intervals in seconds, as set in the scene.
/// </summary>
public class RemoteConfigGames : MonoBehaviour
{
    public static RemoteConfigGames instance = null;
    public int value_adInterval;
    public int value_adVideoInterval;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
}
