/// <summary>
/// The hit's multipliers at the time of the attack: coef for the combo step, chargedCoef for the
/// charge (1 to 3), pierce_coef for the pierce part.
/// </summary>
public struct DamageCalcInfo
{
	public float coef;
	public float chargedCoef;
	public float pierce_coef;
}
