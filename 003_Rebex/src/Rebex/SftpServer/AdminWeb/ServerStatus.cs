// Written from its caller (ApiAppStatusDetailsController: Api/GetStatus, GetStatusDetails, GetDefaultShellType), which no
// file declares: the status of the server's configuration file as the server's start would find it (058's
// ServerConfigurationYamlConverter and ServerConfigurationYamlValidator over data/config.yaml), the admin's mode, the
// folders it shows, and the shape of a service's status entry.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Terminal;
using YamlDotNet.Core;
using AppPaths = mhtpo.AppPaths;

namespace Rebex.SftpServer.AdminWeb.Utils.Configuration
{
	public interface IConfigurationRepository
	{
		YamlConfigurationStatus Configuration { get; }
	}

	/// <summary>
	/// The configuration file: missing, unreadable (ParseException), refused by the server's validator (SemanticErrors),
	/// or read (Configuration, with its sections in EndpointConfiguration).
	/// </summary>
	public class YamlConfigurationStatus
	{
		public bool Missing { get; init; }

		public Exception ParseException { get; init; }

		public string SemanticErrors { get; init; }

		public ConfigurationInFile Configuration { get; init; }

		public ServerConfigurationYaml EndpointConfiguration { get; init; }

		public static YamlConfigurationStatus Read(string path)
		{
			if (!File.Exists(path))
				return new YamlConfigurationStatus { Missing = true };
			ServerConfigurationYaml yaml;
			try
			{
				yaml = ConfigurationRepository.Parse(File.ReadAllText(path));
			}
			catch (ValidationException ex)
			{
				return new YamlConfigurationStatus { SemanticErrors = ex.Message };
			}
			catch (Exception ex) when (ex is YamlException || ex is SerializationException || ex is FormatException || ex is ArgumentException)
			{
				return new YamlConfigurationStatus { ParseException = ex };
			}
			var result = new ServerConfigurationYamlValidator().Validate(yaml);
			if (!result.IsValid)
				return new YamlConfigurationStatus { SemanticErrors = result.ToString() };
			return new YamlConfigurationStatus { Configuration = new ConfigurationInFile(yaml), EndpointConfiguration = yaml };
		}
	}

	public class ConfigurationInFile
	{
		public ConfigurationInFile(ServerConfigurationYaml yaml) => Shell = new ShellInFile { Type = yaml.SshShell?.DefaultShellType };

		public ShellInFile Shell { get; }
	}

	public class ShellInFile
	{
		public ShellType? Type { get; init; }

		/// <summary>
		/// The server's sshShell section (058) has no such setting.
		/// </summary>
		public bool AllowShellCommand => false;
	}
}

namespace Rebex.SftpServer.Service.AppMode
{
	public class ApplicationMode
	{
		public ApplicationMode(bool isDemo) => IsDemo = isDemo;

		public bool IsDemo { get; }
	}
}

namespace Rebex.SftpServer.Service.Server
{
	/// <summary>
	/// A service of the overview that is installed as an operating-system service, with the account it runs under.
	/// The admin run here from the console has none (its overview is StandaloneServicesOverview).
	/// </summary>
	public class ServiceStatusInfo
	{
		public ServiceStatusInfo(InstalledService service) => Service = service;

		public InstalledService Service { get; }
	}

	public class InstalledService
	{
		private readonly string user;

		public InstalledService(string user) => this.user = user;

		public string GetUserCached() => user;
	}
}

namespace Rebex.SftpServer.AdminWeb
{
	/// <summary>
	/// The folders the status page shows: the data folder (configuration, keys, users) and the program's folder.
	/// </summary>
	public static class SftpServerPaths
	{
		public static string ConfigDirectoryDisplayValue => AppPaths.DataDirectory;

		public static string InstallDirectory => AppPaths.AppDirectory;
	}
}

namespace Rebex.SftpServer.Terminal
{
	public static class SftpServerTerminalLauncher
	{
		/// <summary>
		/// A POSIX system, or Windows with the pseudo console (Windows 10 1809 or later).
		/// </summary>
		public static bool IsSupported => !OperatingSystem.IsWindows() || OperatingSystem.IsWindowsVersionAtLeast(10, 0, 17763);
	}
}
