/*
 * Carries the remaining TimeSpan until an anvil reset. It is TimeSpan.Zero until set, and Create
 * attaches the component.
 */
using UnityEngine;

public class ForgeResetAnvilTimeValue : ASingleValue, IForgeResetAnvilTimeValue
{
	#region field
	public System.TimeSpan RemindTime_;
	#endregion field
	#region method
    public override ASingleValue Create(GameObject go)
    {
		return go.AddComponent<ForgeResetAnvilTimeValue>();
    }
	#endregion method
	#region property
	public System.TimeSpan RemindTime
	{
		get { return RemindTime_; }
	}
	#endregion property
}
