/// <summary>A character's rage, 0 to 1; HasUltimate is -1 when it has no ultimate to switch to.</summary>
public class AttackRageValue : ASingleValue, IRageValue
{
	public float CurrRatio_;
	public float CurrRatio { get { return CurrRatio_; } }
	public int HasUltimate_;
	public int HasUltimate { get { return HasUltimate_; } }
}
