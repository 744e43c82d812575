/*
 * Exposes vhhck settings, an async menu that yields a string, and applying a YAML server
 * configuration.
 */
using System.Threading.Tasks;

namespace przdo;

public interface IProgram {
    vhhck Settings { get; }

    Task<string> ShowMenuAsync(bool finalMenu);

    Task ApplyConfigurationAsync(Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml configYamlModel);
}
