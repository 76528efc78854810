/*
 * Reports whether a gift box unlock check passed through one bool, read as IsSucces, on a
 * component attached by Create.
 */
using UnityEngine;

public class GiftBoxUnlockCheckValue : ASingleValue, IGiftBoxUnlockCheckValue
{
	#region field
	public bool IsSucces_;
	#endregion field

	#region method
    public override ASingleValue Create(GameObject go)
    {
		return go.AddComponent<GiftBoxUnlockCheckValue>();
    }
	#endregion method

	#region property
	public bool IsSucces
	{
		get { return IsSucces_; }
	}
	#endregion property
}
