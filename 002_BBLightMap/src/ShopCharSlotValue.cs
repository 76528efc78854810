/*
 * Holds a shop slot's character id, gold and ruby prices, and an owned flag.
 */
using UnityEngine;

public class ShopCharSlotValue : ASingleValue, IShopCharSlotValue
{

	#region field
	public uint	charId_;
	public int	gold_;
	public int	ruby_;
	public bool	isHave_;
	#endregion field
	#region method
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<ShopCharSlotValue>();
	}
	/// <summary>
	/// Awake zeroes all four fields. Unity runs it inside AddComponent when the GameObject is
	/// active, so values set after Create stay; on an inactive object it runs later and clears
	/// them.
	/// </summary>
	void Awake () {
		charId_ = 0;
		gold_	= 0;
		ruby_	= 0;
		isHave_	= false;
	}
	#endregion method
	#region property
	public uint			charId	{ get { return charId_;	} }
	public int			gold	{ get { return gold_;	} }
	public int			ruby	{ get { return ruby_;	} }
	public bool			isHave{ get { return isHave_;} }
	#endregion property
}
