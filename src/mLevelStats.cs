/*
 * Per-level settings: a minimum and maximum brick count and a power-up probability, serializable
 * so the Inspector can edit lists of it.
 */
using UnityEngine;

[System.Serializable]
public class mLevelStats
{
    public int totalBoxMin;
    public int totalBoxMax;
    public float powerUpProbablity;
    public    mLevelStats(int _totaleBoxMin,int _totalBoxMax,float _powerUpProbabllity)
    {
        totalBoxMin =_totaleBoxMin;
        totalBoxMax = _totalBoxMax;
        powerUpProbablity =_powerUpProbabllity;

    }
    public mLevelStats()
    {
    }
}
