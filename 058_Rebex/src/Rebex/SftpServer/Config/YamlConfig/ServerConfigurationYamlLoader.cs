// Written from its callers (ServerConfigurationYamlMonitor, SftpServerHost, ConfigurationManagerBase and the start's
// container translate the read configuration file with yaml.ToConfiguration()): no file declares it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using bovsh;
using FluentValidation;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Tool;
using YamlDotNet.Serialization;
using AlgorithmSuites = Rebex.DorviFen.Common.Data.AlgorithmSuites;
using Certificate = Rebex.Security.Certificates.Certificate;
using PortRangeParser = DorviFen.Utils.PortRangeParser;
using fywcz = qdhhk.fywcz;

namespace Rebex.SftpServer.Config.YamlConfig;

public static class ServerConfigurationYamlLoader
{
	/// <summary>
	/// Port of a binding that names none: the SFTP port (qdhhk.ServerDefaults.SftpPort).
	/// </summary>
	private const int DefaultSftpPort = 22;

	/// <summary>
	/// Reads the configuration file (data/config.yaml), checks it and translates it; an empty file leaves every section
	/// out. A file that the configuration's validator refuses is refused with its messages (ValidationException).
	/// </summary>
	public static ServerConfiguration Load(string path)
	{
		IDeserializer reader = new DeserializerBuilder().WithTypeConverter(ServerConfigurationYamlConverter.Instance).Build();
		ServerConfigurationYaml yaml = reader.Deserialize<ServerConfigurationYaml>(File.ReadAllText(path)) ?? new ServerConfigurationYaml();
		new ServerConfigurationYamlValidator().ValidateAndThrow(yaml);
		return yaml.ToConfiguration();
	}

	/// <summary>
	/// Translates the file's sections into the server's configuration; a section the file leaves out keeps the
	/// configuration's default. A binding without an address listens on every IPv4 address; without sftp/scp
	/// flags it serves SFTP only. Relative key paths are taken from the data directory.
	/// </summary>
	public static ServerConfiguration ToConfiguration(this ServerConfigurationYaml yaml)
	{
		AccountLockoutPolicyYaml lockout = yaml.Security?.AccountLockoutPolicy;
		var config = new ServerConfiguration
		{
			Alp = lockout == null
				? LockoutConfig.Default
				: new LockoutConfig(
					lockout.Threshold ?? Defaults.Lockout.AttemptsThreshold,
					lockout.LockoutDurationSeconds is int duration ? TimeSpan.FromSeconds(duration) : Defaults.Lockout.LockoutDuration,
					lockout.ResetCounterPeriodSeconds is int period ? TimeSpan.FromSeconds(period) : Defaults.Lockout.ResetCounterPeriod),
		};
		if (yaml.SshShell?.DefaultShellType is Terminal.ShellType shellType)
		{
			// The shell type the users get (a binding serves a shell unless it is None).
			config.Shell.Type = shellType;
			config.Shell.Enabled = shellType != Terminal.ShellType.None;
		}
		if (yaml.SshBindings != null)
		{
			config.SftpBindings = Array.ConvertAll(yaml.SshBindings, binding => new SftpBindingSection(
				EndPointUtils.ParseEndPoint(binding.Address, binding.Port ?? DefaultSftpPort, IPAddress.Any),
				binding.Sftp ?? true,
				binding.Scp ?? false,
				config.Shell.Enabled,
				binding.SshTunnel ?? false));
		}
		if (yaml.Ssh != null)
		{
			// The algorithms the server offers, the suites (__MODERN, __INTERMEDIATE, __ALL) expanded; a list the file
			// leaves out stays empty: the server's defaults.
			config.Security = new SshConfig
			{
				EncryptionAlgorithms = AlgorithmSuites.Encryption.Expand(yaml.Ssh.EncryptionAlgorithms ?? Array.Empty<string>()),
				HostKeyAlgorithms = AlgorithmSuites.HostKey.Expand(yaml.Ssh.HostKeyAlgorithms ?? Array.Empty<string>()),
				KeyExchangeAlgorithms = AlgorithmSuites.Kex.Expand(yaml.Ssh.KexAlgorithms ?? Array.Empty<string>()),
				MacAlgorithms = AlgorithmSuites.Mac.Expand(yaml.Ssh.MacAlgorithms ?? Array.Empty<string>()),
			};
		}
		if (yaml.Ftp?.Bindings != null)
		{
			// Each binding takes the certificates of the group it names (paths taken as the keys' are).
			FtpCertificatesGroupYaml[] groups = yaml.Ftp.CertificateGroups ?? Array.Empty<FtpCertificatesGroupYaml>();
			config.Ftp = new FtpSection(Array.ConvertAll(yaml.Ftp.Bindings, binding => new FtpBindingSection(
				EndPointUtils.ParseEndPoint(binding.Address, binding.Port, IPAddress.Any),
				binding.Mode,
				Array.ConvertAll(groups.FirstOrDefault(group => group.Name == binding.CertificateGroup)?.Certificates ?? Array.Empty<string>(),
					file => new Certificate(File.ReadAllBytes(PathUtils.GetFullPath(file)))),
				binding.DataPortRange == null ? default : PortRangeParser.ParseRange(binding.DataPortRange).GetValueOrThrow(error => new ArgumentException(binding.DataPortRange.Contains(',') ? "dataPortRange holds one range, not a list: " + binding.DataPortRange : error)),
				binding.ExternalAddress == null ? null : (fywcz?)binding.ExternalAddress)), yaml.Ftp.Bindings.Length > 0);
		}
		if (yaml.Keys != null)
		{
			config.ServerKeys = Array.ConvertAll(yaml.Keys, PathUtils.GetFullPath);
		}
		if (yaml.Logging?.Server != null)
		{
			// The server's log (its folder, level and file count); the access log has no target in LoggingSection.
			LoggingSectionYaml.LogSection server = yaml.Logging.Server;
			config.Logging = new LoggingSection(config.Logging.Console, new LoggingSection.LogTarget(server.Location,
				server.MinLevel ?? config.Logging.File.MinimumLevel, server.MaxFileCount ?? config.Logging.File.MaxFileCount));
		}
		if (yaml.IPFilter != null)
		{
			config.IPFilter = new IPFilter
			{
				Allow = yaml.IPFilter.Allow ?? Array.Empty<string>(),
				Deny = yaml.IPFilter.Deny ?? Array.Empty<string>(),
			};
		}
		return config;
	}
}
