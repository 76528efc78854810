/*
 * Records one past match as a component. It holds the match id, time, result and revenge count,
 * then mirrored player and enemy blocks (tier, points, level, character, weapon, six skill slots),
 * plus per-character win and loss tallies. Every field has an explicit default, so an unfilled
 * record reads as zeros, null names and an empty DateTime. Create attaches a fresh record, and the
 * properties only read.
 */
using UnityEngine;
using System;

public class BattleHistoryValue : ASingleValue, IBattleHistoryValue
{
	#region field
	public ulong			Match_ID_			= 0;
	/// <summary>
	/// new DateTime() equals DateTime.MinValue, so a record whose time was never set reports that
	/// value.
	/// </summary>
	public System.DateTime	MatchTime_			= new System.DateTime();
	public uint				Match_Result_		= 0;
	public uint				RevengeCount_		= 0;

	/// <summary>
	/// Tiers start at the enum's 0, like the numeric fields.
	/// </summary>
	public AccountTier		PlayerTier_			= 0;
	public uint				PlayerTierPt_		= 0;
	public uint				PlayerLevel_		= 0;
	public uint				PlayerCharacter_	= 0;
	public uint				PlayerCharacterLv_	= 0;
	public uint				PlayerWeapon_		= 0;
	/// <summary>
	/// Both player skill arrays are six long, so an index valid for one is valid for the other; the
	/// same holds for the enemy pair.
	/// </summary>
	public uint[]			PlayerSkillIndex_	= new uint[6];
	public uint[]			PlayerSkillLv_		= new uint[6];

	public ulong			EnemyID_			= 0;
	/// <summary>
	/// Enemy name and nick start as null, unlike the numeric fields, so readers can get null until
	/// they are filled.
	/// </summary>
	public string			EnemyName_			= null;
	public string           EnemyNick_          = null;
	public uint				EnemyRank_			= 0;
	public AccountTier		EnemyTier_			= 0;
	public uint				EnemyTierPt_		= 0;
	public uint				EnemyLevel_			= 0;
	/// <summary>
	/// Field order differs from the player block, with the level declared before the character, but
	/// it has no effect on the properties.
	/// </summary>
	public uint				EnemyCharacterLv_	= 0;
	public uint				EnemyCharacter_		= 0;
	public uint				EnemyWeapon_		= 0;
	public uint[] 			EnemySkillIndex_	= new uint[6];
	public uint[]			EnemySkillLv_		= new uint[6];

	// 5:1 매치 정보
	public uint				CharNormalWin_		= 0;
	public uint				CharNormalLose_		= 0;
	public uint				CharTourneyWin_		= 0;
	public uint				CharTourneyLose_	= 0;
	#endregion field

	#region function
	public override ASingleValue Create(GameObject go)
	{
		return go.AddComponent<BattleHistoryValue>();
	}
	#endregion function

	#region property
	public ulong Match_ID
	{
		get { return Match_ID_; }
	}
	public System.DateTime MatchTime
	{
		get { return MatchTime_; }
	}
	public uint Match_Result
	{
		get { return Match_Result_; }
	}
	public uint RevengeCount
	{
		get { return RevengeCount_; }
	}
	public AccountTier PlayerTier
	{
		get { return PlayerTier_; }
	}
	public uint PlayerTierPt
	{
		get { return PlayerTierPt_; }
	}
	public uint PlayerLevel
	{
		get { return PlayerLevel_; }
	}
	public uint PlayerCharacter
	{
		get { return PlayerCharacter_; }
	}
	public uint PlayerCharacterLv
	{
		get { return PlayerCharacterLv_; }
	}
	public uint PlayerWeapon
	{
		get { return PlayerWeapon_; }
	}
	/// <summary>
	/// Returns the stored array itself, so writes through it change this record.
	/// </summary>
	public uint[] PlayerSkillIndex
	{
		get { return PlayerSkillIndex_; }
	}
	public uint[] PlayerSkillLv
	{
		get { return PlayerSkillLv_; }
	}
	public ulong EnemyID
	{
		get { return EnemyID_; }
	}
	public string EnemyName
	{
		get { return EnemyName_; }
	}
	public string EnemyNick
	{
		get { return EnemyNick_; }
	}
	public uint EnemyRank
	{
		get { return EnemyRank_; }
	}
	public AccountTier EnemyTier
	{
		get { return EnemyTier_; }
	}
	public uint EnemyTierPt
	{
		get { return EnemyTierPt_; }
	}
	public uint EnemyLevel
	{
		get { return EnemyLevel_; }
	}
	public uint EnemyCharacterLv
	{
		get { return EnemyCharacterLv_; }
	}
	public uint EnemyCharacter
	{
		get { return EnemyCharacter_; }
	}
	public uint EnemyWeapon
	{
		get { return EnemyWeapon_; }
	}
	public uint[] EnemySkillIndex
	{
		get { return EnemySkillIndex_; }
	}
	public uint[] EnemySkillLv
	{
		get { return EnemySkillLv_; }
	}
	public uint CharNormalWin
	{
		get { return CharNormalWin_; }
	}
	public uint CharNormalLose
	{
		get { return CharNormalLose_; }
	}
	public uint CharTourneyWin
	{
		get { return CharTourneyWin_; }
	}
	public uint CharTourneyLose
	{
		get { return CharTourneyLose_; }
	}
	#endregion property
}
