/*
 * Loads the server's YAML configuration from bytes, either once or each time a file watcher
 * delivers contents. Each load becomes a ServerConfigurationChange, which is stored in
 * CurrentConfiguration and pushed to subscribers. Null bytes are published as Missing. Other bytes
 * are first parsed without validation, then validated and converted in a separate step. Because of
 * this split, a parse failure yields Invalid without a configuration, while a validation failure
 * keeps the parsed one. With throwOnFileLoadFailure set, every failure is rethrown after it is
 * published. Saving and creating the default file are possible only through the watcher or the
 * file system.
 */
using System;
using System.IO;
using System.Reactive.Subjects;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Provides the server configuration loaded from a YAML configuration file and notifies observers about its changes.
    /// </summary>
    /// <remarks>When created with a file watcher, this class observes the YAML configuration file for updates and exposes
    /// the current server configuration. If the configuration file is missing or cannot be read, a corresponding change
    /// is published instead. Implements IDisposable to ensure proper cleanup of file watchers and resources.</remarks>
    public class SftpServerHost : IConfigurationHost, IObservable<ServerConfigurationChange>, IDisposable
    {
        private readonly string configFilePath;
        private readonly bool throwOnFileLoadFailure;
        private FauxFileWatcher watcher;
        private IDisposable subscription;
        private Subject<ServerConfigurationChange> subject = new Subject<ServerConfigurationChange>();

        public SftpServerHost(string configFilePath, FauxFileWatcher watcher, bool throwOnFileLoadFailure) : this(configFilePath, throwOnFileLoadFailure)
        {
            this.watcher = watcher ?? throw new ArgumentNullException(nameof(watcher));
            // Every contents notification from the watcher runs OnFileContents, so with
            // throwOnFileLoadFailure set, load failures are thrown from inside the watcher's
            // notification.
            this.subscription = watcher.Subscribe(OnFileContents);
        }

        public SftpServerHost(string configFilePath, byte[] configFileContentsBytes, bool throwOnFileLoadFailure) : this(configFilePath, throwOnFileLoadFailure)
        {
            // The one-shot path applies the contents inside the constructor, so with
            // throwOnFileLoadFailure set, bad or null bytes make construction itself throw.
            this.OnFileContents(configFileContentsBytes);
        }

        private SftpServerHost(string configFilePath, bool throwOnFileLoadFailure)
        {
            // configFilePath is used only in the log message for invalid content. Messages about a
            // missing file and the file operations use the Paths values instead.
            this.configFilePath = configFilePath ?? throw new ArgumentNullException(nameof(configFilePath));
            this.throwOnFileLoadFailure = throwOnFileLoadFailure;
        }

        public static async Task<SftpServerHost> Create(string configFilePath, bool watchForChanges, bool throwOnFileLoadFailure)
        {
            if (watchForChanges)
            {
                var watcher = await FauxFileWatcher.Create(configFilePath, CancellationToken.None).ConfigureAwait(false);
                return new SftpServerHost(configFilePath, watcher, throwOnFileLoadFailure);
            }

            // A null result here goes through the same missing-file handling as a null
            // notification from the watcher.
            byte[] fileContents = await FauxFileWatcher.GetFile(configFilePath, CancellationToken.None).ConfigureAwait(false);
            return new SftpServerHost(configFilePath, fileContents, throwOnFileLoadFailure);
        }

        /// <summary>
        /// Holds the last change passed to OnNext. It is assigned before the disposal check, so it
        /// is updated even when publishing then fails.
        /// </summary>
        public ServerConfigurationChange CurrentConfiguration { get; private set; }

        public void Dispose()
        {
            DisposableHelper.DisposeAndClear(ref this.subject);
            DisposableHelper.DisposeAndClear(ref this.subscription);
            DisposableHelper.DisposeAndClear(ref this.watcher);
        }

        public static ServerConfigurationYaml ParseConfiguration(string yamlContents, bool validate = false)
        {
            // The internal load passes false here and validates afterwards, so that a validation
            // failure can still report the parsed configuration.
            return YamlHelper.Deserialize<ServerConfigurationYaml>(yamlContents, validate ? new ServerYamlValidator() : null, "configuration");
        }

        /// <summary>
        /// Copies the default configuration to the configuration file and returns its contents.
        /// </summary>
        /// <returns>The default configuration, or null when the configuration file already exists and overwriting was not requested.</returns>
        public async Task<string> CreateDefaultConfigurationFile(bool overwrite)
        {
            if (!overwrite && File.Exists(Paths.YamlConfigPath))
            {
                return null;
            }

            // The wait starts before the copy, so the watcher's notification for the copy cannot
            // slip past unobserved. The wait is bounded by two seconds, and it is skipped entirely
            // when the host has no watcher.
            Task notification = this.watcher?.WaitForNotification(TimeSpan.FromSeconds(2));
            File.Copy(Paths.DefaultYamlConfigPath, Paths.YamlConfigPath, overwrite);
            if (notification != null)
            {
                await notification.ConfigureAwait(false);
            }

            // The returned text is read from the default file, not from the copied target.
            return await File.ReadAllTextAsync(Paths.DefaultYamlConfigPath).ConfigureAwait(false);
        }

        /// <summary>
        /// Writes the configuration to the watched configuration file.
        /// </summary>
        /// <exception cref="InvalidOperationException">in case the configuration file is not watched</exception>
        public async Task SaveConfiguration(ServerConfigurationYaml configuration)
        {
            string data = YamlHelper.Serialize(configuration);
            byte[] dataBytes = Encoding.UTF8.GetBytes(data);
            if (this.watcher == null)
            {
                throw new InvalidOperationException("The configuration file is not watched, configuration cannot be saved.");
            }

            // The bytes are written through the watcher rather than straight to disk, which is why
            // an unwatched host cannot save.
            await FileWatcherExtensions.WriteAsync(this.watcher, dataBytes, CancellationToken.None).ConfigureAwait(false);
        }

        private void OnFileContents(byte[] dataBytes)
        {
            // Null bytes mean there is no configuration file.
            if (dataBytes == null)
            {
                HandleMissingFile();
                return;
            }

            ApplyConfigurationContent(dataBytes);
        }

        private void ApplyConfigurationContent(byte[] dataBytes)
        {
            ServerConfigurationYaml cfg;
            try
            {
                cfg = GetFromStreamExtension(dataBytes);
            }
            catch (Exception ex)
            {
                // A parse failure is published without a configuration, and unlike a validation
                // failure it is not logged here.
                OnNext(ServerConfigurationChange.Invalid(ex));
                if (this.throwOnFileLoadFailure)
                {
                    throw;
                }

                return;
            }

            try
            {
                var validator = new ServerYamlValidator();
                // Validation and ToConfiguration share one catch, so a failure in either one
                // publishes Invalid with the parsed cfg.
                ValidationResultExtensions.AssertValidationSucceeded(validator.Validate(cfg), true);
                var serverConfig = cfg.ToConfiguration();

                OnNext(ServerConfigurationChange.NewConfiguration(cfg, serverConfig));
            }
            catch (Exception ex)
            {
                ExceptionLog.Error(ex, "Invalid configuration file {FilePath}: {Message}", new object[] { this.configFilePath, ex.Message });

                OnNext(ServerConfigurationChange.Invalid(cfg, ex));
                if (this.throwOnFileLoadFailure)
                {
                    throw;
                }
            }
        }

        private void HandleMissingFile()
        {
            OnNext(ServerConfigurationChange.Missing);
            if (this.throwOnFileLoadFailure)
            {
                // The change is published before this throw, so subscribers learn of the missing
                // file even when construction or notification then fails.
                throw ExceptionLog.Error(
                    new FileNotFoundException("Configuration file not found."),
                    "Configuration file {FilePath} not found, {State}. Copy {DefaultFilePath} to {TargetFilePath} to start with the default configuration.",
                    new object[] { Paths.YamlConfigPath, "server is not configured", Paths.DefaultYamlConfigPath, Paths.YamlConfigPath });
            }
        }

        private static ServerConfigurationYaml GetFromStreamExtension(byte[] dataBytes)
        {
            using var ms = new MemoryStream(dataBytes);
            // Along with the UTF-8 decoding, StreamReader by default detects and drops a byte
            // order mark, so a BOM at the start of the file does not reach the YAML parser.
            using var reader = new StreamReader(ms, Encoding.UTF8);

            return ParseConfiguration(reader.ReadToEnd(), false);
        }

        private void OnNext(ServerConfigurationChange value)
        {
            this.CurrentConfiguration = value;

            // subject is tested for null here because it is used after the host has been disposed.
            if (this.subject == null)
            {
                throw new ObjectDisposedException(null);
            }

            this.subject.OnNext(value);
        }

        /// <summary>
        /// The Subject does not replay past values, so new subscribers see only later changes and
        /// must read CurrentConfiguration for the current state.
        /// </summary>
        public IDisposable Subscribe(IObserver<ServerConfigurationChange> observer) => this.subject.Subscribe(observer);
    }
}
