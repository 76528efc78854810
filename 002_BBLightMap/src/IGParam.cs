/// <summary>
/// Marks the game parameters: components that carry what one scene hands to the next.
/// </summary>
public interface IGParam
{
}
