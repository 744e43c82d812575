/// <summary>
/// Holds compile-time constants: the target OS value, product name, build number, build description
/// and supported framework text.
/// </summary>
static class Consts
{
    public const Rebex.OS Os = Rebex.OS.Net40;
    public const string ProductName = "Rebex.Smtp";
    public const int ProductVersion = 6264;
	public const string ProductVersionDescription = "(Hotfix Build 6264)";
	public const string SupportedFramework = ".NET 4.0-4.6";
}
