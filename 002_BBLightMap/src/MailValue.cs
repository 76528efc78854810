/*
 * Represents one mail: id, read and package state, send and limit times, sender, body, package
 * code, and the gold, ruby, skill and box it carries. Create attaches it, and the properties read
 * the fields back unchanged.
 */
using UnityEngine;
using System;

public class MailValue : ASingleValue, IMailValue
{
    #region field
    public ulong Mail_ID_;
    public uint Read_;
    public uint PackageState_;
    public DateTime SendTime_;
    /// <summary>
    /// LimiteTime_ is stored as given; nothing here checks it against SendTime_ or the current
    /// time.
    /// </summary>
    public DateTime LimiteTime_;
    public string SenderName_;
    public string MailBody_;
    public string PackageCode_;
    public int GainGold_;         // 골드 (0 이상이면, 수령 가능)
    public int GainRuby_;         // 루비 (0 이상이면, 수령 가능)
    /// <summary>
    /// GainSkillIndex_ and GainSkillAmount_ are separate ints with no link kept between them, so
    /// the writer must set both.
    /// </summary>
    public int GainSkillIndex_;       // 스킬 인덱스
    public int GainSkillAmount_;     // 스킬 갯수 (Skill_Index와 Skill_Amount가 0 이상이면, 스킬 수령 가능, 단, Level이 높은것만 수령 가능)
    public int GainBox_;          // 상자 인덱스 (0이상이면, 수령 가능)
    #endregion field

    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<MailValue>();
    }
    #endregion function

    #region property
    public ulong Mail_ID { get { return Mail_ID_; } }
    public uint Read { get { return Read_; } }
    public uint PackageState { get { return PackageState_; } }
    public DateTime SendTime { get { return SendTime_; } }
    public DateTime LimiteTime { get { return LimiteTime_; } }
    public string SenderName { get { return SenderName_; } }
    public string MailBody { get { return MailBody_; } }
    public string PackageCode { get { return PackageCode_; } }
    public int GainGold { get { return GainGold_; } }
    public int GainRuby { get { return GainRuby_; } }
    public int GainSkillIndex { get { return GainSkillIndex_; } }
    public int GainSkillAmount { get { return GainSkillAmount_; } }
    public int GainBox { get { return GainBox_; } }
    #endregion property
}
