/*
 * Holds the SSH key list for editing and writes it back to the YAML configuration.
 */
using System;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    public class SshKeysModel : BaseConfigurationModel
    {
        public string[] Keys { get; set; } = Array.Empty<string>();

        public void ApplyTo(ServerConfigurationYaml yaml)
        {
            // The array itself is assigned, so the yaml and the model share one instance.
            yaml.Keys = Keys;
        }

        public static SshKeysModel FromYaml(string[] keys)
        {
            return new SshKeysModel { Keys = keys ?? Array.Empty<string>() };
        }
    }
}
