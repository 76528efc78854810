/// <summary>
/// Character, weapon and skin indexes chosen for display.
/// </summary>
public interface IDisplayCharacterValue : ISingleValue, IStoreValue
{
	uint CharIdx { get; }
	uint WeaponIdx { get; }
	uint SkinIdx { get; }
}
