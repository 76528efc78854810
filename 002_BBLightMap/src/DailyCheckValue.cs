/*
 * Holds daily check-in state: connect day, reward count and reward event index. All are unsigned
 * values set in fields and read through properties.
 */
using UnityEngine;

public class DailyCheckValue : ASingleValue, IDailyCheckValue
{
	#region field
	public uint ConnectDay_;
	public uint RewardCnt_;
	public uint RewardEventIndex_;
	#endregion field
	#region method
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<DailyCheckValue>();
	}
	#endregion method
	#region property
	public uint ConnectDay{ get { return ConnectDay_;}	}

	public uint RewardCnt{ get { return RewardCnt_;}	}

	public uint RewardEventIndex{ get { return RewardEventIndex_;}	}

	#endregion property
}
