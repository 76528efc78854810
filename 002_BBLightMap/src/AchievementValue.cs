using UnityEngine;

/// <summary>
/// One badge of the achievement list: its progress from the badge reply, its name and reward from
/// the badge notice. SlotNum is its place in the sorted list counted from 1.
/// </summary>
public class AchievementValue : ASingleValue, IAchievementValue
{
	#region field
	public uint AchievementID_;
	public string Name_;
	public string Desc_;
	public string Code_;
	public bool NewAchieve_;
	public int Gold_;
	public int Ruby_;
	public int Exp_;
	public bool Clear_;
	public bool GetReward_;
	public float Progress_;
	public bool IsSelect_;
	public int SlotNum_;
	#endregion field
	#region method
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<AchievementValue>();
	}
	#endregion method
	#region property
	public uint AchievementID { get { return AchievementID_; } }
	public string Name { get { return Name_; } }
	public string Desc { get { return Desc_; } }
	public string Code { get { return Code_; } }
	public bool NewAchieve { get { return NewAchieve_; } }
	public int Gold { get { return Gold_; } }
	public int Ruby { get { return Ruby_; } }
	public int Exp { get { return Exp_; } }
	public bool Clear { get { return Clear_; } }
	public bool GetReward { get { return GetReward_; } }
	public float Progress { get { return Progress_; } }
	public bool IsSelect { get { return IsSelect_; } }
	public int SlotNum { get { return SlotNum_; } }
	#endregion property
}
