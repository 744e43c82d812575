/*
 * Loads SSH private keys from files or directories into a store, merges shell options, holds
 * server-wide defaults, carries the result of loading a YAML configuration, and validates YAML
 * objects with data annotations. Key loading goes from Load or LoadWithLogger through AddKeys to
 * SshPrivateKeyWithLocation.FromFile. FromFile turns key-loading argument errors into
 * CryptographicException, so the store logs them through its overridable hooks instead of
 * stopping. Within one directory, keys are deduplicated by comparing their public key bytes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.KeyManagement;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Serilog.Events;
using YC = Rebex.SftpServer.Config.YamlConfig;

namespace fgqsh
{
	/// <summary>
	/// Builds the store through LoadWithLogger, so all load messages go to the given logger rather
	/// than the global one.
	/// </summary>
	public class PrivateKeyStoreFactory : xfczr
	{
		public lpkfi Create(Serilog.ILogger logger, params string[] keyPaths)
		{
			return PrivateKeyStore.LoadWithLogger(logger, keyPaths);
		}
	}

	public class PrivateKeyStore : lpkfi
	{
		/// <summary>
		/// Takes the global Serilog logger as it is at construction time; replacing the global
		/// logger later does not affect this store.
		/// </summary>
		public PrivateKeyStore()
			: this(Serilog.Log.Logger)
		{
		}

		private readonly List<SshPrivateKeyWithLocation> _keys = new List<SshPrivateKeyWithLocation>();

		public PrivateKeyStore(Serilog.ILogger logger)
		{
			Logger = logger ?? throw new ArgumentNullException(global::ah.ax(1777));
		}

		public Serilog.ILogger Logger { get; }

		/// <summary>
		/// Returns the backing list itself, so keys added through this collection skip the
		/// duplicate check in AddKeys.
		/// </summary>
		public ICollection<SshPrivateKeyWithLocation> Keys
		{
			get { return _keys; }
		}

		public static PrivateKeyStore Load(params string[] paths)
		{
			return LoadKeys(new PrivateKeyStore(), paths);
		}

		public static PrivateKeyStore LoadWithLogger(Serilog.ILogger logger, params string[] paths)
		{
			return LoadKeys(new PrivateKeyStore(logger), paths);
		}

		/// <summary>
		/// Paths are processed in order, so when a directory holds two copies of a key, the first
		/// file loaded is the one kept.
		/// </summary>
		private static PrivateKeyStore LoadKeys(PrivateKeyStore target, string[] paths)
		{
			foreach (string path in paths)
			{
				target.AddKeys(path);
			}

			return target;
		}

		/// <summary>
		/// A path that is neither an existing directory nor an existing file is ignored without any
		/// log entry.
		/// </summary>
		public void AddKeys(string path)
		{
			if (Directory.Exists(path))
			{
				// Only files directly inside the directory are read; subdirectories are not
				// scanned.
				string[] fileNames = Directory.GetFiles(path);

				if (fileNames.Length == 0)
				{
					NoKeysFound(path);
				}

				// process files in a directory
				foreach (string fileName in fileNames)
				{
					// Directory entries are loaded as non-explicit, so a file that is not a
					// readable key only produces a warning.
					SshPrivateKeyWithLocation key = LoadKey(fileName, false);
					if (key == null)
					{
						continue;
					}

					// Duplicate detection compares public key bytes, so the same key stored in two
					// files is kept only once.
					SshPrivateKeyWithLocation existingKey = FindKey(key);
					if (existingKey != null)
					{
						DuplicateStandby(key, existingKey);
						continue;
					}

					_keys.Add(key);
					LoadedKey(key);
				}
			}
			else if (File.Exists(path))
			{
				// process a single file
				SshPrivateKeyWithLocation key = LoadKey(path, true);
				if (key == null)
					return;
				// An explicitly named file is added without the FindKey check, so it can duplicate
				// a key already in the store.
				_keys.Add(key);
				LoadedKey(key);
			}
		}

		private SshPrivateKeyWithLocation LoadKey(string fileName, bool isExplicit)
		{
			// Only cryptographic and access-denied failures are turned into a null result; any
			// other exception, such as an I/O error, propagates to the caller.
			try
			{
				return SshPrivateKeyWithLocation.FromFile(fileName);
			}
			catch (CryptographicException ex)
			{
				KeyLoadFailed(fileName, ex, isExplicit);
				return null;
			}
			catch (UnauthorizedAccessException ex)
			{
				Logger.Error(global::ah.ax(8164), ex.Message);
				return null;
			}
		}

		private SshPrivateKeyWithLocation FindKey(SshPrivateKeyWithLocation key)
		{
			// A linear scan over the loaded keys, comparing their public key bytes element by
			// element.
			return _keys.FirstOrDefault(i => i.PublicKey.SequenceEqual(key.PublicKey));
		}

		protected virtual void DuplicateStandby(SshPrivateKeyWithLocation dupKey, SshPrivateKeyWithLocation orgKey)
		{
			// The log message differs depending on whether both copies came from the same location
			// or from two different ones.
			if (dupKey.Location == orgKey.Location)
				Logger.Warning(global::ah.ax(8801), dupKey, dupKey.Location);
			else
				Logger.Warning(global::ah.ax(8659), dupKey, dupKey.Location, orgKey.Location);
		}

		protected virtual void LoadedKey(SshPrivateKeyWithLocation key)
		{
			Logger.Debug(global::ah.ax(8538), key, key.Location);
		}

		protected virtual void NoKeysFound(string path)
		{
			Logger.Error(global::ah.ax(8562), path);
		}

		/// <summary>
		/// A file named explicitly by the caller is logged at Error level; a file found by scanning
		/// a directory is logged at Warning level.
		/// </summary>
		protected virtual void KeyLoadFailed(string fileName, Exception ex, bool isExplicit)
		{
			string message = global::ah.ax(8327);

			if (isExplicit)
			{
				Logger.Error(message, fileName, ex.Message);
			}
			else
			{
				Logger.Warning(message, fileName, ex.Message);
			}
		}
	}

	public class ShellOptions
	{
		public bool Enabled { get; set; }
		public ShellType? Shell { get; set; }
		public string Executable { get; set; }
		public string Arguments { get; set; }

		/// <summary>
		/// Each value from this instance wins unless it is null; for example, Shell null with
		/// fallback Shell set takes the fallback. Enabled is not copied, so the result's Enabled is
		/// false.
		/// </summary>
		public ShellOptions MergeWith(ShellOptions fallback)
		{
			var result = new ShellOptions();
			result.Shell = this.Shell ?? fallback.Shell;
			result.Executable = this.Executable ?? fallback.Executable;
			result.Arguments = this.Arguments ?? fallback.Arguments;

			return result;
		}
	}

	public static class Defaults
	{
		public const LogEventLevel DetailedLogLevel = LogEventLevel.Debug;
		public const LogEventLevel DefaultLogLevel = LogEventLevel.Warning;
		public const LogEventLevel InformationLogLevel = LogEventLevel.Information;

		public const string PasswordHashAlgorithmMessage = "Password hash algorithm must be SHA256, SHA384 or SHA512";
		public const HashingAlgorithmId DefaultPasswordHashAlgorithm = HashingAlgorithmId.SHA512;
		/// <summary>
		/// Accepts 1 to 128 characters, each a letter, digit, underscore, at sign, hyphen or
		/// period.
		/// </summary>
		public const string UserNamePattern = @"^[a-zA-Z0-9_\@\-\.]{1,128}$";

		public const int MinPasswordLength = 8;
		public const int MaxPasswordLength = 256;
		public const int PasswordSaltLength = 20;

		public const PasswordAuthMode DefaultPasswordAuthMode = PasswordAuthMode.WindowsNetwork;

		/// <summary>
		/// 1073741824 is 1024³ bytes and 16777216 is 16 × 1024² bytes.
		/// </summary>
		public const long LogFileSizeLimit = 1073741824; //1GB
		public const long ConfigFileSizeLimit = 16777216; //16MB

		public const ShellType DefaultShellType = ShellType.None;
		public const bool ShellEnabledByDefault = false;
		public const bool ProxyProtocolByDefault = false;

		public static readonly string DefaultShellPath = Path.Combine(Environment.SystemDirectory, global::ah.ax(8418));

		public static readonly IPAddress AnyIPv4 = IPAddress.Any;
		public static readonly IPAddress AnyIPv6 = IPAddress.IPv6Any;
		public static readonly IPAddress[] DefaultListenAddresses = new[] { AnyIPv4, AnyIPv6 };
		public static readonly string[] DefaultAddressNames = { global::ah.ax(8397) };

		public static readonly int? DefaultMaxConnections = null;

		/// <summary>
		/// Static initializers run in textual order, so this field depends on
		/// DefaultListenAddresses being declared above it; it creates one endpoint on DefaultPort
		/// for each address.
		/// </summary>
		public static readonly iwqhy[] DefaultListeningEndPoints = gpvwu.znlqr<IPAddress, iwqhy>(DefaultListenAddresses, address => new iwqhy(new IPEndPoint(address, DefaultPort), true, true));

		public static readonly string[] DefaultHostKeyLocations;
		public static readonly string[] DefaultHostKeyFallbackLocations;
		public static readonly string[] DefaultConfigLocations;
		public static readonly string[] DefaultConfigFallbackLocations;

		/// <summary>
		/// Runs after the field initializers above; all four location arrays get the same single
		/// entry.
		/// </summary>
		static Defaults()
		{
			DefaultHostKeyLocations = new[]
			{
				global::ah.ax(8443)
			};

			DefaultHostKeyFallbackLocations = new[]
			{
				global::ah.ax(8443)
			};

			DefaultConfigLocations = new[]
			{
				global::ah.ax(8443)
			};

			DefaultConfigFallbackLocations = new[]
			{
				global::ah.ax(8443)
			};
		}

		public const bool SftpEnabledByDefault = true;
		public const bool ScpEnabledByDefault = true;
		public const bool TunnelingEnabledByDefault = false;

		public const string SoftwareVersionPattern = @"^[\w\.]*$";
		/// <summary>
		/// RegexOptions.ECMAScript limits classes such as \w to ASCII letters, digits and
		/// underscore.
		/// </summary>
		public static readonly Regex SoftwareVersionRegex = new Regex(global::ah.ax(8436),
			RegexOptions.Compiled | RegexOptions.ECMAScript);
		public const string SoftwareVersionMessage = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

		/// <summary>
		/// Only the three SHA-2 variants are accepted; the default, SHA512, passes this check.
		/// </summary>
		public static bool IsSupportedPasswordHashAlgorithm(HashingAlgorithmId hashingAlgId)
		{
			return hashingAlgId == HashingAlgorithmId.SHA256 || hashingAlgId == HashingAlgorithmId.SHA384 ||
				   hashingAlgId == HashingAlgorithmId.SHA512;
		}

		public const int MaxBannerLength = 240;

		public static readonly TimeSpan LogRetention = TimeSpan.FromDays(1);
		public static readonly TimeSpan SessionLogRetention = TimeSpan.FromDays(1);

		public static readonly TimeSpan KeepAliveInterval = TimeSpan.FromSeconds(30);
		public static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(300);

		public const bool AllowPasswordAuthByDefault = true;
		public const int DefaultPort = 22;
		public const int DefaultAdminPort = 8880;
		public static readonly IPEndPoint DefaultEndPoint = new IPEndPoint(IPAddress.Any, DefaultPort);

		public static readonly TimeSpan LockoutDuration = TimeSpan.FromMinutes(15);
		public static readonly TimeSpan LockoutWindow = TimeSpan.FromMinutes(15);

		public static readonly int? DefaultMaxConnectionsPerAddress = 10;

		public static readonly string DefaultConfigPath = rxwyl.azqfc;
	}

	/// <summary>
	/// Has four states: Empty, a load error, a parsed config with a validation error, or a valid
	/// config with its dynamic config. The private constructor means the static members are the
	/// only way to create one.
	/// </summary>
	public class ConfigLoadResult
	{
		public static readonly ConfigLoadResult Empty = new ConfigLoadResult();

		private ConfigLoadResult()
		{
		}

		public static ConfigLoadResult FromError(Exception exception)
		{
			return new ConfigLoadResult { LoadError = exception ?? throw new ArgumentNullException(global::ah.ax(8218)) };
		}

		public static ConfigLoadResult FromInvalidConfig(YC.ServerConfigurationYaml config, Exception exception)
		{
			return new ConfigLoadResult
			{
				Config = config ?? throw new ArgumentNullException(global::ah.ax(8194)),
				ValidationError = exception ?? throw new ArgumentNullException(global::ah.ax(8197))
			};
		}

		public static ConfigLoadResult FromConfig(YC.ServerConfigurationYaml config, lxcfb dynConfig)
		{
			return new ConfigLoadResult
			{
				Config = config ?? throw new ArgumentNullException(global::ah.ax(8194)),
				DynamicConfig = dynConfig ?? throw new ArgumentNullException(global::ah.ax(522))
			};
		}

		/// <summary>
		/// A result holding an invalid config is not empty, because Config is set.
		/// </summary>
		public bool IsEmpty => Config == null && LoadError == null;

		public YC.ServerConfigurationYaml Config { get; private set; }
		public Exception LoadError { get; private set; }
		public Exception ValidationError { get; private set; }
		public lxcfb DynamicConfig { get; private set; }

		public lxcfb GetDynamicConfig()
		{
			// Gives back the dynamic config, or throws the stored exception, preferring LoadError
			// over ValidationError. Throwing a stored exception again resets its stack trace.
			return DynamicConfig ?? throw (LoadError ?? ValidationError ?? (IsEmpty ? new InvalidOperationException(global::ah.ax(8274)) : new InvalidOperationException(global::ah.ax(8233))));
		}
	}

	/// <summary>
	/// Wraps another node deserializer and validates every object it produces against its
	/// data-annotation attributes.
	/// </summary>
	public class ValidatingNodeDeserializer : YamlDotNet.Serialization.INodeDeserializer
	{
		private readonly YamlDotNet.Serialization.INodeDeserializer _nodeDeserializer;

		public ValidatingNodeDeserializer(YamlDotNet.Serialization.INodeDeserializer nodeDeserializer)
		{
			_nodeDeserializer = nodeDeserializer;
		}

		public bool Deserialize(YamlDotNet.Core.IParser reader, System.Type expectedType, System.Func<YamlDotNet.Core.IParser, System.Type, object> nestedObjectDeserializer, out object value)
		{
			// Validation runs only when the inner deserializer handled the node.
			// Validator.ValidateObject checks all properties and throws ValidationException on the
			// first failure, which stops deserialization.
			if (_nodeDeserializer.Deserialize(reader, expectedType, nestedObjectDeserializer, out value))
			{
				ValidationContext validationContext = new ValidationContext(value, serviceProvider: null, items: null);
				Validator.ValidateObject(value, validationContext, true);
				return true;
			}
			return false;
		}
	}
}

namespace Rebex.SftpServer.KeyManagement
{
	public class SshPrivateKeyWithLocation
	{
		public SshPrivateKeyWithLocation()
		{
		}

		public SshPrivateKeyWithLocation(fgqsh.xhpul key, string location, byte[] publicKey = null)
		{
			Key = key;
			Location = location;
			PublicKey = publicKey;
		}

		public fgqsh.xhpul Key { get; set; }
		public string Location { get; set; }
		public byte[] PublicKey { get; set; }

		/// <summary>
		/// Location keeps the file name exactly as given.
		/// </summary>
		public static SshPrivateKeyWithLocation FromFile(string fileName)
		{
			fgqsh.xhpul rebexKey = LoadPrivateKey(fileName);
			return new SshPrivateKeyWithLocation
			{
				Key = rebexKey,
				Location = fileName,
				PublicKey = ((fgqsh.jjcmg)rebexKey).cvsup()
			};
		}

		private static fgqsh.xhpul LoadPrivateKey(string filename)
		{
			try
			{
				return new fgqsh.xhpul(filename, (string)null);
			}
			catch (ArgumentNullException ex)
			{
				if (ex.ParamName?.ToLowerInvariant() == "password")
					throw new CryptographicException("Private key is password protected.", ex);

				throw new CryptographicException("Unable to load private key.", ex);
			}
		}

		public override string ToString()
		{
			// When Key is null, the default object text is returned instead.
			return Key is null ? base.ToString() : fgqsh.ftvhc.rxfae(Key, true);
		}
	}
}
