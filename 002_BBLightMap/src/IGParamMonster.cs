/*
 * Monster setup with boss code and HP, monster code and HP arrays.
 */
using UnityEngine;

public interface IGParamMonster : IGParam {
    string bossCode { get; }
    int bossHP { get; }
    string[] monsterCodes { get; }
    int[] monsterHP { get; }
    int MonsterCondition { get; }
}
