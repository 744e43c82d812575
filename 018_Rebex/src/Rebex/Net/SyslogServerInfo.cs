/*
 * Builds the application description for this syslog library from the library identifier and fixed
 * name, version and platform values. Each call returns a new instance.
 */
using Rebex.Tracing;
using SyslogApplicationInfo = przdo.yanmq;
using SyslogProductIdentifier = przdo.uotis;
using ProductDistribution = przdo.gmpnf;

namespace Rebex.Net;

internal static class SyslogServerInfo
{
    /// <summary>
    /// Returns application info of this product.
    /// </summary>
    public static SyslogApplicationInfo Create()
    {
        return new SyslogApplicationInfo(
            (SyslogProductIdentifier)LibraryId.Syslog,
            "Syslog",
            9820,
            "8.0.9820",
            ".NET 7",
            ProductDistribution.zgztt);
    }
}
