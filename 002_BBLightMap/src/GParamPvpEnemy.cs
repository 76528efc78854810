using UnityEngine;

/// <summary>
/// The opponent's side of a battle, as GParamPlayer without the account: set by the match
/// publishers from the searched opponent.
/// </summary>
public class GParamPvpEnemy : MonoBehaviour, IGParam
{
	public int charId_;

	public int weaponId_;

	public int skinId_;

	public int playerLevel_;

	public string SkillCardIdList_;

	public string SkillCardLvList_;

	public string SkillCardIdList
	{
		get
		{
			return this.SkillCardIdList_;
		}
	}
}
