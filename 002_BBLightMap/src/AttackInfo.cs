/// <summary>
/// One attack of a character or monster, as the attack tables describe it.
/// </summary>
public class AttackInfo
{
	public AttackType type;
}
