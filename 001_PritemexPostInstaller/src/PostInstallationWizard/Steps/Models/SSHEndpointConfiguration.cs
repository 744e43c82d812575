/*
 * SSH/SFTP endpoint model that defaults to port 22 on every address listed by
 * NetworkUtil.AvailableIPAddresses.
 */
namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;


public class SSHEndpointConfiguration : EndpointConfigurationBase
{
    public SSHEndpointConfiguration() : base(22, NetworkUtil.AvailableIPAddresses.Select(addr => addr.ToString()).ToArray())
    {
    }
}
