/*
 * Reads the server configuration text, optionally with defaults, and writes a YAML configuration
 * object.
 */
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor;

public interface IServerConfigStore
{
    ConfigFileInfo Info { get; }
    Task<string> ReadAsync(bool includeDefaults);
    Task WriteAsync(ServerConfigurationYaml config);
}
