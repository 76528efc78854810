/*
 * Holds one opponent record as a Unity component. The record covers identity, a win flag, account
 * and character levels, equipped indexes and combat stats, all kept in public fields. Create
 * attaches a fresh instance to a GameObject, other code fills the fields, and readers use the
 * read-only IAssassinOpponent properties.
 */
using UnityEngine;

public class AssassinOpponent : ASingleValue, IAssassinOpponent
{
    #region field
    public uint		AssassinSeq_		 ;
    public bool		IsWin_				 ;
    public ulong	AccountID_			 ;
	public string	AccountName_     	 ;
	public uint		AccountLevel_    	 ;
    public uint     CharacterIndex_      ;
	public uint		CharacterLevel_  	 ;
	/// <summary>
	/// The arrays are allocated at fixed sizes: 4 ability points, 5 items with 5 item levels, 10
	/// runes and 5 skills. Unset slots therefore read as 0 rather than null, and assigning a new
	/// array changes the length that readers see.
	/// </summary>
	public uint[]	AbilityPoints_ 		= new uint[4]	;
	public uint[]	ItemIndexes_ 		= new uint[5]	;
	public uint[]	ItemLevels_ 		= new uint[5]	;
	public uint[]	RuneIndexes_ 		= new uint[10]	;
	public uint[]	SkillIndexes_ 		= new uint[5]	;
	public float	MinDamage_			 ;
	public float	MaxDamage_			 ;
	public float	AttackDamage_		 ;
	public float	Armor_				 ;
	public float	Health_				 ;
	public float	Penetration_		 ;
	public float	PenetrationChance_	 ;
	public float	CriticalChance_		 ;
	public float	CriticalDamage_		 ;
	public float	TrueDamage_			 ;
	public float	Power_				 ;
    public string   AttackType_          ;
	public float	SlashResist_		 ;
	public float	PierceResist_		 ;
	public float	CrashResist_		 ;
    #endregion field

    #region function
    /// <summary>
    /// Adds a new AssassinOpponent component to go and returns it. Its fields stay at their
    /// defaults (0, false, null strings, zero-filled arrays) until a caller fills them.
    /// </summary>
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<AssassinOpponent>();
    }
    #endregion function

    #region property
    public uint AssassinSeq { get { return AssassinSeq_; } }
    public bool IsWin { get { return IsWin_; } }
    public ulong AccountID { get { return AccountID_; } }
    public string AccountName { get { return AccountName_; } }
    public uint AccountLevel { get { return AccountLevel_; } }
    public uint CharacterIndex { get { return CharacterIndex_; } }
    public uint CharacterLevel { get { return CharacterLevel_; } }
    /// <summary>
    /// The array properties return the stored array itself, not a copy, so a reader that writes
    /// into it changes this record.
    /// </summary>
    public uint[] AbilityPoints { get { return AbilityPoints_; } }
    public uint[] ItemIndexes { get { return ItemIndexes_; } }
    public uint[] ItemLevels { get { return ItemLevels_; } }
    public uint[] RuneIndexes { get { return RuneIndexes_; } }
    public uint[] SkillIndexes { get { return SkillIndexes_; } }
    public float MinDamage { get { return MinDamage_; } }
    public float MaxDamage { get { return MaxDamage_; } }
    public float AttackDamage { get { return AttackDamage_; } }
    public float Armor { get { return Armor_; } }
    public float Health { get { return Health_; } }
    public float Penetration { get { return Penetration_; } }
    public float PenetrationChance { get { return PenetrationChance_; } }
    public float CriticalChance { get { return CriticalChance_; } }
    public float CriticalDamage { get { return CriticalDamage_; } }
    public float TrueDamage { get { return TrueDamage_; } }
    public float Power { get { return Power_; } }
    public string AttackType { get { return AttackType_; } }
    public float SlashResist { get { return SlashResist_; } }
    public float PierceResist { get { return PierceResist_; } }
    public float CrashResist { get { return CrashResist_; } }
    #endregion property
}
