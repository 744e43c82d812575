/*
 * Configuration store contract: the current state, an asynchronous load that can validate and
 * returns a nullable string, and an asynchronous save of a YAML configuration.
 */
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.Core;

public interface IConfigurationStore
{
    ConfigurationState Current { get; }

    Task<string?> LoadAsync(bool validate);

    Task SaveAsync(ServerConfigurationYaml configuration);
}
