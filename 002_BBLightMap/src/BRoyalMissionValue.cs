/*
 * Holds one mission entry (id, account id, nickname and done flag) on a component added by Create.
 */
using UnityEngine;

public class BRoyalMissionValue : ASingleValue, IBRoyalMissionValue
{

	#region field
    public int		id_			;
    public int		acctId_		;
	public string	acctNick_	;
	public bool		isDone_		;
    #endregion field
    #region method
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<BRoyalMissionValue>();
    }

	/// <summary>
	/// Awake has an empty body, so a new instance keeps the defaults 0, null and false.
	/// </summary>
	void Awake () {

	}
	#endregion method
    #region property
    public int			id			{ get { return id_; } }
    public int			acctId		{ get { return acctId_; } }
	public string		acctNick	{ get { return acctNick_; } }
	public bool			isDone		{ get { return isDone_; } }
	#endregion property
}
