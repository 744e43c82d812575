namespace oqizh;

/// <summary>
/// Wraps the actual component version and creates an instance of the VersionInformation class.
/// </summary>
internal static class ComponentVersion
{
	/// <summary>
	/// Gets the version information.
	/// </summary>
	public static pyupa GetVersionInfo()
	{
		// The numeric build value and the version string must stay in step, since both describe
		// one release.
		return new pyupa((nivij)8192, "Telnet", 9083, "7.0.9083", ".NET 8.0", (kjila)1);
	}
}
