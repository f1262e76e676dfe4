using UnityEngine;

/// <summary>
/// Data-only marker on a pickup: its type and whether it has been consumed.
/// </summary>
public class PowerUp : MonoBehaviour
{
    public int powerUpType;
    public bool isUsedOnce;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
}
