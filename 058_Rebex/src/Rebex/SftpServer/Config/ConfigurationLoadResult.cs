/*
 * Holds the outcome of loading the configuration, which is one of four cases: a load failure (only
 * LoadException set), a validation failure (Yaml plus ValidationException), a success (Yaml plus
 * Config) or the shared Missing instance with nothing set. The constructor and setters are
 * private, so instances come only from the three factories, which reject null arguments, or from
 * Missing. GetConfigOrThrow turns these cases into either the configuration or a single exception.
 */
using System;
using Rebex.SftpServer.Config.YamlConfig;
using bovsh;

namespace Rebex.SftpServer.Config;

/// <summary>
/// Outcome of loading and validating the YAML configuration.
/// </summary>
public class ConfigurationLoadResult
{
    /// <summary>
    /// An instance built here with no properties set is what IsMissing reports as true.
    /// </summary>
    private ConfigurationLoadResult()
    {
    }

    public static ConfigurationLoadResult FromLoadException(Exception yamlConfigLoadException)
        => new ConfigurationLoadResult
        {
            LoadException = yamlConfigLoadException ?? throw new ArgumentNullException(nameof(yamlConfigLoadException))
        };

    public static ConfigurationLoadResult FromValidationError(ServerConfigurationYaml yaml, Exception yamlValidationError)
        => new ConfigurationLoadResult
        {
            Yaml = yaml ?? throw new ArgumentNullException(nameof(yaml)),
            ValidationException = yamlValidationError ?? throw new ArgumentNullException(nameof(yamlValidationError))
        };

    public static ConfigurationLoadResult FromConfig(ServerConfigurationYaml yaml, ServerConfiguration config)
        => new ConfigurationLoadResult
        {
            Yaml = yaml ?? throw new ArgumentNullException(nameof(yaml)),
            Config = config ?? throw new ArgumentNullException(nameof(config))
        };

    /// <summary>
    /// True when no configuration file was loaded.
    /// </summary>
    public bool IsMissing => Yaml == null && LoadException == null;

    public ServerConfigurationYaml? Yaml { get; private set; }

    public Exception? LoadException { get; private set; }

    public Exception? ValidationException { get; private set; }

    public ServerConfiguration? Config { get; private set; }

    /// <summary>
    /// Returns the loaded configuration or throws the error that prevented loading it.
    /// </summary>
    public ServerConfiguration GetConfigOrThrow()
    {
        ServerConfiguration? config = Config;
        if (config == null)
        {
            // LoadException takes priority over ValidationException. Through the factories, at
            // most one of them is set when Config is null.
            throw LoadException
                ?? ValidationException
                ?? (IsMissing
                    ? new InvalidOperationException("Configuration file is missing.")
                    : new InvalidOperationException("This shouldn't happen."));
        }
        return config;
    }

    /// <summary>
    /// Shared instance with every property null. IsMissing is true for it, and GetConfigOrThrow
    /// throws "Configuration file is missing."
    /// </summary>
    public static readonly ConfigurationLoadResult Missing = new ConfigurationLoadResult();
}
