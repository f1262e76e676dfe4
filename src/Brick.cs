using UnityEngine;

/// <summary>
/// A brick of a campaign level: the blasts it takes before it breaks.
/// </summary>
public class Brick : MonoBehaviour
{
    public int Health;
}
