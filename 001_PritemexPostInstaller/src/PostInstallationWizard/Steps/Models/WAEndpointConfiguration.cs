/*
 * Web administration endpoint model that defaults to port 8880 on NetworkUtil.AvailableHosts.
 */
namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;


public class WAEndpointConfiguration : EndpointConfigurationBase
{
    public WAEndpointConfiguration() : base(8880, NetworkUtil.AvailableHosts)
    {
    }

    /// <summary>
    /// Always points at localhost, whatever addresses are chosen.
    /// </summary>
    public string WebAdminUrl => $"http://localhost:{Port}/";
}
