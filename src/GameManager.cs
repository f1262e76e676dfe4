using UnityEngine;

/// <summary>
/// Main game (scene 1): the level being played, resumed from a saved game, and the row step.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance = null;
    public int levelId = 1;
    public float increamentInyPos;

    void Awake()
    {
        instance = this;
        // A saved game above level 1 is resumed at that level.
        if (DataManager.instance.levelCount > 1)
        {
            levelId = DataManager.instance.levelCount;
        }
    }

    /// <summary>
    /// Saves the level being played; also sent by the engine when the program quits.
    /// </summary>
    public void OnApplicationQuit()
    {
        DataManager.instance.SaveGameState(levelId);
    }
}
