/*
 * Abstract MonoBehaviour base that satisfies IAttribute with neutral values: every stat getter
 * returns 0 or null, every setter discards its value, and the buff methods do nothing. Each stat
 * appears twice, as a read-only PascalCase property and a lowercase get/set pair, and both return
 * the same constant. The N_ members and the two ratio properties are virtual, so a subclass
 * supplies real numbers by overriding them. InitializeAttr is the virtual hook that receives
 * player data.
 */
using UnityEngine;

public abstract class AAttributeData : MonoBehaviour, IAttribute
{
	#region private
	
	#endregion
	#region public

	#endregion
	
	#region IAttribute - Getter & Setter
	/// <summary>
	/// None of the IAttribute members in this region is virtual, unlike the N_ block below. Read
	/// through this class, they yield null or 0 whatever the subclass is.
	/// </summary>
	public string AttackType 
	{
		get{ return null; }
	}
	/// <summary>
	/// The setter body is empty, so an assigned value is dropped and the next get still returns
	/// null.
	/// </summary>
	public string attackType 
	{
		get{ return null; }
        set
		{ }
	}
	
	public float MinDamage
	{
		get{ return 0f; }
	}
	public float minDamage 
	{
		get{ return 0f; }
        set
		{ }
	}
	
	public float MaxDamage 
	{
		get{ return 0f; }
	}
	public float maxDamage 
	{
		get{ return 0f; }
        set
		{ }
	}
	
	public float AttackDamage 
	{
		get{ return 0f; }
	}
	public float attackDamage 
	{
		get{ return 0f; }
        set
		{ }
	}
	
	public float Penetration 
	{
		get{ return 0f; }
	}
	public float penetration 
	{
		get{ return 0f; }
        set 
		{ }
	}
	
	public float PenetrationChance 
	{
		get{ return 0f; }
	}
	public float penetrationChance 
	{
		get{ return 0f; }
        set 
		{ }
	}

	public float CriticalChance 
	{
		get{ return 0f; }
	}
	public float criticalChance 
	{
		get{ return 0f; }
        set 
		{ }
	}

	public float CriticalDamage 
	{
		get{ return 0f; }
	}
	public float criticalDamage 
	{
		get{ return 0f; }
        set 
		{ }
	}
	public float TrueDamage 
	{
		get{ return 0f; }
	}
	public float trueDamage 
	{
		get{ return 0f; }
        set 
		{ }
	}
	
	public float Armor
	{
		get{ return 0f; }
	}
	public float armor
	{
		get{ return 0f; }
        set 
		{ }
	}

	public float Health 
	{
		get{ return 0f; }
	}
	public float health 
	{
		get{ return 0f; }
        set 
		{ }
	}
	
	public float SlashResist
	{
		get{ return 0f; }
	}
	public float slashResist
	{
		get{ return 0f; }
        set 
		{ }
	}
	
	public float CrashResist
	{
		get{ return 0f; }
	}
	public float crashResist
	{
		get{ return 0f; }
        set 
		{ }
	}
	
	public float PierceResist 
	{
		get{ return 0f; }
	}
	public float pierceResist 
	{
		get{ return 0f; }
        set 
		{ }
	}

	// For buff
	public void AddBuff(IBuffInfo buff)
	{
	}
	
	/// <summary>
	/// RemoveBuff and the two ratio variants below behave like AddBuff above: they accept a buff
	/// and leave every stat at its constant.
	/// </summary>
	public void RemoveBuff(IBuffInfo buff)
	{
	}
	
	public void AddRatioBuff(IBuffInfo buff)
	{
	}
	
	public void RemoveRatioBuff(IBuffInfo buff)
	{
	}
	
	#endregion
	#region Base
	/// <summary>
	/// These are virtual defaults: 0 for scalars, and the three damage ranges are fresh MinMaxValue
	/// structs whose min and max are both 0.
	/// </summary>
	public virtual float N_HP 				{ get{ return 0; } }
	public virtual float N_Armor 			{ get{ return 0; } }
	public virtual float N_PierceArmor 		{ get{ return 0; } }
	public virtual MinMaxValue N_StandardDamage	{ get{ return new MinMaxValue(); } }
	public virtual MinMaxValue N_CriticalDamage	{ get{ return new MinMaxValue(); } }
	public virtual MinMaxValue N_PierceDamage 	{ get{ return new MinMaxValue(); } }
	public virtual float N_VampiricRatio 	{ get{ return 0; } }
	public virtual float N_BleedRatio 		{ get{ return 0; } }
	public virtual float N_ThornsRatio 		{ get{ return 0; } }
	public virtual float N_BleedTime 		{ get{ return 0; } }
	public virtual float N_SlowTime 		{ get{ return 0; } }
	/// <summary>
	/// PerfectRatio and GoodRatio also stay 0 until a subclass overrides them.
	/// </summary>
	public virtual float PerfectRatio 		{ get{ return 0; } }
	public virtual float GoodRatio 			{ get{ return 0; } }
	#endregion

	#region Getter & Setter
	

	#endregion	

	#region IF Methods

	#endregion
	/// <summary>
	/// INITIALIZE
	/// </summary>
	/// <param name="playerData">Player data.</param>
	public virtual void InitializeAttr(ParamPlayerData playerData)
	{
	}
}
