/*
 * Describes a forge input: the recipe item id and index, plus up to five materials given by id,
 * index and count. Create attaches it, and the properties return the stored values.
 */
using UnityEngine;

public class ForgeMakingValue : ASingleValue, IForgeMakingValue
{
	#region field
	public ulong RecipeItemID_;
	public uint RecipeItemIndex_;

	/// <summary>
	/// The three material arrays are each five long, so slot i of each can describe the same
	/// material. Unused slots read as 0, and the array properties return the stored arrays
	/// themselves.
	/// </summary>
	public ulong[] MaterialItemIDs_ = new ulong[5];
    public uint[] MaterialItemIndexes_ = new uint[5];
    public uint[] MaterialItemCounts_ = new uint[5];
	#endregion field

	#region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<ForgeMakingValue>();
    }
	#endregion method

	#region property
	public ulong RecipeItemID
	{
		get { return RecipeItemID_; }
	}
    
	public uint RecipeItemIndex
	{
		get { return RecipeItemIndex_; }
	}

    public ulong[] MaterialItemIDs
    {
		get { return MaterialItemIDs_; }
    }

	public uint[] MaterialItemIndexes
	{
		get { return MaterialItemIndexes_; }
	}

    public uint[] MaterialItemCounts
	{
		get { return MaterialItemCounts_; }
	}
	#endregion property
}
