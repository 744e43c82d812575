/*
 * Reads configuration text asynchronously with optional reload, writes a YAML configuration
 * object, and reports its status.
 */
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer
{
	public interface IServerConfigurationStore
	{
		ConfigurationStatus Status { get; }

		Task<string?> ReadAsync(bool reload);

		Task WriteAsync(ServerConfigurationYaml configuration);
	}
}
