using UnityEngine;

/// <summary>
/// Kept with SingletonManager: the saved game's level, levelCount, 0 when there is none.
/// </summary>
public class DataManager : MonoBehaviour
{
    public static DataManager instance = null;
    public int levelCount;

    void Awake()
    {
        // The first instance stays; SingletonManager keeps its object across scenes.
        if (instance == null)
        {
            instance = this;
            levelCount = PlayerPrefs.GetInt("levelCount");
        }
    }

    public void SaveGameState(int level)
    {
        levelCount = level;
        PlayerPrefs.SetInt("levelCount", level);
    }

    public void ClearGameState()
    {
        levelCount = 0;
        PlayerPrefs.SetInt("levelCount", 0);
    }
}
