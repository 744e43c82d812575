/*
 * Service settings for the SSH/SFTP server, with SYSTEM as the default account.
 */
namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;


public class ServiceConfiguration : ServiceConfigurationBase
{
    public ServiceConfiguration() : base("SSH/SFTP server", "SYSTEM")
    {
    }
}
