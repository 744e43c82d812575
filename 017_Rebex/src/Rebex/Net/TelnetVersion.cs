namespace Rebex.Net
{/// <summary>
/// Provides version information of the component.
/// </summary>
internal static class TelnetVersion
{/// <summary>
/// Gets the version information.
/// </summary>
public static VersionInfo GetVersionInfo()
{return new VersionInfo(
BuildConstant.Telnet,
"Telnet",
8755,
"7.0.8755",
".NET Standard 2.1",
VersionProductType.Component);}

}}
