/*
 * Exposes the current server configuration, saves a new value given in its YAML model, and resets
 * the stored configuration under an overwrite flag.
 */
using System.Threading.Tasks;
using Rebex.SftpServer.Config.YamlConfig;
using bovsh;

namespace Rebex.SftpServer
{
    public interface IConfigurationStore
    {
        ServerConfiguration Configuration { get; }

        Task Reset(bool overwrite);

        Task Save(ServerConfigurationYaml value);
    }
}
