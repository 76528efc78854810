/*
 * Mission end parameters holding a clear flag and a grade.
 */
using UnityEngine;

public interface IGParamMissionEnd : IGParam
{
	bool missionClear { get; }
	int missionGrade { get; }
}
