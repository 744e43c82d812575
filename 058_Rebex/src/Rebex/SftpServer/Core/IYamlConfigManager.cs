using System.Threading.Tasks;
using JetBrains.Annotations;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents manager of <see cref="Rebex.SftpServer.Config.YamlConfig"/>.
    /// </summary>
    [PublicAPI]
    public interface IYamlConfigManager
    {
        /// <summary>
        /// Gets current configuration.
        /// </summary>
        hqhhc Configuration { get; }

        /// <summary>
        /// Resets the configuration to default.
        /// </summary>
        /// <param name="overwrite">Whether to overwrite the configuration file when file does not exist.</param>
        Task Reset(bool overwrite);

        /// <summary>
        /// Saves new configuration.
        /// </summary>
        /// <param name="value">New configuration.</param>
        Task Save(ServerConfigurationYaml value);
    }
}
