/*
 * Declares a store that exposes the current configuration and can reset it or save a YAML server
 * configuration, both asynchronously.
 */
namespace mhtpo {
    public interface IConfigurationStore {
        yyshm Configuration { get; }
        System.Threading.Tasks.Task Reset(bool overwrite);
        System.Threading.Tasks.Task Save(Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml value);
    }
}
