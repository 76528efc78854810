/// <summary>
/// The nation flags: sprite names in the order of the account's nation number.
/// </summary>
public partial class UIPageManager_M3
{
	public string[] FlagImgList;
}
