/*
 * Supplies fixed version details for the Telnet component, marked as a trial package.
 */
namespace Rebex.Internal;
using Rebex.Terminal;
using Rebex;

#nullable disable
internal static class TelnetVersion
{
  public static VersionInfo GetVersionInfo() => new VersionInfo(ProductId.Telnet, "Telnet", 9147, "7.0.9147", ".NET Core 3.1", PackageType.Trial);
}
