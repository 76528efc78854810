/// <summary>
/// Read-only aggressiveness slider state with its random-control flag and receiver.
/// </summary>
public interface IAggrSliderValue : ISingleValue, IStoreValue {
    float AggressiveRatioBase { get; }
    float SliderValue { get; }
    bool DoRandomControl { get; }
	AggrSliderInputPlayer Receiver { get; }
}
