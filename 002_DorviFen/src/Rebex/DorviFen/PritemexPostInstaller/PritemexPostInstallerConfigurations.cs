/*
 * Supplies fixed defaults for post-install setup: two service configurations that both use the
 * SYSTEM account and differ only in display name, and an SSH endpoint on port 22.
 */
using DorviFen.Internal;
using System.Net;

namespace Rebex.DorviFen.PritemexPostInstaller;

public class ServiceConfiguration : ServiceConfigurationBase
{
    public ServiceConfiguration()
        : base(
            serviceFriendlyName: "SSH/SFTP server",
            serviceAccountUserName: "SYSTEM")
    {
    }
}

public class WAServiceConfiguration : ServiceConfigurationBase
{
    public WAServiceConfiguration()
        : base(
            serviceFriendlyName: "Web Administration",
            serviceAccountUserName: "SYSTEM")
    {
    }
}

public class SSHEndpointConfiguration : EndpointConfigurationBase
{
    public SSHEndpointConfiguration()
        : base(
            portNumber: 22,
            ipAddresses: CollectionHelper.ConvertAll<IPAddress, string>(NetworkInfo.LocalIPAddresses, p => p.ToString()))
    {
    }

}
