/*
 * Service settings for web administration, with SYSTEM as the default account.
 */
namespace PritemexPostInstaller.PostInstallationWizard.Steps.Models;

public class WAServiceConfiguration : ServiceConfigurationBase
{
    public WAServiceConfiguration() : base("Web Administration", "SYSTEM")
    {
    }
}
