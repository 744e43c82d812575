/*
 * Reads content, creating it on request, saves from an optional server configuration, and exposes
 * a temporary file.
 */
using System.Threading.Tasks;

namespace Rebex.SftpServer.Cli;

public interface IManFileProvider
{
	Task<string> GetContent(bool createIfMissing);

	Task Save(Config.YamlConfig.ServerConfigurationYaml? conf);

	TmpFile TmpManFile { get; }
}
