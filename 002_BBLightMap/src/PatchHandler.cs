/// <summary>
/// Where downloaded table patches are kept.
/// </summary>
public static class PatchHandler
{
	// Folder of the downloaded csv files, ending with a slash so a folder name can follow.
	public static string DataPath = "Patch/";
}
