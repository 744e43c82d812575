/*
 * Records how loading the server configuration ended, built only through three factory methods or
 * the shared Missing instance, with every property settable only there. FromLoadException holds
 * just the exception, FromValidationError holds the parsed YAML and its error, and FromConfig
 * holds the YAML and the finished config. GetConfigOrThrow gives callers either the config or an
 * exception that explains why there is none.
 */
using System;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer;

/// <summary>
/// The outcome of loading and validating the server configuration.
/// </summary>
public class GlobalConfigInitResult
{
    private GlobalConfigInitResult() { }

    public static GlobalConfigInitResult FromLoadException(Exception yamlConfigLoadException) => new()
    {
        YamlConfigLoadException = yamlConfigLoadException ?? throw new ArgumentNullException(nameof(yamlConfigLoadException))
    };

    public static GlobalConfigInitResult FromValidationError(ServerConfigurationYaml yaml, Exception yamlValidationError) => new()
    {
        Yaml = yaml ?? throw new ArgumentNullException(nameof(yaml)),
        YamlValidationError = yamlValidationError ?? throw new ArgumentNullException(nameof(yamlValidationError))
    };

    public static GlobalConfigInitResult FromConfig(ServerConfigurationYaml yaml, ServerConfig config) => new()
    {
        Yaml = yaml ?? throw new ArgumentNullException(nameof(yaml)),
        Config = config ?? throw new ArgumentNullException(nameof(config))
    };

    /// <summary>
    /// True for Missing, whose properties are all null; each factory method sets Yaml or the load
    /// exception, so it never yields true.
    /// </summary>
    public bool IsMissing => Yaml == null && YamlConfigLoadException == null;

    public ServerConfigurationYaml? Yaml { get; private set; }

    public Exception? YamlConfigLoadException { get; private set; }

    public Exception? YamlValidationError { get; private set; }

    public ServerConfig? Config { get; private set; }

    public ServerConfig GetConfigOrThrow()
    {
        var config = Config;
        if (config == null)
        {
            // A load exception wins over a validation error. With neither present, a Missing
            // result gets the missing-file message.
            throw YamlConfigLoadException ?? YamlValidationError ?? (IsMissing
                ? new InvalidOperationException("Configuration file is missing.")
                : new InvalidOperationException("This shouldn't happen."));
        }
        return config;
    }

    public static readonly GlobalConfigInitResult Missing = new();
}
