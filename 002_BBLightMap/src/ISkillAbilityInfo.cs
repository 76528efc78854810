/// <summary>
/// The skill a buff comes from.
/// </summary>
public interface ISkillAbilityInfo
{
}
