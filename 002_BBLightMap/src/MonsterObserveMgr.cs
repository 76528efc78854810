/*
 * Serializable odds for MonsterMachineMgr's reactions to target movement, attacks, guards and
 * skills.
 */
using UnityEngine;
using System;

[Serializable]
public class ObserveRatio {
    /// <summary>
    /// Rolls run from 1 to MaxRatio, and each level above 1 adds LevelRatio to a threshold.
    /// </summary>
    public int MaxRatio = 100;    //何通り有るか
    public int LevelRatio = 5;    //レベルによる割り増し

    public MoveObserve move = new MoveObserve();
    public AttackObserve attack = new AttackObserve();
    public GuardObserve guard = new GuardObserve();
    public SkillObserve skill = new SkillObserve();
}

[Serializable]
public class MoveObserve {
    public int attackRatio = 10;
}
[Serializable]
public class AttackObserve {
    public int guardRatio = 5;
    public int extraRatio = 5;
}
[Serializable]
public class GuardObserve {
    public int extraRatio = 10;
}
[Serializable]
public class SkillObserve {
    public int guardRatio = 10;
}
