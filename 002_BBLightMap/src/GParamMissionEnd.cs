/*
 * Carries a mission's result, whether it was cleared and its grade, as read-only properties over
 * inspector-set fields.
 */
using UnityEngine;

public class GParamMissionEnd : MonoBehaviour, IGParamMissionEnd, IGParam
{
	public bool missionClear_;

	public int missionGrade_;

	public bool missionClear
	{
		get
		{
			return this.missionClear_;
		}
	}

	public int missionGrade
	{
		get
		{
			return this.missionGrade_;
		}
	}
}
