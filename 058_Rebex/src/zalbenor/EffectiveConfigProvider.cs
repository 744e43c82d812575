using System;
using System.Net;

namespace zalbenor;

/// <summary>
/// Holds the result of loading the YAML server configuration in one of four states: load failure
/// (only the exception), validation failure (YAML plus exception), success (YAML plus built
/// config), or missing (nothing set).
/// </summary>
public class EffectiveConfigProvider
{
    #region Properties

    public Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml? Yaml { get; private set; }

    public Exception? YamlLoadException { get; private set; }

    public Exception? YamlValidationException { get; private set; }

    public xnaci? Config { get; private set; }

    /// <summary>
    /// Only the shared Missing instance has both values null, because every factory sets either
    /// Yaml or YamlLoadException.
    /// </summary>
    public bool IsMissing => Yaml == null && YamlLoadException == null;

    #endregion

    private EffectiveConfigProvider()
    {
    }

    public static EffectiveConfigProvider FromLoadError(Exception yamlConfigLoadException)
    {
        return new EffectiveConfigProvider { YamlLoadException = yamlConfigLoadException ?? throw new ArgumentNullException(nameof(yamlConfigLoadException)) };
    }

    public static EffectiveConfigProvider FromValidationError(Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml, Exception yamlValidationError)
    {
        return new EffectiveConfigProvider {
            Yaml = yaml ?? throw new ArgumentNullException(nameof(yaml)),
            YamlValidationException = yamlValidationError ?? throw new ArgumentNullException(nameof(yamlValidationError))
        };
    }

    public static EffectiveConfigProvider FromConfig(Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml, xnaci config)
    {
        return new EffectiveConfigProvider {
            Yaml = yaml ?? throw new ArgumentNullException(nameof(yaml)),
            Config = config ?? throw new ArgumentNullException(nameof(config)),
        };
    }

    /// <summary>
    /// Callers that cannot proceed without configuration use this and let the stored error
    /// propagate.
    /// </summary>
    public xnaci GetConfig()
    {
        // A load error is rethrown before a validation error; the Missing instance ends up with
        // the "Configuration file is missing." exception.
        return Config ?? throw YamlLoadException ?? YamlValidationException ?? (!IsMissing ? new InvalidOperationException("This shouldn't happen.") : new InvalidOperationException("Configuration file is missing."));
    }

    /// <summary>
    /// Reused singleton, so IsMissing, not reference checks, should identify the missing state.
    /// </summary>
    public static readonly EffectiveConfigProvider Missing = new();
}

public static class EffectiveConfigProviderExtensions
{
    /// <summary>
    /// Returns null rather than an empty array when no valid config was built, so callers can tell
    /// the two apart.
    /// </summary>
    public static EndPoint[]? GetHandoverListenAddresses(this EffectiveConfigProvider provider)
    {
        return provider.Config?.fwufm.Select(static x => x.oedgc).ToArray();
    }

    public static EndPoint[]? GetRestoreListenAddresses(this EffectiveConfigProvider provider)
    {
        return provider.Config?.gqiqu.myzqx.Select(static x => x.wmwwa).ToArray();
    }
}
