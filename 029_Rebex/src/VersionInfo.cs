/// <summary>
/// Defines the product and version information.
/// </summary>
internal static class VersionInfo
{
	/// <summary>
	/// The product's platform
	/// </summary>
	public const Rebex.HK Platform = Rebex.HK.WinFx;

	/// <summary>
	/// The product's major name
	/// </summary>
	public const string Product = "Rebex.Networking";

	/// <summary>
	/// The product's build (revision) number
	/// </summary>
	public const int Build = 6250;

	/// <summary>
	/// The product's state (alpha, beta, RC, etc.) and state's build number.
	/// Like "(Beta Build 6765)"
	/// </summary>
	public const string BuildState = "(Beta Build 6250)";

	/// <summary>
	/// .NET Framework version required by the product.
	/// </summary>
	public const string NetFxVersion = ".NET 4.0-4.6";
}
