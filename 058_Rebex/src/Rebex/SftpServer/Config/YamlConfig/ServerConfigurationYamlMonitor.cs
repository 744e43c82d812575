using System;
using System.IO;
using System.Reactive.Subjects;
using System.Text;
using System.Threading.Tasks;

namespace Rebex.SftpServer.Config.YamlConfig;

/// <summary>
/// Holds YAML configuration and monitors it for changes on disk.
/// </summary>
/// <example>
/// Use <see cref="LoadAsync"/> to create a new monitor.
/// </example>
public class ServerConfigurationYamlMonitor : IServerConfigurationMonitor, IDisposable, IObservable<ConfigurationStatus>
{
    private readonly string _configLocation;
    private readonly bool _throwOnInvalid;

    private ConfigurationFileWatcher? _watcher; // Keep reference to keep the watcher alive
    private IDisposable?
        _watcherSubscription; // Keep reference to keep an observer of the watcher alive, will be null when initial configuration is invalid

    /// <summary>
    /// Initializes a new monitor using an existing watcher.
    /// </summary>
    /// <param name="configLocation">Path to the watched file.</param>
    /// <param name="watcher">Watcher that provides updated configuration bytes.</param>
    /// <param name="throwOnInvalid">If <see langword="true"/>, throw when the initial configuration is invalid.</param>
    public ServerConfigurationYamlMonitor(string configLocation, ConfigurationFileWatcher watcher, bool throwOnInvalid) : this(configLocation, throwOnInvalid)
    {
        _watcher = watcher ?? throw new ArgumentNullException(nameof(watcher));
        // Subscribing here means every change the watcher reports, including a missing file (null
        // bytes), goes through UpdateConfiguration.
        _watcherSubscription = watcher.Subscribe(UpdateConfiguration);
    }

    /// <summary>
    /// Initializes a new monitor with initial bytes but without a watcher.
    /// </summary>
    /// <param name="configLocation">Path associated with the configuration.</param>
    /// <param name="initialConfigurationBytes">Initial raw YAML configuration bytes.</param>
    /// <param name="throwOnInvalid">If <see langword="true"/>, throw when the initial configuration is invalid.</param>
    public ServerConfigurationYamlMonitor(string configLocation, byte[] initialConfigurationBytes,
        bool throwOnInvalid) : this(configLocation, throwOnInvalid)
    {
        // Runs inside the constructor, so with throwOnInvalid a bad or missing initial
        // configuration makes construction itself throw.
        UpdateConfiguration(initialConfigurationBytes);
    }

    /// <summary>
    /// Loads configuration from a file and optionally enables watching.
    /// </summary>
    /// <param name="configLocation">Path to the configuration file.</param>
    /// <param name="enableWatching">If <see langword="true"/>, create a watcher and monitor the file.</param>
    /// <param name="throwOnInvalid">If <see langword="true"/>, throw when the initial configuration is invalid.</param>
    /// <returns>A new monitor instance containing the loaded configuration.</returns>
    public static async Task<ServerConfigurationYamlMonitor> LoadAsync(string configLocation, bool enableWatching, bool throwOnInvalid)
    {
        // Without watching, the file is read once and the monitor never updates; SaveAsync then
        // throws because there is no watcher.
        return enableWatching
            ? new ServerConfigurationYamlMonitor(configLocation, await ConfigurationFileWatcher.StartAsync(configLocation).ConfigureAwait(false), throwOnInvalid)
            : new ServerConfigurationYamlMonitor(configLocation, await ConfigurationFileWatcher.ReadAsync(configLocation).ConfigureAwait(false), throwOnInvalid);
    }

    private Subject<ConfigurationStatus> _statusSubject = new();

    /// <summary>
    /// Latest status of configuration attempt.
    /// </summary>
    private ConfigurationStatus? _status = null;

    /// <summary>
    /// Latest status of configuration attempt
    /// </summary>
    public ConfigurationStatus? Status
    {
        get => _status;
        private set => _status = value;
    }

    /// <summary>
    /// Private common constructor.
    /// </summary>
    /// <param name="configLocation">Path associated with the configuration.</param>
    /// <param name="throwOnInvalid">If <see langword="true"/>, throw when the initial configuration is invalid.</param>
    private ServerConfigurationYamlMonitor(string configLocation, bool throwOnInvalid)
    {
        _configLocation = configLocation ?? throw new ArgumentNullException(nameof(configLocation));
        _throwOnInvalid = throwOnInvalid;
    }

    /// <summary>
    /// When watching enabled, stops monitoring for changes.
    /// </summary>
    public void Dispose()
    {
        // Disposing the subject first makes any later publish from the watcher hit the disposed
        // check in PublishStatus instead of reaching observers.
        DisposableHelper.DisposeAndClear(ref _statusSubject);
        DisposableHelper.DisposeAndClear(ref _watcherSubscription);
        DisposableHelper.DisposeAndClear(ref _watcher);
    }

    /// <summary>
    /// Treats input as configuration YAML content, optionally validates and returns parsed representation.
    /// </summary>
    /// <param name="configurationContent">YAML configuration content.</param>
    /// <param name="validate">If <see langword="true"/>, validate the configuration and throw on failure.</param>
    /// <returns>The deserialized configuration.</returns>
    public static ServerConfigurationYaml ParseConfiguration(string configurationContent, bool validate = false)
    {
        // return YAML representation
        var returnYaml = YamlSerialization.Instance.Deserialize(configurationContent);

        // optionally validate
        if (validate)
        {
            var validator = new ServerConfigurationYamlValidator();
            ValidationHelper.EnsureValid(validator.Validate(returnYaml), true);
        }

        return returnYaml;
    }

    /// <summary>
    /// Copies the default configuration file over the local configuration file.
    /// </summary>
    /// <param name="noConfirm">If <see langword="true"/>, overwrite destination without prompting.</param>
    /// <returns>Content of the copied configuration, or <see langword="null"/> when the destination already exists and overwriting was not confirmed.</returns>
    /// <exception cref="FileNotFoundException">Thrown when source configuration file does not exist.</exception>
    public async Task<string?> RestoreDefaultConfigurationAsync(bool noConfirm)
    {
        // check if destination exists and user instructed to not ask for confirmation
        if (noConfirm == false && File.Exists(ConfigurationPaths.ConfigurationFile))
        {
            // The destination exists and confirmation was not waived, so nothing is copied and the
            // caller can prompt.
            return null;
        }

        // before overwriting, stop watching for a moment
        var stopWatchingTask = _watcher?.PauseAsync(TimeSpan.FromSeconds(2));

        // overwrite local configuration
        File.Copy(ConfigurationPaths.TemplateConfigurationFile, ConfigurationPaths.ConfigurationFile, noConfirm);

        // Null when there is no watcher, in which case there is nothing to wait for.
        if (stopWatchingTask != null)
        {
            await stopWatchingTask.ConfigureAwait(false);
        }

        // read the configuration
        var configurationYamlContent = await File.ReadAllTextAsync(ConfigurationPaths.TemplateConfigurationFile).ConfigureAwait(false);

        return configurationYamlContent;
    }

    /// <summary>
    /// Serializes a YAML config and writes to watcher file.
    /// </summary>
    /// <param name="configurationYaml">Configuration to write.</param>
    /// <exception cref="InvalidOperationException">Thrown when there is no watcher.</exception>
    public async Task SaveAsync(ServerConfigurationYaml configurationYaml)
    {
        // get YAML config as a YAML text
        var configurationText = YamlSerialization.Instance.Serialize(configurationYaml);
        // convert it to bytes
        var configurationContentBytes = Encoding.UTF8.GetBytes(configurationText);

        // load it to the watcher
        if (this._watcher == null)
        {
            throw new InvalidOperationException("Cannot save configuration without a watcher.");
        }

        // Writing through the watcher rather than directly keeps the write tied to the watched
        // file.
        await ConfigurationFileWatcherExtensions.WriteAsync(this._watcher, configurationContentBytes).ConfigureAwait(false);
    }

    private void UpdateConfiguration(byte[] content)
    {
        // A null byte array stands for a missing file, which is reported as NotFound rather than
        // as a parse error.
        if (content is null)
        {
            HandleMissingConfiguration();
        }
        else
        {
            ApplyConfigurationContent(content);
        }
    }

    private void ApplyConfigurationContent(byte[] content)
    {
        // parse YAML
        ServerConfigurationYaml? newConfigurationYaml = null;
        try
        {
            newConfigurationYaml = DeserializeContent(content);
        }
        catch (Exception e) // can throw YamlDotNet.Core.SyntaxErrorException
        {
            // Parse failures are published but not logged, unlike validation failures below.
            PublishStatus(ConfigurationStatus.ParseError(e));
            if (_throwOnInvalid)
            {
                // Rethrowing only makes sense during construction; later watcher callbacks would
                // propagate the exception into the watcher.
                throw;
            }
            else
            {
                return;
            }
        }

        // validate
        try
        {
            var validator = new ServerConfigurationYamlValidator();
            ValidationHelper.EnsureValid(validator.Validate(newConfigurationYaml), true);

            // translate to internal representation
            var newConfiguration = newConfigurationYaml.ToConfiguration();

            // Valid status is published only after both validation and ToConfiguration succeed, so
            // observers never see a half-translated configuration.
            PublishStatus(ConfigurationStatus.Valid(newConfigurationYaml,
                newConfiguration));
        }
        catch (Exception e)
        {
            ExceptionLogging.LogError(e, "Configuration file {Path:l} is invalid: {Exception:l}", new object[] { _configLocation, e.Message });
            // The parsed YAML is kept in the Invalid status so listeners can see what was read
            // even though it was rejected.
            PublishStatus(ConfigurationStatus.Invalid(newConfigurationYaml, e));
            if (_throwOnInvalid)
            {
                throw;
            }
        }
    }

    private void HandleMissingConfiguration()
    {
        // Status is set and published before the optional throw, so it reflects the missing file
        // even when construction fails.
        PublishStatus(ConfigurationStatus.NotFound); // Explicitly mark content as null content

        if (_throwOnInvalid)
        {
            throw ExceptionLogging.LogError(new FileNotFoundException("Configuration does not exist."),
                "Configuration file {path:l} does not exist. If this is a new installation, use {cmd:l} to create one or copy {from:l} to {to:l}.",
                new object[] { ConfigurationPaths.ConfigurationFile, "dorvifen.exe install", ConfigurationPaths.TemplateConfigurationFile, ConfigurationPaths.ConfigurationFile });
        }
    }

    private static ServerConfigurationYaml DeserializeContent(byte[] content)
    {
        using var memStream = new MemoryStream(content);
        using var textReader = new StreamReader(memStream, Encoding.UTF8);

        return ParseConfiguration(textReader.ReadToEnd());
    }

    private void PublishStatus(ConfigurationStatus e)
    {
        // Status is updated even after disposal, before the disposed check throws.
        Status = e;
        if (_statusSubject == null)
        {
            throw new ObjectDisposedException(null);
        }

        _statusSubject.OnNext(e);
    }

    /// <summary>
    /// Subscribers receive only statuses published after they subscribe; use Status for the current
    /// one. Throws after Dispose because the subject is null.
    /// </summary>
    public IDisposable Subscribe(IObserver<ConfigurationStatus> observer) => _statusSubject.Subscribe(observer);
}
