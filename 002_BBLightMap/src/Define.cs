/// <summary>
/// Build switches. BundleMode true loads models from asset bundles, false from Resources.
/// </summary>
public static class Define
{
    public static bool BundleMode = false;
}
