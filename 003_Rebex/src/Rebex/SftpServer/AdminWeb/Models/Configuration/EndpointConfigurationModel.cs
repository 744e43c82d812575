/*
 * Converts between the server's YAML configuration and an editable model of SSH bindings and IP
 * filter. FromYamlConfig builds the model, and ApplyTo writes both sections back.
 */
using System;
using System.Linq;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    public class EndpointConfigurationModel : BaseConfigurationModel
    {
        public SftpBindingSectionModel[] Bindings { get; set; } = Array.Empty<SftpBindingSectionModel>();
        public IPFilterModel IPFilter { get; set; } = new IPFilterModel();

        public static EndpointConfigurationModel FromYamlConfig(ServerConfigurationYaml yaml)
        {
            ArgumentNullException.ThrowIfNull(yaml);
            
            // A missing SshBindings section falls back to the bindings of a new default runtime
            // configuration, and a missing IPFilter falls back to an empty IPFilterYaml.
            return new EndpointConfigurationModel
            {
                Bindings = yaml.SshBindings == null
                    ? new bovsh.ServerConfiguration { Alp = Config.RuntimeConfig.LockoutConfig.Default }.SftpBindings.Select(SftpBindingSectionModel.FromRuntime).ToArray()
                    : yaml.SshBindings.Select(SftpBindingSectionModel.FromYaml).ToArray(),
                IPFilter = IPFilterModel.FromYaml(yaml.IPFilter ?? new IPFilterYaml())
            };
        }

        /// <summary>
        /// Replaces both sections of the given yaml wholesale and leaves its other settings
        /// unchanged.
        /// </summary>
        public void ApplyTo(ServerConfigurationYaml yaml)
        {
            yaml.SshBindings = Bindings.Select(p => p.ToYaml()).ToArray();
            yaml.IPFilter = IPFilter.ToYaml();
        }
    }
}
