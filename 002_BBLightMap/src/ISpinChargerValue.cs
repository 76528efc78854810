/// <summary>
/// Read-only spin charge state; SpinChargerValue backs each getter with a public underscore field.
/// </summary>
public interface ISpinChargerValue : ISingleValue, IStoreValue
{
    bool IsCharging { get; }
    float AngleCharged { get; }
    bool IsMaxCharged { get; }
}
