/*
 * Holds a level-up report as before-and-after pairs: account level and max AP, then character
 * level, health, power, armor and pierce armor. It also carries flags telling whether the account
 * or the character leveled, and the names to show. Create attaches it, and the properties return
 * the stored values without comparing them.
 */
using UnityEngine;

public class LevelupValue : ASingleValue, ILevelupValue
{
	#region field
	/// <summary>
	/// The two flags are independent of the level pairs. Nothing here compares BeforeAccountLevel_
	/// with AccountLevel_ to set them, so the writer must keep them consistent.
	/// </summary>
	public bool		IsAccountLevelup_			;					
	public bool		IsCharacterLevelup_			;
	public string	UserName_					;
	public uint		BeforeAccountLevel_			;
	public uint		AccountLevel_				;
	public uint		BeforeMaxAP_				;
	public uint		MaxAP_						;
	public string	CharacterName_				;
	public uint		BeforeCharacterLevel_		;
	public uint		CharacterLevel_				;					
	public float	BeforeCharacterHealth_		;						
	public float	CharacterHealth_			;					
	public float	BeforeCharacterPower_		;						
	public float	CharacterPower_				;					
	public float	BeforeCharacterArmor_		;						
	public float	CharacterArmor_				;					
	/// <summary>
	/// The before-value field and property for pierce armor are spelled BeforeCharacerPierceArmor,
	/// unlike the after value CharacterPierceArmor.
	/// </summary>
	public float	BeforeCharacerPierceArmor_	;							
	public float	CharacterPierceArmor_		;					
    #endregion field
    #region function
    public override ASingleValue Create(GameObject go)
    {
        return go.AddComponent<LevelupValue>();
    }
    #endregion function
    #region property
	public bool IsAccountLevelup { get { return IsAccountLevelup_; } }
	public bool IsCharacterLevelup { get { return IsCharacterLevelup_; } }
	public string UserName { get { return UserName_; } }
	public uint BeforeAccountLevel { get { return BeforeAccountLevel_; } }
	public uint AccountLevel { get { return AccountLevel_; } }
	public uint BeforeMaxAP { get { return BeforeMaxAP_; } }
	public uint MaxAP { get { return MaxAP_; } }
	public string CharacterName { get { return CharacterName_; } }
	public uint BeforeCharacterLevel { get { return BeforeCharacterLevel_; } }
	public uint CharacterLevel { get { return CharacterLevel_; } }
	public float BeforeCharacterHealth { get { return BeforeCharacterHealth_; } }
	public float CharacterHealth { get { return CharacterHealth_; } }
	public float BeforeCharacterPower { get { return BeforeCharacterPower_; } }
	public float CharacterPower { get { return CharacterPower_; } }
	public float BeforeCharacterArmor { get { return BeforeCharacterArmor_; } }
	public float CharacterArmor { get { return CharacterArmor_; } }
	public float BeforeCharacerPierceArmor { get { return BeforeCharacerPierceArmor_; } }
	public float CharacterPierceArmor { get { return CharacterPierceArmor_; } }
    #endregion property
}
