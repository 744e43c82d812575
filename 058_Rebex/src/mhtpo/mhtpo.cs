/*
 * Provides the SFTP server's key loading and YAML configuration handling, plus helpers and
 * defaults. Native failure results become exceptions through extension methods. SshKeyListProvider
 * scans files or directories for SSH private keys and skips duplicates by public key, reporting
 * each outcome through overridable hooks. YamlConfigurationManager registers two callbacks with a
 * ConfigFileLoader. Each file state is deserialized, validated with FluentValidation and converted
 * to a ServerConfiguration, and the outcome is stored as an immutable ConfigurationState that
 * keeps the load error, the validation error or the valid result along with the file's version. A
 * YAML converter reads and writes IP address ranges as plain scalars.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using FluentValidation;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.KeyManagement;
using Rebex.SftpServer.Properties;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.Util.Serialization;
using Serilog;
using Serilog.Events;
using YamlDotNet.Core;
using YamlDotNet.Core.Events;
using NetTools;


namespace mhtpo
{
    public static class Win32ErrorExtensions
    {
        /// <summary>
        /// Any nonzero value counts as failure and becomes the matching exception. The unchecked
        /// cast to int turns high-bit values such as 0x80070005 into the negative HRESULTs that
        /// Marshal.GetExceptionForHR expects.
        /// </summary>
        public static void ThrowIfFailed(this uint hr)
        {
            if (hr != 0u)
                throw Marshal.GetExceptionForHR((int)hr);
        }

        /// <summary>
        /// Checks only the result's HResult, through the uint overload.
        /// </summary>
        public static void ThrowIfFailed(this NativeMethods.CallResult result) => result.HResult.ThrowIfFailed();

        /// <summary>
        /// A better way to throw a Win32 error
        /// </summary>
        public static void ThrowIfFalse(this bool flag)
        {
            // A parameterless Win32Exception takes the last Win32 error code, so call this right
            // after the failing API, before any other call can overwrite that code.
            if (!flag)
                throw new Win32Exception();
        }
    }
    /// <summary>
    /// Keys accumulate in one list in the order their paths are added. The protected virtual On*
    /// hooks decide how each load, duplicate or failure is reported.
    /// </summary>
    public class SshKeyListProvider : ISshKeyListProvider
    {
        /// <summary>
        /// Starts as the global Serilog logger and can be replaced later through Logger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ILogger _logger = Serilog.Log.Logger;

        private readonly List<SshPrivateKeyWithLocation> _keys = new List<SshPrivateKeyWithLocation>();

        /// <summary>
        /// Each path goes through AddPath in argument order, so for keys with equal public keys the
        /// one from the earlier path is kept.
        /// </summary>
        public SshKeyListProvider(params string[] paths)
        {
            foreach (var path in paths)
            {
                AddPath(path);
            }
        }

        /// <summary>
        /// The chained constructor loads every path before Logger is assigned, so messages logged
        /// during construction go to the global Serilog logger and not to the one passed in.
        /// </summary>
        public SshKeyListProvider(ILogger logger, params string[] paths)
            : this(paths)
        {
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// The logger object that is used for all logging operations
        /// </summary>
        public ILogger Logger
        {
            get => _logger;
            set => _logger = value;
        }

        /// <summary>
        /// Exposes the live list: keys added through it skip the duplicate check in AddPath.
        /// </summary>
        public ICollection<SshPrivateKeyWithLocation> KeyList => _keys;

        /// <summary>
        /// Adds one or more key to this collection.<br />
        /// Any path can be a file or a directory. For a directory all keys in it are loaded.
        /// </summary>
        public void AddPath(string path)
        {
            // A path that is neither a directory nor a file is ignored and nothing is logged.
            if (Directory.Exists(path))
            {
                // Only the top level is read, with no recursion. The error hook fires only when
                // the directory holds no files at all; if every file fails to parse, only per-file
                // warnings are logged.
                var files = Directory.GetFiles(path);
                if (files.Length == 0)
                {
                    LoadErrorNoValidKeysInDirectory(path);
                    return;
                }

                foreach (var file in files)
                {
                    // Passing false makes a parse failure a warning, so one bad file doesn't stop
                    // the scan of the others.
                    var key = LoadKeyFromFile(file, false);

                    if (key == null)
                        continue;

                    // The key loaded first wins; a later key with the same public key is reported
                    // and dropped.
                    var potentialDuplicate = FindDuplicate(key);

                    if (potentialDuplicate != null)
                    {
                        OnPathScanKeyDuplicate(key, potentialDuplicate);
                    }
                    else
                    {
                        KeyList.Add(key);
                        OnPathScanKeyLoaded(key);
                    }
                }
            }
            else if (File.Exists(path))
            {
                // Passing true logs a parse failure as an error. This branch does no duplicate
                // check, so naming the same key file twice adds it twice.
                var key = LoadKeyFromFile(path, true);

                if (key == null)
                    return;

                KeyList.Add(key);
                OnPathScanKeyLoaded(key);
            }
        }

        private SshPrivateKeyWithLocation? LoadKeyFromFile(string path, bool processExpections)
        {
            try
            {
                // Only CryptographicException is caught and turned into null; any other exception
                // type from FromFile propagates out of AddPath and the constructors.
                return SshPrivateKeyWithLocation.FromFile(path);
            }
            catch (CryptographicException ex)
            {
                OnKeyLoadError(path, ex, processExpections);
                return null;
            }
        }

        private SshPrivateKeyWithLocation? FindDuplicate(SshPrivateKeyWithLocation key)
        {
            // Linear scan comparing public keys element by element, so loading a directory of n
            // keys costs O(n²) comparisons.
            return KeyList.FirstOrDefault(x => x.PublicKey.SequenceEqual(key.PublicKey));
        }

        protected virtual void OnPathScanKeyDuplicate(SshPrivateKeyWithLocation key, SshPrivateKeyWithLocation duplicate)
        {
            // Both branches skip the key. Comparing Location only chooses which warning text
            // explains the skip.
            if (key.Location == duplicate.Location)
            {
                Logger.Warning(
                    "Potentially duplicate key '{Key}, bits={Bits}' skipped because the same one is already loaded from the same path '{Path}'",
                    key, key.Location);
            }
            else
            {
                Logger.Warning(
                    "Potentially duplicate key '{Key}, bits={Bits}' skipped because the same one is already loaded from a different location '{Path}'.",
                    key, key.Location);
            }
        }

        protected virtual void OnPathScanKeyLoaded(SshPrivateKeyWithLocation key)
        {
            Logger.Debug("Success. Key '{Key}, bits={Bits}' loaded from path '{Path}'", key, key.Location);
        }

        protected virtual void LoadErrorNoValidKeysInDirectory(string path)
        {
            Logger.Error("There are no valid SSH private key files in directory '{Path}'", path);
        }

        /// <summary>
        /// processException is true for a path given directly and false for a file found while
        /// scanning a directory, so it picks Error or Warning level.
        /// </summary>
        protected virtual void OnKeyLoadError(string path, Exception exception, bool processException)
        {
            var message = "Key '{Path}' is not a valid SSH private key: {ParseError}";

            if (processException)
            {
                Logger.Error(message, path, exception.Message);
            }
            else
            {
                Logger.Warning(message, path, exception.Message);
            }
        }
    }

    public class SshKeyListProviderFactory : ISshKeyListProviderFactory
    {
        public ISshKeyListProvider Create(ILogger logger, params string[] keyPaths)
        {
            return new SshKeyListProvider(logger, keyPaths);
        }
    }
    public static class IpRateLogEventExtensions
    {
        /// <summary>
        /// Casts to the concrete IpRateLogEvent, so any other IIpRateLogEvent implementation throws
        /// InvalidCastException. The address, connection count and interval fill the resource
        /// format string in that order.
        /// </summary>
        public static string ToLogMessage(this IIpRateLogEvent log) =>
            String.Format(Strings.IpRateLogEvent_Message_Format, ((IpRateLogEvent)log).IPAddress, ((IpRateLogEvent)log).ConnectionCount, ((IpRateLogEvent)log).InterconnectionSeconds);
    }

    public class UserDefaults
    {
        private bool _needsPasswordSalt;
        private ShellType? _defaultShellType;
        private string? _userPrincipalName;
        private string? _shellCommand;

        public bool NeedsPasswordSalt
        {
            get => _needsPasswordSalt;
            set => _needsPasswordSalt = value;
        }

        public ShellType? DefaultShellType
        {
            get => _defaultShellType;
            set => _defaultShellType = value;
        }

        public string? UserPrincipalName
        {
            get => _userPrincipalName;
            set => _userPrincipalName = value;
        }

        public string? ShellCommand
        {
            get => _shellCommand;
            set => _shellCommand = value;
        }

        /// <summary>
        /// Each nullable property keeps this instance's value when it is non-null and otherwise
        /// takes the fallback's. For example, ShellCommand null here and "cmd" in the fallback
        /// gives "cmd". NeedsPasswordSalt is not copied and stays false in the result.
        /// </summary>
        public UserDefaults WithFallback(UserDefaults defaultFlagPopulator)
        {
            var @override = new UserDefaults()
            {
                DefaultShellType = DefaultShellType ?? defaultFlagPopulator.DefaultShellType,
                UserPrincipalName = UserPrincipalName ?? defaultFlagPopulator.UserPrincipalName,
                ShellCommand = ShellCommand ?? defaultFlagPopulator.ShellCommand
            };

            return @override;
        }
    }

    public static class ServerDefaults
    {
        public const bool NeedsPasswordSalt = false;

        public const string PasswordHashAlgorthm_Throw_Format = "Password hash algorithm must be SHA256, SHA384 or SHA512";

        public const HashingAlgorithmId PasswordHashAlgorthm = HashingAlgorithmId.SHA512;

        public const int SaltLength = 8;

        public const int PepperMinLength = 256;

        public const int PasswordAutoGenerateLength = 20;

        public const bool AutoCreateHomeDir = true;

        /// <summary>
        /// Allows 1 to 128 letters, digits, underscores, at signs, hyphens or dots.
        /// "svc_backup@host" matches; "a b" fails on the space, and an empty name fails the length
        /// rule.
        /// </summary>
        public const string? AllowedUsername_Regex = "^[a-zA-Z0-9_\\@\\-\\.]{1,128}$";

        public const LogEventLevel RuntimeLogPrecedence = LogEventLevel.Warning;

        public const LogEventLevel DlpLogPrecedence = LogEventLevel.Information;

        public const bool UseWorkerThread = false;

        public const int DefaultSftpPort = 22;

        public static readonly IPAddress LocalSftpEndpointIp = IPAddress.Any;

        public const bool DefaultFsRights = true;

        public const bool StrictFsRights = true;

        public const bool DontEverUseWriteCache = false;

        public static readonly int? KeyedListWriteLockInt_Maximum = null;

        public static readonly TcpListenerConfig SftpServerTcpListenerConfig = new TcpListenerConfig(new IPEndPoint(LocalSftpEndpointIp, DefaultSftpPort), true, true);

        public static readonly string?[] AllKnownSftpStreams = {null};

        public static readonly string?[]? SftpStreamsExcludedFromSupport = new string?[]
        {
            null
        };

        public static readonly string?[] DefaultSftpStreamSupport = new string?[]
        {
            null
        };

        public static readonly string?[] DefaultScpStreamSupport = new string?[]
        {
            null
        };

        public const string SoftwareVersion_Regex = "^[\\w\\.]*$";

        /// <summary>
        /// The ECMAScript option limits \w to ASCII letters, digits and underscore, which matches
        /// the message in SoftwareVersion_Throw_Format. Because of the *, an empty string also
        /// matches.
        /// </summary>
        public static readonly Regex RegexSoftwareVersion = new Regex(@"^[\w\.]*$", RegexOptions.Compiled | RegexOptions.ECMAScript);

        public const string SoftwareVersion_Throw_Format = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

        public const int MaxSoftwareVersionLength = 240;

        public static readonly TimeSpan MinimumExchangeTime = TimeSpan.FromDays(1);

        public static readonly TimeSpan MaximumExchangeTime = TimeSpan.FromDays(1);

        public static readonly TimeSpan TarpitTickInterval = TimeSpan.FromSeconds(30);

        public static readonly TimeSpan TarpitCheckInterval = TimeSpan.FromMinutes(5);

        /// <summary>
        /// 1024 × 1024 × 1024 = 1,073,741,824 bytes.
        /// </summary>
        public const long PerTransferRequestBufferSizeLimitInBytes = 1024L*1024*1024; // 1 GB

        /// <summary>
        /// 16 × 1024 × 1024 = 16,777,216 bytes.
        /// </summary>
        public const long PhysicalIoBufferSizeInBytes = 16777216; // 16MB

        public static readonly IPEndPoint PublicNetworkSftpEndpointIpAndPort = new IPEndPoint(IPAddress.Any, DefaultSftpPort);

        public static readonly TimeSpan RecentFailureCounterWindow_Default = TimeSpan.FromMinutes(15);

        public static readonly TimeSpan KeyedListWriteLockTimeSpan_Maximum = TimeSpan.FromMinutes(15);

        public static readonly int? NetworkManagerIpInterlogCaptureTopNThreshold = 10;

        public const PasswordAuthMode DefaultPasswordAuthMode = PasswordAuthMode.WindowsNetwork;

        public const LogEventLevel DebugLogPrecedence = LogEventLevel.Debug;

        public const ShellType DefaultShellType = ShellType.None;

        public static readonly string SystemDirectoryFile = Path.Combine(Environment.SystemDirectory, "");

        public static readonly string SoftwareVersion = Extras.ProductVersion;

        /// <summary>
        /// This is a range check on the enum's underlying values, so the result depends on the
        /// declaration order of HashingAlgorithmId. Every member that sits between SHA256 and
        /// SHA512, inclusive, is accepted.
        /// </summary>
        public static bool IsSupportedPasswordHashAlgorithm(HashingAlgorithmId algorithm) =>
            algorithm >= HashingAlgorithmId.SHA256 && algorithm <= HashingAlgorithmId.SHA512;
    }

    /// <summary>
    /// Represents the server running configuration.
    /// </summary>
    public class ConfigurationState
    {
        /// <summary>
        /// Values are set only through the private setters inside the static factories, so a record
        /// never changes after it is created. Each factory fills one combination: the load error
        /// alone, the state with a validation error, or the state with a configuration.
        /// </summary>
        private int _version;
        private ServerConfigurationYaml _state;
        private Exception? _loadError;
        private Exception? _validationError;
        private ServerConfiguration _configuration;

        /// <summary>
        /// The private constructor makes the factories and Empty the only ways to build an
        /// instance.
        /// </summary>
        private ConfigurationState()
        {
        }

        /// <summary>
        /// Create a new load error capture record.
        /// </summary>
        public static ConfigurationState FromLoadError(int version, Exception loadError) =>
        new ConfigurationState()
        {
            Version = version,
            LoadError = loadError ?? throw new ArgumentNullException(nameof(loadError))
        };

        /// <summary>
        /// Create a new validation error capture record.
        /// </summary>
        public static ConfigurationState FromValidationError(int version, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml state, Exception validationError)
        {
            return new ConfigurationState()
            {
                Version = version,
                State = state ?? throw new ArgumentNullException(nameof(state)),
                ValidationError = validationError ?? throw new ArgumentNullException(nameof(validationError))
            };
        }

        /// <summary>
        /// Create a new valid configuration record.
        /// </summary>
        public static ConfigurationState FromConfiguration(int version, Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml state,
        ServerConfiguration configuration) =>
    new ConfigurationState()
        {
            Version = version
            , State = state ?? throw new ArgumentNullException(nameof(state)),
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration))
        };

        /// <summary>
        /// True when neither a state nor a load error was captured.
        /// </summary>
        public bool IsEmpty { get => State is null && LoadError is null; }

        public int Version
        {
            get => _version;
            private set => _version = value;
        }

        public ServerConfigurationYaml? State
        {
            get => _state;
            private set => _state = value;
        }

        /// <summary>
        /// The IO/Deserializer errors captured upon loading the configuration file.
        /// </summary>
        public Exception? LoadError
        {
            get => _loadError;
            private set => _loadError = value;
        }

        /// <summary>
        /// The validation error captured for a loaded state.
        /// </summary>
        public Exception? ValidationError
        {
            get => _validationError;
            private set => _validationError = value;
        }

        /// <summary>
        /// Once there are no errors, this property contains a valid immutable configuration object.
        /// </summary>
        public ServerConfiguration? Configuration
        {
            get => _configuration;
            private set => _configuration = value;
        }

        /// <summary>
        /// Convenience accesor for when the developer is sure a valid configuration exists,
        /// or they want to rethrow.
        /// </summary>
        public ServerConfiguration GetConfigurationOrThrow()
        {
            // The property pattern matches any non-null Configuration.
            if (Configuration is { } configuration)
                return configuration;

            // LoadError takes precedence, then ValidationError. The InvalidOperationException
            // covers records holding neither, with its text chosen by IsEmpty. Throwing the stored
            // exception object again replaces its stack trace with this call site.
            throw LoadError
                ?? ValidationError
                ?? new InvalidOperationException(!IsEmpty
                    ? $"The configuration may be present but I have no proper reason. Contact developers."
                    : $"I don't know why but configuration must've been success or error. Both are a null though. Contact developers.");
        }

        /// <summary>
        /// Version 0 with every member null, so IsEmpty is true. ResetConfiguration shares this
        /// single instance.
        /// </summary>
        public static readonly ConfigurationState Empty = new ConfigurationState();
    }

    /// <summary>
    /// A decorator: it runs the wrapped node deserializer and then checks the resulting object
    /// against its DataAnnotations attributes.
    /// </summary>
    public class ValidatingNodeDeserializer : YamlDotNet.Serialization.INodeDeserializer
    {
        private readonly YamlDotNet.Serialization.INodeDeserializer _nodeDeserializer;

        public ValidatingNodeDeserializer(YamlDotNet.Serialization.INodeDeserializer nodeDeserializer)
        {
            _nodeDeserializer = nodeDeserializer;
        }

        public bool Deserialize(IParser reader, Type expectedType,
            Func<IParser, Type, object?> nestedObjectDeserializer, out object? value)
        {
            // Validation runs only when the inner deserializer has handled the node. The final
            // argument, true, checks every property attribute and not just Required. A failure
            // throws ValidationException, which aborts the whole deserialization.
            if (_nodeDeserializer.Deserialize(reader, expectedType, nestedObjectDeserializer, out value))
            {
                var context = new System.ComponentModel.DataAnnotations.ValidationContext(value);
                System.ComponentModel.DataAnnotations.Validator.ValidateObject(value, context, true);
                return true;
            }

            return false;
        }
    }
    public class YamlConfigurationManager : IConfigurationManager, IDisposable
    {
        /// <summary>
        /// Dispose sets this to null, so Save and Reset must not be called after disposal.
        /// </summary>
        private ConfigFileLoader? _loader;
        private readonly bool _ensureExistsAndValid;
        private readonly string _configLocation;

        /// <summary>
        /// Holds the latest ConfigurationState and is replaced whole on each update. It stays null
        /// until one of the loader callbacks has run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ConfigurationState _configuration;

        public YamlConfigurationManager(string configLocation, bool watchForChanges, bool ensureExistsAndValid)
        {
            _configLocation = configLocation;
            _ensureExistsAndValid = ensureExistsAndValid;

            // ProcessState handles each loaded file state and ResetConfiguration handles the reset
            // case. Both can throw when ensureExistsAndValid is set, and the exception then
            // surfaces wherever the loader invokes them.
            _loader = new ConfigFileLoader(configLocation, watchForChanges, true,
                ProcessState, ResetConfiguration);
        }

        private void ProcessState(ConfigFileState currentState)
        {
            Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml state;
            ServerConfiguration configuration;

            try
            {
                // Stage one: any exception here, including YAML syntax errors and DataAnnotations
                // failures, is recorded as a load error.
                state = Deserialize(currentState.Data);
            }
            catch (Exception ex)
            {
                // The failure is stored before any rethrow, so Configuration reports it even when
                // the exception propagates.
                UpdateConfigurationState(ConfigurationState.FromLoadError(currentState.Version, ex));

                if (_ensureExistsAndValid)
                {
                    // A bare throw keeps the original stack trace.
                    throw;
                }

                return;
            }

            try
            {
                // Stage two checks the deserialized object against the FluentValidation rules,
                // using a new validator for each state.
                var validator = new ServerConfigurationYamlValidator();
                validator.ValidateAndThrow(state);
            }
            catch (Exception ex)
            {
                // Logged at Fatal whether or not the exception is rethrown afterwards.
                LogHelper.Fatal(ex,
                    "The new configuration {ConfigLocation} has passed source validation, but does not conform to the configuration definition schema: {Message}",
                    new object[] { _configLocation, ex.Message });

                UpdateConfigurationState(ConfigurationState.FromValidationError(currentState.Version, state, ex));

                if (_ensureExistsAndValid)
                {
                    throw;
                }

                return;
            }

            // Reached only after both stages succeed. ToConfiguration sits outside both try
            // blocks, so an exception from it propagates and leaves the previous Configuration in
            // place.
            configuration = state.ToConfiguration();
            UpdateConfigurationState(ConfigurationState.FromConfiguration(currentState.Version, state, configuration));
        }

        private void ResetConfiguration()
        {
            // The empty state is published before the possible throw, so readers see IsEmpty as
            // true even when startup fails.
            var config = ConfigurationState.Empty;
            UpdateConfigurationState(config);

            if (!_ensureExistsAndValid)
                return;

            // LogHelper.Fatal logs the message and returns the exception, which is then thrown.
            throw LogHelper.Fatal(new FileNotFoundException("The configuration file could not be loaded"), "The configuration file {AbsolutePath} does not exist. Please create a file called {FileName} and edit it to configure the server. You can use {SampleName} as a template.", new object[] { Extras.ConfigFullFilePath, Extras.ConfigFileName, Extras.SampleConfigFullFilePath, Extras.ConfigFullFilePath });
        }

        private void UpdateConfigurationState(ConfigurationState state)
        {
            Configuration = state;
        }

        public ConfigurationState Configuration
        {
            get => _configuration;
            private set => _configuration = value;
        }

        /// <summary>
        /// Writes a given configuration object to the configuration file.
        /// </summary>
        public async Task Save(Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml value)
        {
            // The configuration is serialized to UTF-8 bytes and handed to the loader, which
            // writes them to the file.
            var yaml = YamlSerialization.Serialize(value);
            var data = Encoding.UTF8.GetBytes(yaml);
            await _loader.WriteDataAsync(data).ConfigureAwait(false);
        }

        public Task Reset(bool overwrite)
        {
            // The sample file is copied when the caller forces it or when no configuration file
            // exists yet.
            if (overwrite || !File.Exists(Extras.ConfigFullFilePath))
            {
                // Waiting starts before the copy so that the state change the copy causes cannot
                // be missed. The wait is limited to two seconds.
                var nextState = _loader.WaitForNextStateAsync(TimeSpan.FromSeconds(2));
                File.Copy(Extras.SampleConfigFullFilePath, Extras.ConfigFullFilePath, overwrite);
                return nextState;
            }

            // An existing file is kept when overwrite is false, and nothing is awaited.
            return Task.CompletedTask;
        }

        private static Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml Deserialize(byte[] configStream)
        {
            // The bytes are decoded as UTF-8; by default StreamReader also honours a byte order
            // mark. Validation is passed as false because ProcessState runs the validator itself
            // as a separate stage.
            using var memoryStream = new MemoryStream(configStream);
            using var streamReader = new StreamReader(memoryStream, Encoding.UTF8);
            return Deserialize(streamReader.ReadToEnd(), false);
        }

        public static Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml Deserialize(string yaml, bool validation = false)
        {
            // A validator is passed only when validation is true; otherwise null is passed and no
            // FluentValidation check runs here.
            return YamlSerialization.Deserialize<ServerConfigurationYaml>(yaml, () => new ServerConfigurationNodeOverride(), validation ? new ServerConfigurationYamlValidator() : null, "configuration");
        }

        /// <summary>
        /// The null check plus the reset make repeated Dispose calls harmless.
        /// </summary>
        public void Dispose()
        {
            _loader?.Dispose();
            _loader = null;
        }
    }

    public class IPAddressRangeYamlConverter : YamlDotNet.Serialization.IYamlTypeConverter
    {
        public bool Accepts(Type type)
        {
            // Accepts IPAddressRange and any type assignable to it.
            return typeof(NetTools.IPAddressRange).GetTypeInfo().IsAssignableFrom(type);
        }

        public object ReadYaml(IParser parser, Type type)
        {
            // Consume throws if the next event is not a scalar, and Parse throws on text that is
            // not a valid range, so a malformed entry fails the whole load.
            var scalar = parser.Consume<Scalar>();
            return NetTools.IPAddressRange.Parse(scalar.Value);
        }

        public void WriteYaml(IEmitter emitter, object value, Type type)
        {
            var range = (IPAddressRange)value;
            // The range is written as a single scalar from ToString. A value only round-trips if
            // IPAddressRange.Parse in ReadYaml accepts that text.
            var str = range.ToString();
            emitter.Emit(new Scalar(str));
        }
    }
}
