/*
 * Serializable tuning data. MonsterMachineMgr uses MonsterPatternRatio's ratios as pattern
 * weights, its ranges as distance limits and leaveTime as each machine's LeaveTime.
 */
using UnityEngine;
using System;

///<summary>
///モンスターの割増
///<summary>

[Serializable]
public class MonsterPatternRatio {
    public float leaveTime = 0f;
    
    public int   wanderRatio = 0;
    public int   shortRatio = 0;
    public int   middleRatio = 0;
    public int   longRatio = 0;

    public int   extraRatio = 0;
    public int   guardRatio = 2;
    
    public float shortRange = 3f;
    public float middleRange = 6f;
    public float longRange = 8f;
    public int   longLottoRatio = 85;

    public float extraRange = 5f;
}

[Serializable]
public class MonsterRatio {
    public float radius = 0.8f;
    public float range = 2f;

    public int maxSP = 30;
}
