/*
 * Converts the server's YAML configuration tree into a ServerConfigurationYaml object and back,
 * serving as the read and write hooks of its YamlContainer base. ConvertFromYaml reads each
 * top-level key through its own Read method, which pulls scalars, lists and nested mappings from
 * the node. ConvertToYaml mirrors this with Write methods that each build a fresh mapping node,
 * using the same keys. Two older layouts, the sshTunneling section and sshShell.enabled, are read
 * only to warn, fail or adjust other values, and are never written back. The password hash setting
 * is read either as a plain algorithm name or as a mapping with a "type" field, and whenever
 * present it is written back in the mapping form.
 */
using System;
using FluentValidation;
using Rebex.SftpServer.Config.ServerConfig;
using YamlDotNet.Core;
using YamlDotNet.RepresentationModel;

namespace Rebex.SftpServer.Config.YamlConfig;

/// <summary>
/// A stateless converter: every helper is static and no fields are kept, so the one shared instance
/// can be reused for any number of reads and writes.
/// </summary>
public sealed class ServerConfigurationYamlConverter : YamlContainer<ServerConfigurationYaml>
{
	/// <summary>
	/// The private constructor makes this the only instance.
	/// </summary>
	public static ServerConfigurationYamlConverter Instance { get; } = new();

	private ServerConfigurationYamlConverter()
	{
	}

	/// <summary>
	/// Each section key is handed to its own Read method as a delegate. Each item in the "bindings"
	/// sequence is turned into a mapping with AsMapping before it is read as an SSH binding.
	/// </summary>
	protected override ServerConfigurationYaml ConvertFromYaml(YamlMappingNode yaml)
	{
		var server = new ServerConfigurationYaml
		{
			Ftp = yaml.GetValue<FtpSectionYaml>("ftp", ReadFtpSection),
			SshBindings = yaml.GetArray<SshBindingSectionYaml>("bindings", x => ReadSshBinding(x.AsMapping())),
			IPFilter = yaml.GetValue<IPFilterYaml>("ipFilter", ReadIPFilter),
			Keys = yaml.GetStringList("keys"),
			Logging = yaml.GetValue<LoggingSectionYaml>("logging", ReadLogging),
			Security = yaml.GetValue<SecuritySectionYaml>("security", ReadSecurity),
			Ssh = yaml.GetValue<SshSectionYaml>("ssh", ReadSsh),
			SshShell = yaml.GetValue<SshShellSectionYaml>("sshShell", ReadSshShell),
			Users = yaml.GetValue<UsersSectionYaml>("users", ReadUsers),
		};

		// sshTunneling is examined only after the object is built and is never stored on it. Input
		// fails only when the section is a mapping with enabled: true and at least one bindings
		// entry. Anything else, such as enabled: false, a missing or empty bindings list, or a
		// non-mapping value, only prints a warning, and the section is dropped.
		if (yaml.TryGetValue("sshTunneling", out var sshTunneling))
		{
			// Allow disabled 'sshTunneling' section that defaults to null.
			if (sshTunneling is YamlMappingNode tunnelSection
				&& tunnelSection.GetBool("enabled") is true
				&& (tunnelSection.GetArray("bindings", x => x)?.Length ?? 0) > 0)
			{
				// The same guidance goes to the console and into the ValidationException. The
				// throw ends the conversion, so no configuration object is returned.
				Markup.Default.OutputConsoleError("- (ERROR) sshTunneling: 'sshTunneling' section has been removed. Use 'bindings[].sshTunnel' instead. See https://blog.vendor.example/pritemex-sftp-release-2-17-0 for more details.");
				throw new ValidationException("'sshTunneling' section has been removed. Use 'bindings[].sshTunnel' instead. See https://blog.vendor.example/pritemex-sftp-release-2-17-0 for more details.").AssumeNotNull();
			}
			else
			{
				Markup.Default.OutputConsoleWarning("'[s]sshTunneling[/]' section has been removed. Use '[s]bindings[[]].sshTunnel[/]' instead. See https://blog.vendor.example/pritemex-sftp-release-2-17-0 for more details.");
			}
		}

		return server;
	}

	/// <summary>
	/// Writes the same top-level keys that ConvertFromYaml reads, except sshTunneling, which has no
	/// property and so disappears from any configuration written back.
	/// </summary>
	protected override YamlMappingNode ConvertToYaml(ServerConfigurationYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("ftp", value.Ftp, WriteFtpSection);
		yaml.Add("bindings", value.SshBindings, WriteSshBinding);
		yaml.Add("ipFilter", value.IPFilter, WriteIPFilter);
		YamlNodeExtensions.Add(yaml, "keys", value.Keys);
		yaml.Add("logging", value.Logging, WriteLogging);
		yaml.Add("security", value.Security, WriteSecurity);
		yaml.Add("ssh", value.Ssh, WriteSsh);
		yaml.Add("sshShell", value.SshShell, WriteSshShell);
		yaml.Add("users", value.Users, WriteUsers);
		return yaml;
	}

	private static FtpSectionYaml ReadFtpSection(YamlMappingNode yaml) => new()
	{
		Bindings = yaml.GetArray<FtpBindingSectionYaml>("bindings", x => ReadFtpBinding(x.AsMapping())),
		CertificateGroups = yaml.GetArray<FtpCertificatesGroupYaml>("certificateGroups", x => ReadFtpCertificatesGroup(x.AsMapping())),
		EnabledForUsersByDefault = yaml.GetBool("enabledForUsersByDefault"),
	};

	/// <summary>
	/// Unlike an SSH binding, a missing port becomes 0 and a missing mode becomes the enum's
	/// default value, so both are always set once read.
	/// </summary>
	private static FtpBindingSectionYaml ReadFtpBinding(YamlMappingNode yaml) => new()
	{
		Address = yaml.GetString("ipAddress"),
		CertificateGroup = yaml.GetString("certificateGroup"),
		Port = yaml.GetInt32("port") ?? 0,
		Mode = yaml.GetEnum<RuntimeConfig.FtpMode>("mode") ?? default,
		DataPortRange = yaml.GetString("dataPortRange"),
		ExternalAddress = yaml.GetString("externalAddress"),
	};

	private static FtpCertificatesGroupYaml ReadFtpCertificatesGroup(YamlMappingNode yaml) => new()
	{
		Name = yaml.GetString("name"),
		Certificates = yaml.GetStringList("certificates"),
	};

	/// <summary>
	/// Port and the three protocol flags stay nullable here, so an absent key stays distinct from
	/// an explicit false or zero.
	/// </summary>
	private static SshBindingSectionYaml ReadSshBinding(YamlMappingNode yaml) => new()
	{
		Address = yaml.GetString("ipAddress"),
		Port = yaml.GetInt32("port"),
		Scp = yaml.GetBool("scp"),
		Sftp = yaml.GetBool("sftp"),
		SshTunnel = yaml.GetBool("sshTunnel"),
	};

	private static IPFilterYaml ReadIPFilter(YamlMappingNode yaml) => new()
	{
		Allow = yaml.GetStringList("allow"),
		Deny = yaml.GetStringList("deny"),
	};

	/// <summary>
	/// The access and server log sections share one reader, ReadLogSection, and one writer,
	/// WriteLogSection.
	/// </summary>
	private static LoggingSectionYaml ReadLogging(YamlMappingNode yaml) => new()
	{
		Access = yaml.GetValue("access", ReadLogSection),
		Server = yaml.GetValue("server", ReadLogSection),
		UseCustomConfig = yaml.GetBool("useCustomConfig"),
	};

	private static LoggingSectionYaml.LogSection ReadLogSection(YamlMappingNode yaml) => new()
	{
		Location = yaml.GetString("location"),
		MinLevel = yaml.GetEnum<Serilog.Events.LogEventLevel>("minLevel"),
		MaxFileCount = yaml.GetInt32("maxFileCount"),
	};

	private static SecuritySectionYaml ReadSecurity(YamlMappingNode yaml) => new()
	{
		AccountLockoutPolicy = yaml.GetValue("accountLockoutPolicy", ReadAccountLockoutPolicy)
	};

	private static AccountLockoutPolicyYaml ReadAccountLockoutPolicy(YamlMappingNode yaml) => new()
	{
		LockoutDurationSeconds = yaml.GetInt32("lockoutDurationSeconds"),
		ResetCounterPeriodSeconds = yaml.GetInt32("resetCounterPeriodSeconds"),
		Threshold = yaml.GetInt32("threshold"),
	};

	private static SshSectionYaml ReadSsh(YamlMappingNode yaml) => new()
	{
		Banner = yaml.GetString("banner"),
		SoftwareVersion = yaml.GetString("softwareVersion"),
		EncryptionAlgorithms = yaml.GetStringList("encryptionAlgorithms"),
		HostKeyAlgorithms = yaml.GetStringList("hostKeyAlgorithms"),
		KexAlgorithms = yaml.GetStringList("kexAlgorithms"),
		MacAlgorithms = yaml.GetStringList("macAlgorithms"),
		ShellHostName = yaml.GetString("shellHostName"),
		MaxSessionTransferredBytes = yaml.GetInt64("maxSessionTransferredBytes"),
		MaxSessionDurationSeconds = yaml.GetInt32("maxSessionDurationSeconds"),
		MaxIdleDurationSeconds = yaml.GetInt32("maxIdleDurationSeconds"),
	};

	/// <summary>
	/// Folds the obsolete enabled flag into defaultShellType. For example, enabled: false with
	/// defaultShellType: Legacy yields None, because false always overrides. enabled: true with no
	/// defaultShellType yields Legacy. enabled: true with an explicit type keeps that type. Any
	/// non-null enabled value also prints a warning.
	/// </summary>
	private static SshShellSectionYaml ReadSshShell(YamlMappingNode yaml)
	{
		var enabled = yaml.GetBool("enabled");
		if (enabled is not null)
			Markup.Default.OutputConsoleWarning("'[s]sshShell.enabled[/]' is obsolete. Use '[s]sshShell.defaultShellType[/]' instead.");

		var defaultShellType = yaml.GetEnum<Terminal.ShellType>("defaultShellType");
		if (enabled is false)
			defaultShellType = Terminal.ShellType.None;
		else if (enabled is true && defaultShellType == null)
			defaultShellType = Terminal.ShellType.Legacy;

		return new()
		{
			AllowSystemAccount = yaml.GetBool("allowSystemAccount"),
			DefaultShellType = defaultShellType,
			DefaultShellPath = yaml.GetString("defaultShellPath"),
			DefaultHomeDirectory = yaml.GetString("defaultHomeDirectory"),
		};
	}

	/// <summary>
	/// Passes both the passwordHashAlgorithm node and the sibling passwordSaltSize value, so the
	/// parser can merge a salt size given outside the algorithm setting.
	/// </summary>
	private static UsersSectionYaml ReadUsers(YamlMappingNode yaml) => new()
	{
		PasswordHashAutoUpdate = yaml.GetBool("passwordHashAutoUpdate"),
		PasswordHashAlgorithm = ParsePasswordHashAlgorithm(yaml.GetNode("passwordHashAlgorithm"), yaml.GetInt32("passwordSaltSize")),
		UsernamePattern = yaml.GetString("usernamePattern"),
	};

	/// <summary>
	/// Accepts four shapes. A scalar is read as an algorithm name. A mapping must have a "type"
	/// field naming either an Argon2 variant or a hashing algorithm. A missing node with
	/// passwordSaltSize set gives SHA-256. A missing node without passwordSaltSize gives null. Any
	/// other node, such as a sequence, throws with its position.
	/// </summary>
	private static IPasswordHashAlgorithm? ParsePasswordHashAlgorithm(YamlNode? node, int? saltSize)
	{
		if (node is YamlScalarNode scalar)
		{
			var hashAlgorithm = scalar.ToEnum<Rebex.Security.Cryptography.HashingAlgorithmId>();
			// A plain name has no salt field of its own, so the salt comes from passwordSaltSize
			// or else falls back to 20.
			var saltLength = saltSize ?? 20;
			return new HashingAlgorithmYaml(hashAlgorithm, saltLength, Config.SaltOrder.SaltThenPassword);
		}
		else if (node is YamlMappingNode mapping)
		{
			// New Argon2id format - object with "type" designator.
			var algorithmTypeName = mapping.GetRequiredString("type");

			// Argon2 names are tried before the hashing-algorithm enum, so a name that both
			// parsers accept is treated as Argon2.
			if (Argon2TypeExtensions.TryParse(algorithmTypeName.AsSpan(), out var argon2Type))
			{
				// Argon2id configuration.
				var defaults = HashAlgorithmDefaults.Argon2;
				// Each missing Argon2 parameter falls back to HashAlgorithmDefaults.Argon2. The
				// single-letter keys read here are the same ones ConvertPasswordHashAlgorithm
				// writes, so values round-trip unchanged.
				var memoryCostParameter = mapping.GetInt32("p") ?? defaults.Configuration.MemoryCostParameter;
				var timeCostParameter = mapping.GetInt32("t") ?? defaults.Configuration.TimeCostParameter;
				var parallelism = mapping.GetInt32("m") ?? defaults.Configuration.Parallelism;
				var tagSize = mapping.GetInt32("tagLength") ?? defaults.TagSize;

				var saltLength = mapping.GetInt32("saltLength");
				// Warn if conflict.
				int actualSaltLength;
				// When both salt settings are present the nested one wins, with a log warning. For
				// example, saltLength: 16 with passwordSaltSize: 32 gives 16. If only one is set,
				// that one is used. If neither is set, the Argon2 default salt size applies.
				if (saltLength is not null && saltSize is not null)
				{
					Serilog.Log.Warning("Both 'saltLength' in passwordHashAlgorithm and 'passwordSaltSize' are set; 'saltLength' takes precedence.");
					actualSaltLength = saltLength.Value;
				}
				else
				{
					actualSaltLength = saltLength ?? saltSize ?? defaults.SaltSize;
				}

				return new Argon2ConfigurationYaml(new(argon2Type, memoryCostParameter, timeCostParameter, parallelism), actualSaltLength, tagSize);
			}
			else if (Enum.TryParse<Rebex.Security.Cryptography.HashingAlgorithmId>(algorithmTypeName, ignoreCase: true, out var hashingAlgorithm) &&
					 Enum.IsDefined(hashingAlgorithm))
			{
				// Legacy hash format with "type" field.
				var saltLength = mapping.GetInt32("saltLength") ?? saltSize ?? 20;
				// The salt falls back from saltLength to passwordSaltSize and then to 20. The
				// IsDefined check above rejects numeric text such as "999", which Enum.TryParse
				// accepts even though it names no member.
				return new HashingAlgorithmYaml(hashingAlgorithm, saltLength, Config.SaltOrder.SaltThenPassword);
			}
			else
			{
				// Reports the whole mapping's start and end positions, so the error points at the
				// offending passwordHashAlgorithm entry.
				throw new YamlException(mapping.Start, mapping.End,
					$"Unknown hash algorithm type: '{algorithmTypeName}'.");
			}
		}
		else if (node is not null)
		{
			// The node exists but is neither a scalar nor a mapping, for example a sequence.
			throw new YamlException(node.Start, node.End, "Expected a string or mapping for 'passwordHashAlgorithm'.");
		}
		else if (saltSize is not null)
		{
			// Existing behavior is to default to SHA-256 if not specified.
			return new HashingAlgorithmYaml(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256, saltSize.Value, Config.SaltOrder.SaltThenPassword);
		}
		else
		{
			// With neither setting present, the algorithm stays unset, and
			// ConvertPasswordHashAlgorithm then omits the key when writing.
			return null;
		}
	}

	/// <summary>
	/// Nested bindings and certificate groups are written through their own writers, mirroring
	/// ReadFtpSection.
	/// </summary>
	private static YamlMappingNode WriteFtpSection(FtpSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("bindings", value.Bindings, WriteFtpBinding);
		yaml.Add("certificateGroups", value.CertificateGroups, WriteFtpCertificatesGroup);
		yaml.Add("enabledForUsersByDefault", value.EnabledForUsersByDefault);
		return yaml;
	}

	/// <summary>
	/// Strings go through AddOptional, while port and mode always have a value after reading and
	/// use plain Add.
	/// </summary>
	private static YamlMappingNode WriteFtpBinding(FtpBindingSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.AddOptional("ipAddress", value.Address);
		yaml.AddOptional("certificateGroup", value.CertificateGroup);
		yaml.Add("port", value.Port);
		yaml.Add("mode", value.Mode);
		yaml.AddOptional("dataPortRange", value.DataPortRange);
		yaml.AddOptional("externalAddress", value.ExternalAddress);
		return yaml;
	}

	private static YamlMappingNode WriteFtpCertificatesGroup(FtpCertificatesGroupYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.AddOptional("name", value.Name);
		YamlNodeExtensions.Add(yaml, "certificates", value.Certificates);
		return yaml;
	}

	/// <summary>
	/// Mirrors ReadSshBinding key for key, so a binding read and written again keeps ipAddress,
	/// port and the three protocol flags.
	/// </summary>
	private static YamlMappingNode WriteSshBinding(SshBindingSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.AddOptional("ipAddress", value.Address);
		yaml.Add("port", value.Port);
		yaml.Add("scp", value.Scp);
		yaml.Add("sftp", value.Sftp);
		yaml.Add("sshTunnel", value.SshTunnel);
		return yaml;
	}

	private static YamlMappingNode WriteIPFilter(IPFilterYaml value)
	{
		var yaml = new YamlMappingNode();
		YamlNodeExtensions.Add(yaml, "allow", value.Allow);
		YamlNodeExtensions.Add(yaml, "deny", value.Deny);
		return yaml;
	}

	private static YamlMappingNode WriteLogging(LoggingSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("access", value.Access, WriteLogSection);
		yaml.Add("server", value.Server, WriteLogSection);
		yaml.Add("useCustomConfig", value.UseCustomConfig);
		return yaml;
	}

	private static YamlMappingNode WriteLogSection(LoggingSectionYaml.LogSection value)
	{
		var yaml = new YamlMappingNode();
		yaml.AddOptional("location", value.Location);
		yaml.Add("minLevel", value.MinLevel);
		yaml.Add("maxFileCount", value.MaxFileCount);
		return yaml;
	}

	private static YamlMappingNode WriteSecurity(SecuritySectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("accountLockoutPolicy", value.AccountLockoutPolicy, WriteAccountLockoutPolicy);
		return yaml;
	}

	private static YamlMappingNode WriteAccountLockoutPolicy(AccountLockoutPolicyYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("lockoutDurationSeconds", value.LockoutDurationSeconds);
		yaml.Add("resetCounterPeriodSeconds", value.ResetCounterPeriodSeconds);
		yaml.Add("threshold", value.Threshold);
		return yaml;
	}

	private static YamlMappingNode WriteSsh(SshSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.AddOptional("banner", value.Banner);
		yaml.AddOptional("softwareVersion", value.SoftwareVersion);
		YamlNodeExtensions.Add(yaml, "encryptionAlgorithms", value.EncryptionAlgorithms);
		YamlNodeExtensions.Add(yaml, "hostKeyAlgorithms", value.HostKeyAlgorithms);
		YamlNodeExtensions.Add(yaml, "kexAlgorithms", value.KexAlgorithms);
		YamlNodeExtensions.Add(yaml, "macAlgorithms", value.MacAlgorithms);
		yaml.AddOptional("shellHostName", value.ShellHostName);
		yaml.Add("maxSessionTransferredBytes", value.MaxSessionTransferredBytes);
		yaml.Add("maxSessionDurationSeconds", value.MaxSessionDurationSeconds);
		yaml.Add("maxIdleDurationSeconds", value.MaxIdleDurationSeconds);
		return yaml;
	}

	/// <summary>
	/// Only defaultShellType is written. A file that used the obsolete enabled flag is written back
	/// with the equivalent shell type instead.
	/// </summary>
	private static YamlMappingNode WriteSshShell(SshShellSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("allowSystemAccount", value.AllowSystemAccount);
		yaml.Add("defaultShellType", value.DefaultShellType);
		yaml.AddOptional("defaultShellPath", value.DefaultShellPath);
		yaml.AddOptional("defaultHomeDirectory", value.DefaultHomeDirectory);
		return yaml;
	}

	private static YamlMappingNode WriteUsers(UsersSectionYaml value)
	{
		var yaml = new YamlMappingNode();
		yaml.Add("passwordHashAutoUpdate", value.PasswordHashAutoUpdate);
		// The algorithm is converted to a mapping first, and a null result goes to AddOptional.
		yaml.AddOptional("passwordHashAlgorithm", ConvertPasswordHashAlgorithm(value.PasswordHashAlgorithm));
		yaml.AddOptional("usernamePattern", value.UsernamePattern);
		return yaml;
	}

	/// <summary>
	/// Both known kinds are written as mappings with a "type" key, so a configuration read from a
	/// plain scalar name is written back in the mapping form. The reader's legacy-type branch
	/// accepts that form, because the enum's ToString gives the member name that Enum.TryParse
	/// reads.
	/// </summary>
	private static YamlMappingNode? ConvertPasswordHashAlgorithm(IPasswordHashAlgorithm? value)
	{
		if (value is null)
			return null;

		var yaml = new YamlMappingNode();

		if (value is HashingAlgorithmYaml std)
		{
			yaml.Add("type", std.Algorithm.ToString()!);
			// Writing saltLength inside the mapping means a reread takes it ahead of
			// passwordSaltSize, so the salt survives the round trip even if passwordSaltSize later
			// changes.
			yaml.Add("saltLength", std.SaltLength.ToYaml());
			return yaml;
		}
		else if (value is Argon2ConfigurationYaml argon2)
		{
			yaml.Add("type", argon2.AlgorithmName);
			yaml.Add("p", argon2.Configuration.MemoryCostParameter.ToYaml());
			yaml.Add("t", argon2.Configuration.TimeCostParameter.ToYaml());
			yaml.Add("m", argon2.Configuration.Parallelism.ToYaml());
			yaml.Add("tagLength", argon2.TagSize.ToYaml());
			yaml.Add("saltLength", argon2.SaltSize.ToYaml());
			return yaml;
		}
		else
		{
			// Only HashingAlgorithmYaml and Argon2ConfigurationYaml can be written. Any other
			// implementation of IPasswordHashAlgorithm stops the write with this exception.
			throw new NotSupportedException("Unknown hash algorithm definition type: " + value.GetType().Name);
		}
	}
}
