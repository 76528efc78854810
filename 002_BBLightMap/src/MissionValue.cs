/// <summary>
/// A Unity component describing one mission by index, group and boss monster code, plus an unlock
/// flag that starts false. BossMonsterCode_ is null until set, and IMissionValue returns each field
/// unchanged.
/// </summary>
public class MissionValue : ASingleValue, IMissionValue
{
    #region Mission

    public uint MissionIndex_;
    public uint MissionGroup_;
    public string BossMonsterCode_;
    public bool isUnlock_ = false;

    #region implement IMissionValue

    public uint MissionIndex { get { return MissionIndex_; } }
    public uint MissionGroup { get { return MissionGroup_; } }
    public string BossMonsterCode { get { return BossMonsterCode_; } }
    public bool isUnlock { get { return isUnlock_; } }

    #endregion
    #endregion

    public override ASingleValue Create(UnityEngine.GameObject go)
    {
        return go.AddComponent<MissionValue>();
    }
}
