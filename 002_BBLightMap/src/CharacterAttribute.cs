using UnityEngine;

/// <summary>
/// A character's attribute data as its prefab holds it: the timing gauge's perfect and good window
/// ratios, the armour and the damage ranges the damage roll reads. A range is held as "min/max" (or
/// "min~max") text and read with MinMaxValue.Set, as MinMaxValue's own fields are not serialized.
/// </summary>
public class CharacterAttribute : AAttributeData
{
	[SerializeField]private float _perfectRatio;
	[SerializeField]private float _goodRatio;
	[SerializeField]private float _armor;
	[SerializeField]private float _pierceArmor;
	[SerializeField]private string _standardDamage;
	[SerializeField]private string _criticalDamage;
	[SerializeField]private string _pierceDamage;

	public override float PerfectRatio 		{ get{ return _perfectRatio; } }
	public override float GoodRatio 		{ get{ return _goodRatio; } }
	public override float N_Armor 			{ get{ return _armor; } }
	public override float N_PierceArmor 	{ get{ return _pierceArmor; } }
	public override MinMaxValue N_StandardDamage	{ get{ var v = new MinMaxValue(); v.Set(_standardDamage); return v; } }
	public override MinMaxValue N_CriticalDamage	{ get{ var v = new MinMaxValue(); v.Set(_criticalDamage); return v; } }
	public override MinMaxValue N_PierceDamage 	{ get{ var v = new MinMaxValue(); v.Set(_pierceDamage); return v; } }
}
