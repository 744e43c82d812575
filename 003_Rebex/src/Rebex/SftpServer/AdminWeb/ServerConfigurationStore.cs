// Written from their callers (ApiConfigurationController, the section models of Models/Configuration, KeyInfo,
// ScriptController), which no file declares: the admin's configuration store and its helpers. The store is the
// server's own configuration file (data/config.yaml, mhtpo.AppPaths.ConfigPath, which the server's start reads with
// 058's ServerConfigurationYamlLoader), read and written with 058's ServerConfigurationYamlConverter; a reset copies
// data/config-default.yaml over it, as the other versions' stores do. The keys are loaded with 029's key classes.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Categories;
using DorviFen.Utils;
using FluentValidation;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.SftpServer.Config.YamlConfig;
using YamlDotNet.Serialization;
using AppPaths = mhtpo.AppPaths;

namespace Rebex.SftpServer.AdminWeb
{
	/// <summary>
	/// How the admin runs: in demo mode (`run --demo`) the configuration is read-only.
	/// </summary>
	public class AppMode : Service.AppMode.ApplicationMode
	{
		public AppMode(bool isDemo) : base(isDemo)
		{
		}

		public bool IsReadOnly => IsDemo;
	}

	/// <summary>
	/// The configuration as the store holds it: the file's sections, or none when there is no file (the server then
	/// runs on the defaults of every section).
	/// </summary>
	public class StoredConfiguration
	{
		public bool IsInMemoryConfiguration { get; init; }

		public ServerConfigurationYaml RawYamlConfig { get; init; }
	}

	public abstract class ConfigurationRepositoryBase
	{
		public abstract StoredConfiguration Configuration { get; }

		public abstract Task Save(ServerConfigurationYaml value);

		/// <summary>
		/// Puts the default configuration in place when there is no file or <paramref name="overwrite"/> is set;
		/// returns null, or why it could not.
		/// </summary>
		public abstract Task<string> Reset(bool overwrite);
	}

	/// <summary>
	/// The server's configuration file of the data folder, read anew at each call.
	/// </summary>
	public class ConfigurationRepository : ConfigurationRepositoryBase, Utils.Configuration.IConfigurationRepository
	{
		public static string ConfigPath => AppPaths.ConfigPath;

		public static string DefaultConfigPath => Path.Combine(AppPaths.DataDirectory, AppPaths.DefaultConfigFileName);

		/// <summary>
		/// Reads a configuration file's text as the server's loader does; an empty file has no sections.
		/// </summary>
		public static ServerConfigurationYaml Parse(string yaml) =>
			new DeserializerBuilder().WithTypeConverter(ServerConfigurationYamlConverter.Instance).Build().Deserialize<ServerConfigurationYaml>(yaml) ?? new ServerConfigurationYaml();

		public override StoredConfiguration Configuration => File.Exists(ConfigPath)
			? new StoredConfiguration { RawYamlConfig = Parse(File.ReadAllText(ConfigPath)) }
			: new StoredConfiguration { IsInMemoryConfiguration = true };

		/// <summary>
		/// The file as the server's start would find it (the status page).
		/// </summary>
		Utils.Configuration.YamlConfigurationStatus Utils.Configuration.IConfigurationRepository.Configuration => Utils.Configuration.YamlConfigurationStatus.Read(ConfigPath);

		public override Task Save(ServerConfigurationYaml value)
		{
			string yaml = new SerializerBuilder().WithTypeConverter(ServerConfigurationYamlConverter.Instance).Build().Serialize(value);
			Directory.CreateDirectory(AppPaths.DataDirectory);
			return File.WriteAllTextAsync(ConfigPath, yaml);
		}

		public override Task<string> Reset(bool overwrite)
		{
			if (!overwrite && File.Exists(ConfigPath))
				return Task.FromResult<string>(null);
			if (!File.Exists(DefaultConfigPath))
				return Task.FromResult($"The default configuration {DefaultConfigPath} does not exist.");
			File.Copy(DefaultConfigPath, ConfigPath, overwrite);
			return Task.FromResult<string>(null);
		}
	}

	/// <summary>
	/// The messages of a configuration file that is refused.
	/// </summary>
	public static class LocalizedStrings
	{
		public static string LoadConfiguration_Error_ConfigurationIsInvalid(string error) => "The configuration is not valid: " + error;

		public static string LoadConfiguration_Error_InvalidYaml_1(string error) => "The configuration is not valid YAML: " + error;

		public static string LoadConfiguration_Error_InvalidYaml(string error) => error;

		public static string LoadConfiguration_Error_UnableToParse(string error) => "The configuration could not be read: " + error;
	}

	/// <summary>
	/// An error answered as JSON.
	/// </summary>
	public class Error<T>
	{
		public Error(T reason) => Reason = reason;

		public T Reason { get; }
	}

	/// <summary>
	/// A section model of the configuration pages: it applies itself onto the configuration file's sections.
	/// </summary>
	public interface IDataContainer
	{
		void ApplyTo(ServerConfigurationYaml yaml);
	}

	/// <summary>
	/// Where no validator of the first commit fits a section model (theirs check another version's fields), the model
	/// is applied onto an empty configuration and checked as the server checks its configuration file.
	/// </summary>
	public class ServerSectionValidator<T> : AbstractValidator<T> where T : IDataContainer
	{
		public ServerSectionValidator(IValidator<ServerConfigurationYaml> server)
		{
			RuleFor(model => model).Custom((model, context) =>
			{
				var yaml = new ServerConfigurationYaml();
				model.ApplyTo(yaml);
				foreach (var failure in server.Validate(yaml).Errors)
					context.AddFailure(failure);
			});
		}
	}

	public static class EnumerableHelper
	{
		/// <summary>
		/// A list the file leaves out is empty.
		/// </summary>
		public static T[] ToArray<T>(System.Collections.Generic.IEnumerable<T> source) => source?.ToArray() ?? Array.Empty<T>();
	}

	/// <summary>
	/// An IP address, or a network as address/prefix length (an entry of the configuration's IP filter).
	/// </summary>
	public readonly struct IPAddressWithMask
	{
		public IPAddressWithMask(IPNetwork network) => Network = network;

		public IPNetwork Network { get; }

		public static bool TryParse(string text, out IPAddressWithMask value)
		{
			value = default;
			if (IPAddress.TryParse(text, out var address))
				value = new IPAddressWithMask(new IPNetwork(address, address.GetAddressBytes().Length * 8));
			else if (IPNetwork.TryParse(text, out var network))
				value = new IPAddressWithMask(network);
			else
				return false;
			return true;
		}
	}

	/// <summary>
	/// The endpoints page's checks over 058's Result (DorviFen.Utils.Result).
	/// </summary>
	public static class ResultHelpers
	{
		public static Task<Result<T>> AsResultTask<T>(this T value) => Task.FromResult(Result<T>.Ok(value));

		public static T ToNullable<T>(this Result<T> result) where T : class => result.IsSuccess ? result.GetValue() : null;

		/// <summary>
		/// Hands the error to <paramref name="onError"/>; a value passes.
		/// </summary>
		public static void TestEither<T>(this Result<T> result, Action<string> onError) => result.OnError(onError);

		/// <summary>
		/// The index and value of each item that an earlier item already holds (null items aside).
		/// </summary>
		public static System.Collections.Generic.IEnumerable<(int Index, T Value)> FindDuplicates<T>(this T[] items) where T : class =>
			items.Select((item, index) => (index, item)).Where(x => x.item != null && Array.IndexOf(items, x.item) < x.index);
	}

	public static class StringExtensions
	{
		public static string EmptyToNull(this string value) => string.IsNullOrEmpty(value) ? null : value;

		public static string NullIfNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value) ? null : value;
	}

	public static class ValidationHelpers
	{
		/// <summary>
		/// A value that is not checked.
		/// </summary>
		public static void Ignore<T>(bool value, ValidationContext<T> context)
		{
		}
	}

	/// <summary>
	/// A private key (a host key of the server) as the keys page shows it.
	/// </summary>
	public class VirtualFtpServerSshPrivateKey
	{
		public VirtualFtpServerSshPrivateKey(SshPrivateKey key) => Key = key ?? throw new ArgumentNullException(nameof(key));

		public SshPrivateKey Key { get; }

		public string Comment => Key.Comment;

		public int Size => Key.KeySize;

		public string AlgorithmName => Key.KeyAlgorithmName;
	}

	public class VirtualFtpServerSshPrivateKeyLoaderResult
	{
		public VirtualFtpServerSshPrivateKeyLoaderResult(VirtualFtpServerSshPrivateKey key, string keyPath)
		{
			Key = key;
			KeyPath = keyPath;
		}

		public VirtualFtpServerSshPrivateKey Key { get; }

		public string KeyPath { get; }
	}

	public static class SshKeyFingerprints
	{
		/// <summary>
		/// The MD5 fingerprint (hex).
		/// </summary>
		public static string Fingerprint(this SshPublicKey key) => key.Fingerprint.ToString(SignatureHashAlgorithm.MD5);

		public static string Fingerprint(this SshPublicKey key, SignatureHashAlgorithm algorithm, bool base64) => key.Fingerprint.ToString(algorithm, base64);
	}

	public abstract class KeyLoadResult
	{
		public string EffectivePath { get; init; }

		public VirtualFtpServerSshPrivateKeyLoaderResult[] KeyPairs { get; init; } = Array.Empty<VirtualFtpServerSshPrivateKeyLoaderResult>();

		public sealed class Success : KeyLoadResult
		{
		}

		public sealed class Failure : KeyLoadResult
		{
			public string Error { get; init; }
		}
	}

	/// <summary>
	/// Loads a key file of the configuration's keys; a relative path is taken from the data folder, as the server takes
	/// its host keys (PathUtils.GetFullPath).
	/// </summary>
	public static class KeyFileLoader
	{
		public static KeyLoadResult LoadFromFile(string path)
		{
			string effectivePath = PathUtils.GetFullPath(path);
			try
			{
				var key = new VirtualFtpServerSshPrivateKey(new SshPrivateKey(effectivePath));
				return new KeyLoadResult.Success { EffectivePath = effectivePath, KeyPairs = new[] { new VirtualFtpServerSshPrivateKeyLoaderResult(key, effectivePath) } };
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is CryptographicException || ex is ArgumentException)
			{
				return new KeyLoadResult.Failure { EffectivePath = effectivePath, Error = ex.Message };
			}
		}
	}
}

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
	/// <summary>
	/// What the section models derive from: each applies itself onto the configuration file (no member of its own).
	/// </summary>
	public interface IConfigurationSectionModel : IDataContainer
	{
	}

	public interface ModelBase : IDataContainer
	{
	}

	public interface BaseConfigurationModel : IDataContainer
	{
	}

	/// <summary>
	/// The server's defaults where the configuration file leaves a value out (058's Defaults, and its loader's: a
	/// binding without an address listens on every IPv4 address).
	/// </summary>
	public static class ServerDefaults
	{
		public static TimeSpan LockoutDuration => Config.Defaults.Lockout.LockoutDuration;

		public static TimeSpan ResetCounterPeriod => Config.Defaults.Lockout.ResetCounterPeriod;

		public static int? Threshold => Config.Defaults.Lockout.AttemptsThreshold;

		public static int? FileCount => Config.Defaults.Logging.MaxFileCount;

		public static IPAddress ListenAddress => IPAddress.Any;
	}

	/// <summary>
	/// The ssh and sshShell sections' defaults: the server sets no session or idle limit (zero: none); the shell
	/// starts in the home folder (058's Defaults.Shell) and runs 028's shell program (bash).
	/// </summary>
	public static class ConfigurationDefaults
	{
		public static TimeSpan MaxSessionDuration => TimeSpan.Zero;

		public static TimeSpan MaxIdleDuration => TimeSpan.Zero;

		public static string DefaultHomeDirectory => Config.Defaults.Shell.HomeFolderPath;

		public static string DefaultShellPath => "bash";
	}

	/// <summary>
	/// The algorithms the server can be set to: 029's SshSupport lists, which the server's ssh section validator checks
	/// against (uvvnq.SupportedSshAlgorithms).
	/// </summary>
	public static class SupportedAlgorithms
	{
		public static string[] Encryption => SshSupport.GetAllEncryptionAlgorithms();

		public static string[] Kex => SshSupport.GetAllKeyExchangeAlgorithms();

		public static string[] Mac => SshSupport.GetAllMacAlgorithms();

		public static string[] HostKey => SshSupport.GetAllSupportedHostKeyAlgorithms();
	}

	public static class SshSectionYamlAlgorithms
	{
		extension(SshSectionYaml)
		{
			/// <summary>
			/// The algorithms a list of the file names, its suite names (047's AlgorithmSuites) expanded to the supported
			/// algorithms they hold; a list the file leaves out is every supported algorithm.
			/// </summary>
			public static string[] ExpandAlgs(string[] configured, string[] supported, CategoryMap suites) =>
				configured == null ? supported : suites.Expand(configured).Where(supported.Contains).ToArray();
		}
	}
}
