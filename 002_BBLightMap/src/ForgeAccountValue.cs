/*
 * Holds one unsigned anvil power value on a component that Create attaches to a GameObject.
 */
using UnityEngine;

public class ForgeAccountValue : ASingleValue, IForgeAccountValue
{
	#region field
	public uint AnvilPower_;
	#endregion field

	#region method
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<ForgeAccountValue>();
	}
	#endregion method

	#region property
	public uint AnvilPower
	{
		get { return AnvilPower_; }
	}
	#endregion property
}
