/*
 * Carries one box product index on a component that Create attaches. BoxProdutIndex reads the
 * field of the same spelling.
 */
using UnityEngine;

public class BoxOpenValue : ASingleValue, IBoxOpenValue
{
	#region field
	public uint BoxProdutIndex_;
	#endregion field

	#region method
    public override ASingleValue Create(GameObject go)
    {
		return go.AddComponent<BoxOpenValue>();
    }
	#endregion method

	#region property
	public uint BoxProdutIndex
	{
		get { return BoxProdutIndex_; }
	}
	#endregion property
}
