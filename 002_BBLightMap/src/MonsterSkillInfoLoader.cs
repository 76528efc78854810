/*
 * Holds attack info fields and a string-to-float helper; GetSkillInfo has an empty body and
 * GetAttackInfo returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//モンスターの攻撃関連の処理
public class MonsterSkillInfoLoader : MonoBehaviour {
    private string prevCode;

    private static int maxHit = 9; //最大ヒット数

    private List<AttackInfo> attackInfoList = new List<AttackInfo>();
    private int index;

    //----------------------------------------------------
    public void GetSkillInfo(string code){
    }

    // 文字列からfloatに変換
    private float FloatParsing(string str){
        // Empty input gives 0; any other text goes to float.Parse, which throws on non-numeric
        // input.
        if(string.Equals(string.Empty, str)){
            return 0;
        }

        return float.Parse(str);
    }

    public AttackInfo GetAttackInfo(){
		return null;
    }
}
