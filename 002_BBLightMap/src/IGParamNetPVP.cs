/// <summary>
/// A game-parameter marker that adds no members to IGParam.
/// </summary>
public interface IGParamNetPVP : IGParam
{
}
