/// <summary>
/// The player's battle data handed to the attributes on set-up.
/// </summary>
public class ParamPlayerData
{
}
