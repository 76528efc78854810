/*
 * Stores a page's maximum and completed mission counts for readers.
 */
using UnityEngine;

public class BRoyalPageValue : ASingleValue, IBRoyalPageValue
{

	#region field
	public	int			maxMissoin_	;
	public	int			doneMission_;
	#endregion field
	#region method
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<BRoyalPageValue>();
	}

	void Awake () {

	}
	#endregion method
	#region property
	/// <summary>
	/// maxMission reads the field spelled maxMissoin_, so writers must assign that name.
	/// </summary>
	public	int				maxMission	{ get { return maxMissoin_;	 } }
	public	int				doneMission	{ get { return doneMission_; } }
	#endregion property
}
