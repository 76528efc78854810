using UnityEngine;

/// <summary>
/// The player's side of a battle: account, character, weapon, skin, level and the skill cards
/// ("/"-joined ids and levels), set by the match publishers from the owner's store values.
/// </summary>
public class GParamPlayer : MonoBehaviour, IGParam
{
	public ulong userId_;

	public int charId_;

	public int weaponId_;

	public int skinId_;

	public int playerLevel_;

	public string SkillCardIdList_;

	public string SkillCardLvList_;
}
