namespace System.Runtime.Versioning;
#nullable disable
/// <summary>
/// Specifies that the method is callable on all listed platforms. Callers do not have to check against unsupported platforms.
/// </summary>
internal class SupportedOSPlatformAttribute : Attribute
{
	/// <summary>
	/// Initializes a new instance of the SupportedOSPlatformAttribute class with specified platform name.
	/// </summary>
	public SupportedOSPlatformAttribute(string platform)
	{
	}
}
