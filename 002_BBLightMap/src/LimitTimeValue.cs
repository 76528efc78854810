/*
 * Holds a limit time plus remaining hours and minutes as a Unity component. Other code sets the
 * three fields separately, and nothing here keeps RemainHour or RemainMin in step with LimitTime.
 */
using System;

public class LimitTimeValue : ASingleValue, ILimitTimeValue
{
	#region LimitTimeValue

	public DateTime LimitTime_;
	public int RemainHour_ = 0;
	public int RemainMin_ = 0;

	#region implement ILimitTimeValue

	public DateTime LimitTime { get { return LimitTime_; } }
	public int RemainHour { get { return RemainHour_; } }
	public int RemainMin { get { return RemainMin_; } }

	#endregion
	#endregion

	public override ASingleValue Create(UnityEngine.GameObject go)
	{
		return go.AddComponent<LimitTimeValue>();
	}
}
