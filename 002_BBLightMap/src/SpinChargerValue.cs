/// <summary>A spin charge: whether it is charging, the angle charged, and whether it reached max.</summary>
public class SpinChargerValue : ASingleValue, ISpinChargerValue
{
	public bool IsCharging_;
	public bool IsCharging { get { return IsCharging_; } }
	public float AngleCharged_;
	public float AngleCharged { get { return AngleCharged_; } }
	public bool IsMaxCharged_;
	public bool IsMaxCharged { get { return IsMaxCharged_; } }
}
