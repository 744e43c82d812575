/*
 * Holds the configuration support types for an SFTP server. ValueWithOptions parses and formats a
 * value followed by named options, and can expand environment variables in it. ServerDefaults
 * holds the built-in limits, ports, addresses and timeouts. ConfigurationLoadResult records how a
 * load ended: a load error, a validation error, or settings together with the parsed YAML.
 * ValidatingNodeDeserializer wraps a YamlDotNet node deserializer so that every object it builds
 * is checked against its DataAnnotations attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using Serilog.Events;
using YamlDotNet.Core;
using YamlDotNet.Serialization;

namespace przdo
{
	/// <summary>
	/// A main value plus options with case-insensitive keys. Because of that comparer, two option
	/// keys that differ only in letter case make Add throw ArgumentException.
	/// </summary>
	public class ValueWithOptions : Dictionary<string, string>
	{
		const string EmptyKey = "";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly string value;

		public ValueWithOptions(string value, IEnumerable<KeyValuePair<string, string>> options)
		: base(StringComparer.OrdinalIgnoreCase)
		{
			this.value = value ?? throw new ArgumentNullException(af.av(11148));
			foreach ((string optionKey, string optionValue) in options)
			{
				string key = optionKey;
				string text = optionValue;
				// An empty option key is rejected, so the empty key can never appear in the
				// dictionary.
				if (key == EmptyKey)
				{
					throw new ArgumentException(af.av(1061), af.av(1030));
				}
				Add(key, text);
			}
		}

		public static bool TryParse(string text, [NotNullWhen(true)] out ValueWithOptions? result)
		{
			// Fails when the parse call returns false, or when the first part has a non-empty
			// xicwo. The first part's nxxzi becomes Value and every later part becomes an option.
			// A later part with an empty xicwo, or a repeated key, makes the constructor throw
			// rather than return false.
			if (!xftql.cgfhy(text, out ygyla parts, true, false))
			{
				result = null;
				return false;
			}
			if (parts.Count == 0 || parts[0].xicwo != string.Empty)
			{
				result = null;
				return false;
			}
			result = new ValueWithOptions(parts[0].nxxzi, from part in parts.Skip(1) select new KeyValuePair<string, string>(part.xicwo, part.nxxzi));
			return true;
		}

		public string Value
		{
			get
			{
				return value;
			}
		}

		/// <summary>
		/// Keys are written as they are and only values go through Quote. With no options, only the
		/// possibly quoted value is returned. Otherwise the value is followed by a separator and
		/// then the options, joined by ';'.
		/// </summary>
		public override string ToString()
		{
			if (Count == 0)
			{
				return Quote(Value);
			}
			string options = string.Join(';', from option in this select option.Key + af.av(1038) + Quote(option.Value));
			return Quote(Value) + af.av(1035) + options;
		}

		/// <summary>
		/// A value that starts with a certain prefix (any letter case) is returned untouched.
		/// Otherwise %NAME% references to defined environment variables are replaced (undefined
		/// ones stay as written), and the result then passes through bbxgh.ztuoq.
		/// </summary>
		public static string ExpandVariables(string value)
		{
			if (value.StartsWith(af.av(3013), StringComparison.OrdinalIgnoreCase))
			{
				return value;
			}
			value = Environment.ExpandEnvironmentVariables(value);
			return bbxgh.ztuoq(value);
		}

		/// <summary>
		/// Builds a new instance with every option copied, expands Value, and expands only the
		/// listed keys that are present. Keys are matched without regard to case, and absent keys
		/// are skipped. The original instance is not changed.
		/// </summary>
		public ValueWithOptions WithExpandedVariables(params string[] keys)
		{
			ValueWithOptions result = new ValueWithOptions(ExpandVariables(Value), this);
			string[] keyList = keys;
			for (int index = 0; index < keyList.Length; index++)
			{
				string text = keyList[index];
				if (result.ContainsKey(text))
				{
					result[text] = ExpandVariables(result[text]);
				}
			}
			return result;
		}

		/// <summary>
		/// Text without a double quote or semicolon is returned unchanged, so "abc" stays abc. Text
		/// such as "a;b" gets a wrapper added at both ends, and its inner text passes through two
		/// replacements first.
		/// </summary>
		internal static string Quote(string value)
		{
			if (!value.Contains('"') && !value.Contains(';'))
			{
				return value;
			}
			return af.av(15446) + value.Replace(af.av(5948), af.av(5950)).Replace(af.av(15446), af.av(5945)) + af.av(15446);
		}
	}

	/// <summary>
	/// Keeps items in insertion order and rejects any item whose ikrgo equals (==) that of one
	/// already held. The check is a linear scan.
	/// </summary>
	public class UniqueItemCollection
	{
		readonly List<ppnnr> items = new List<ppnnr>();

		public IReadOnlyList<ppnnr> Items
		{
			get
			{
				// AsReadOnly returns a wrapper over the live list, so items added later show
				// through it.
				return items.AsReadOnly();
			}
		}

		public bool TryAdd(ppnnr item, [NotNullWhen(false)] out string? error)
		{
			ArgumentNullException.ThrowIfNull(item, af.av(13814));
			if (items.Any((ppnnr existing) => existing.ikrgo == item.ikrgo))
			{
				error = af.av(1520);
				return false;
			}
			items.Add(item);
			error = null;
			return true;
		}
	}

	public static class ServerDefaults
	{
		public const bool DefaultOptionDisabledA = false;

		public const string PasswordHashAlgorithmError = "Password hash algorithm must be SHA256, SHA384 or SHA512";

		public const HashingAlgorithmId DefaultPasswordHashAlgorithm = HashingAlgorithmId.SHA512;

		public const int MinimumLength = 8;

		public const int MaximumLength = 256;

		public const int DefaultCount = 20;

		public const bool DefaultOptionEnabledA = true;

		/// <summary>
		/// Allows 1 to 128 characters from ASCII letters, digits, underscore, @, hyphen and period.
		/// </summary>
		public const string UserNamePattern = "^[a-zA-Z0-9_\\@\\-\\.]{1,128}$";

		public const LogEventLevel DefaultWarningLogLevel = LogEventLevel.Warning;

		public const LogEventLevel DefaultInformationLogLevel = LogEventLevel.Information;

		public const bool DefaultOptionDisabledB = false;

		public const int DefaultSftpPort = 22;

		public const int DefaultAdminPort = 8880;

		public static readonly IPAddress[] DefaultIPv4Addresses = new global::System.Net.IPAddress[1] { global::System.Net.IPAddress.Any };

		public static readonly IPAddress[] DefaultAdminAddresses = new global::System.Net.IPAddress[1] { global::System.Net.IPAddress.Any };

		public static readonly IPAddress[] DefaultListenAddresses = new global::System.Net.IPAddress[2]
		{
			global::System.Net.IPAddress.Any,
			global::System.Net.IPAddress.IPv6Any
		};

		public static readonly string[] DefaultNames = new string[1] { af.av(1476) };

		public const bool DefaultOptionDisabledC = false;

		public const bool DefaultOptionEnabledB = true;

		public const bool DefaultOptionEnabledC = true;

		public const bool DefaultOptionDisabledD = false;

		public const bool DefaultOptionDisabledE = false;

		public static readonly int? DefaultOptionalLimit = null;

		public const PasswordAuthMode DefaultPasswordAuthMode = PasswordAuthMode.WindowsNetwork;

		public const LogEventLevel DefaultDebugLogLevel = LogEventLevel.Debug;

		public const ShellType DefaultShellType = ShellType.None;

		/// <summary>
		/// Static readonly fields initialize in textual order. This line reads
		/// DefaultListenAddresses and DefaultSftpPort, so DefaultListenAddresses must stay above it
		/// or it would be null here. The lambda builds a ptmie endpoint from an address and port
		/// 22.
		/// </summary>
		public static readonly ptmie[] DefaultListeners = upncf.ohioc(DefaultListenAddresses, (IPAddress address) => new ptmie(new IPEndPoint(address, DefaultSftpPort), true, true, false));

		public static readonly johro[] DefaultAdditionalListeners = Array.Empty<johro>();

		public static readonly afxpm DefaultAuthPolicy = afxpm.teule;

		public static readonly string[] DefaultEntriesA = new string[1] { af.av(1486) };

		public static readonly string[] DefaultEntriesB = new string[1] { af.av(1486) };

		public static readonly string[] DefaultEntriesC = new string[1] { af.av(1486) };

		public static readonly string[] DefaultEntriesD = new string[1] { af.av(1486) };

		public const string SoftwareVersionPattern = "^[\\w\\.]*$";

		/// <summary>
		/// RegexOptions.ECMAScript makes character classes such as \w follow ECMAScript rules,
		/// which are ASCII only. It is compiled once, when the type is first used.
		/// </summary>
		public static readonly Regex SoftwareVersionRegex = new Regex(af.av(1469), RegexOptions.Compiled | RegexOptions.ECMAScript);

		public const string SoftwareVersionError = "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)";

		public const int MaximumSoftwareVersionLength = 240;

		public static readonly TimeSpan DefaultDailyIntervalA = TimeSpan.FromDays(1.0);

		public static readonly TimeSpan DefaultDailyIntervalB = TimeSpan.FromDays(1.0);

		public static readonly TimeSpan DefaultShortTimeout = TimeSpan.FromSeconds(30.0);

		public static readonly TimeSpan DefaultLongTimeout = TimeSpan.FromSeconds(300.0);

		public static readonly IPEndPoint DefaultEndPoint = new IPEndPoint(IPAddress.Any, 22);

		public static readonly TimeSpan DefaultIntervalA = TimeSpan.FromMinutes(15.0);

		public static readonly TimeSpan DefaultIntervalB = TimeSpan.FromMinutes(15.0);

		/// <summary>
		/// Equals 2^30.
		/// </summary>
		public const long DefaultLargeSizeLimit = 1073741824L;

		/// <summary>
		/// Equals 2^24.
		/// </summary>
		public const long DefaultSmallSizeLimit = 16777216L;

		public static readonly int DefaultRetryCount = 10;

		/// <summary>
		/// Resolved once at type initialization from the system directory of the running machine.
		/// </summary>
		public static readonly string DefaultSystemPath = Path.Combine(Environment.SystemDirectory, af.av(1447));

		public static readonly string DefaultDataPath = bbxgh.pbtsz;

		/// <summary>
		/// A range check on the enum's numeric order. Any member whose value lies from SHA256 to
		/// SHA512, inclusive, passes.
		/// </summary>
		public static bool IsSupportedPasswordHashAlgorithm(HashingAlgorithmId algorithm)
		{
			return algorithm >= HashingAlgorithmId.SHA256 && algorithm <= HashingAlgorithmId.SHA512;
		}
	}

	/// <summary>
	/// Built only through the factories or Empty, and immutable afterwards. A load error carries no
	/// configuration. A validation error and a success both carry the parsed configuration.
	/// </summary>
	public class ConfigurationLoadResult
	{
		YamlConfig.ServerConfigurationYaml? configuration;

		Exception? loadError;

		Exception? validationError;

		analy? settings;

		ConfigurationLoadResult()
		{
		}

		public static ConfigurationLoadResult FromLoadError(Exception error)
		{
			return new ConfigurationLoadResult
			{
				LoadError = (error ?? throw new ArgumentNullException(af.av(1455)))
			};
		}

		public static ConfigurationLoadResult FromValidationError(YamlConfig.ServerConfigurationYaml configuration, Exception error)
		{
			return new ConfigurationLoadResult
			{
				Configuration = (configuration ?? throw new ArgumentNullException(af.av(1415))),
				ValidationError = (error ?? throw new ArgumentNullException(af.av(1420)))
			};
		}

		public static ConfigurationLoadResult FromSettings(YamlConfig.ServerConfigurationYaml configuration, analy settings)
		{
			return new ConfigurationLoadResult
			{
				Configuration = (configuration ?? throw new ArgumentNullException(af.av(1415))),
				Settings = (settings ?? throw new ArgumentNullException(af.av(12205)))
			};
		}

		/// <summary>
		/// True only for a result with neither a configuration nor a load error, such as Empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return Configuration == null && LoadError == null;
			}
		}

		public YamlConfig.ServerConfigurationYaml? Configuration
		{
			get
			{
				return configuration;
			}
			private set
			{
				configuration = value;
			}
		}

		public Exception? LoadError
		{
			get
			{
				return loadError;
			}
			private set
			{
				loadError = value;
			}
		}

		public Exception? ValidationError
		{
			get
			{
				return validationError;
			}
			private set
			{
				validationError = value;
			}
		}

		public analy? Settings
		{
			get
			{
				return settings;
			}
			private set
			{
				settings = value;
			}
		}

		public analy GetSettings()
		{
			// On failure it throws the stored LoadError first, then ValidationError. Rethrowing a
			// stored exception this way replaces its stack trace. With neither present, it throws
			// InvalidOperationException with one of two messages, chosen by IsEmpty.
			return Settings ?? throw (LoadError ?? ValidationError ?? new InvalidOperationException(IsEmpty ? af.av(1367) : af.av(1376)));
		}

		public static readonly ConfigurationLoadResult Empty = new ConfigurationLoadResult();
	}

	public static class ConfigurationLoadResultExtensions
	{
		public static EndPoint[]? GetListenerEndPoints(this ConfigurationLoadResult result)
		{
			// Returns null when there are no Settings, for example after a load or validation
			// error.
			return result.Settings?.wmtsx.Select<ptmie, EndPoint>(listener => listener.gkcqw).ToArray();
		}

		public static EndPoint[]? GetAdditionalListenerEndPoints(this ConfigurationLoadResult result)
		{
			return result.Settings?.fstrd.cjglz.Select<johro, EndPoint>(listener => listener.nfwhc).ToArray();
		}
	}

	/// <summary>
	/// Decorator around another node deserializer. The validation it adds runs only when the inner
	/// deserializer succeeds.
	/// </summary>
	public class ValidatingNodeDeserializer : INodeDeserializer
	{
		readonly INodeDeserializer inner;

		public ValidatingNodeDeserializer(INodeDeserializer inner)
		{
			this.inner = inner;
		}

		public bool Deserialize(IParser reader, Type expectedType, Func<IParser, Type, object?> nestedObjectDeserializer, [NotNullWhen(true)] out object? value, ObjectDeserializer rootDeserializer)
		{
			if (inner.Deserialize(reader, expectedType, nestedObjectDeserializer, out value, rootDeserializer))
			{
				// Throws ValidationException on the first failed attribute. With
				// validateAllProperties set to true, it checks every attribute on this object's
				// own properties, not just Required. It does not descend into members of nested
				// objects.
				Validator.ValidateObject(value, new ValidationContext(value), validateAllProperties: true);
				return true;
			}
			return false;
		}
	}
}
