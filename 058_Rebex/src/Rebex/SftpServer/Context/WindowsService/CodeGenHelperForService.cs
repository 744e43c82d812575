/*
 * Drives the Windows service lifecycle for the SFTP server from command-line options: install,
 * start, stop, restart, uninstall and installed-state checks. Most of these operations first call
 * ServiceEnvironment.UpdateEnv with the same fixed setup name. An instance holds the
 * ServiceDefinition of the current service and the name of an older service; install refuses to
 * run while the old one exists, and uninstall tries to delete both. Install resolves the run-as
 * account and its password or SID, checks the start mode and password, grants directory rights to
 * any account other than LocalSystem, then hands the definition to ServiceManipulations. Start,
 * stop and restart block on the async ServiceManipulations calls and turn an unsuccessful result
 * into a usage error.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.ServiceProcess;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.KeyManagement;
using Rebex.SftpServer.Users;
using static Rebex.SftpServer.Helpers.Errors;

namespace Rebex.SftpServer.Context.WindowsService
{
	public class CodeGenHelperForService
	{
		#region Initializers


		/// <summary>
		/// Both arguments are required, and null for either throws ArgumentNullException, so the
		/// two properties below are never null.
		/// </summary>
		public CodeGenHelperForService(ServiceDefinition sd, string oldName)
		{
			service = sd ?? throw new ArgumentNullException(nameof(sd));
			oldServiceName = oldName ?? throw new ArgumentNullException(nameof(oldName));
		}

		#endregion

		#region Public properties

		public string OldServiceName { get => oldServiceName; }

		public ServiceDefinition Service { get => service; }

		#endregion

		#region Public methods


		/// <summary>
		/// Checks run in this order: no old service, an existing user, a password or SID obtained,
		/// start mode auto or manual, and a correct password. Directory ACLs and the service
		/// registration are touched only after every check passes, so a failed check leaves both
		/// unchanged.
		/// </summary>
		public void InstallService(SvcInstallCliOptionsBase opts)
		{
			//add compatibility and allow renaming
			const string compatAppName = "GlobalSFTPServerSetup";

			ServiceEnvironment.UpdateEnv(compatAppName);

			// Only the old service name is checked here, so installing again over the current
			// service name is allowed and goes through CreateOrUpdateService.
			if (IsServiceInstalled(OldServiceName))
			{
				throw UserError(new InvalidOperationException($"Service named {compatAppName} is already installed, combined usage is not permitted, remove the service named {compatAppName} first."));
			}
			// An empty or whitespace user falls back to the SYSTEM account, so the resolve below
			// always has a name to look up.
			if (string.IsNullOrWhiteSpace(opts.ServiceUser))
				opts.ServiceUser = WindowsUsers.SYSTEM;

			if (!WindowsUsers.TryResolve(opts.ServiceUser, out var userRef))
				throw UserError(new InvalidOperationException($"User '{opts.ServiceUser}' does not exist, service can be started only under an existing user."),
					1001);

			// The password source is passed as a lambda. When it is called, --password from the
			// options wins; otherwise the console prompts twice. If both are null, a usage error
			// with code 1001 is thrown.
			var psw = userRef!.ResolvePasswordOrSid(
				() => opts.ServicePassword ??
					Secrets.GetInput($"Enter password for the requested user ({opts.ServiceUser}): ", "Confirm password: ", "Passwords do not match.")
				?? throw UsageError(new InvalidOperationException(), 1001)); // no password

			// Only Automatic and Manual pass; Disabled, for example, is rejected before the
			// password is validated or any rights are changed.
			if (opts.StartMode != ServiceStartMode.Automatic
				&& opts.StartMode != ServiceStartMode.Manual)
				// do not print to user error as we dont care for incompatible options combination here
				throw UsageError(new ArgumentException("Option --start-mode must be either 'auto' or 'manual' for a service."));

			// Credentials are validated only when a password was resolved, and the check uses
			// interactive Windows logon.
			if (psw.Password != null)
			{
				if (!userRef.ValidateCredentials(psw.Password, PasswordAuthMode.WindowsInteractive))
					throw UserError(new InvalidOperationException("Password is incorrect."),
						1001);
			}

			// LocalSystem is compared by equality. Any other account gets read/execute on the app
			// directory and full control on the log directory, and each right is granted only
			// where it is missing.
			if (psw != Win32ServiceCredentials.LocalSystem)
			{
				//update rights of the application directory and the logging directory
				EnsureDirRights(FileSystemPaths.AppHomeDirectory, FileSystemRights.ReadAndExecute | FileSystemRights.Synchronize);
				EnsureDirRights(FileSystemPaths.LogHomeDirectory, FileSystemRights.FullControl);
			}

			// The definition is changed in place, so Service reflects these credentials and this
			// start mode after install.
			service.Credentials = psw;
			// Whether to install the service as an auto service or one to start manually with `net start` or sc.exe
			service.AutoStart = opts.StartMode == ServiceStartMode.Automatic;

			ServiceManipulations.CreateOrUpdateService(service);

			Serilog.Log.Information("Service {svcName} has been successfully updated.", service.ServiceName);

			// This local function captures userRef and opts. HasFlag requires every bit of the
			// requested rights, so an account holding ReadAndExecute without Synchronize still
			// gets a grant of both.
			void EnsureDirRights(string dirPath, FileSystemRights rights)
			{
				var currentRights = DirectoryRights.GetRightsFor(userRef.SID, dirPath);
				Serilog.Log.Debug("Current rights of {User} at {DirPath}: {Rights}", opts.ServiceUser, dirPath, currentRights);

				if (!currentRights.HasFlag(rights))
				{
					Serilog.Log.Debug("Granting {User} at {DirPath} the rights {Rights}", opts.ServiceUser, dirPath, rights);
					SetDirRightsFor(dirPath, userRef.SID, rights);
				}
			}
		}

		/// <summary>
		/// Blocks on the task through Result. With SkipServiceControl set, the call returns an
		/// immediate success and nothing is stopped.
		/// </summary>
		public void StopService()
		{
			ServiceEnvironment.UpdateEnv("GlobalSFTPServerSetup");

			var result = ServiceManipulations.StopServiceIfExistsAsync(Service.ServiceName);

			if (result.Result.Success) return;
			throw UsageError(new InvalidOperationException("Service failed to stop, see logFile output for more information"));
		}

		public void StartService()
		{
			ServiceEnvironment.UpdateEnv("GlobalSFTPServerSetup");

			var result = ServiceManipulations.StartServiceIfExistsAsync(Service.ServiceName);

			if (result.Result.Success) return;
			throw UsageError(new InvalidOperationException("Service failed to start, see logFile output for more information"));
		}

		public void RestartService()
		{
			ServiceEnvironment.UpdateEnv("GlobalSFTPServerSetup");

			var result = ServiceManipulations.RestartServiceIfExistsAsync(Service.ServiceName);

			if (result.Result.Success) return;
			throw UsageError(new InvalidOperationException("Service failed to restart, see logFile output for more information"));
		}

		public void UninstallService()
		{
			const string appName = "GlobalSFTPServerSetup";

			ServiceEnvironment.UpdateEnv(appName);

			//unregister the old service
			var oldServiceRemoved = ServiceManipulations.DeleteServiceIfExists(OldServiceName);

			//unregister this current version of the service
			var serviceRemoved = ServiceManipulations.DeleteServiceIfExists(Service.ServiceName);

			// Both deletions have already run at this point, so the check only decides the
			// warning, which is logged when neither service was found.
			if (!(oldServiceRemoved | serviceRemoved))
			{
				Serilog.Log.Warning("Service named {ServiceName} or its previous version has not been found as installed on this system, no uninstall options executed.", service.ServiceName);
			}
		}

		/// <summary>
		/// True when either the current name or the old name is registered.
		/// </summary>
		public bool IsAppInstalled()
			=> IsServiceInstalled(Service.ServiceName) || IsServiceInstalled(OldServiceName);

		/// <summary>
		/// Names are compared case-insensitively, so "MySvc" matches an installed "mysvc".
		/// </summary>
		static bool IsServiceInstalled(string serviceName)
		{
			return System.ServiceProcess.ServiceController.GetServices().Any((srv) => string.Equals(srv.ServiceName, serviceName, StringComparison.InvariantCultureIgnoreCase));
		}
		#endregion

		#region Helper methods

		/// <summary>
		/// prints the product name and the directories used by the service
		/// </summary>
		public static void OutputVersion(string productName)
		{
			ConsoleOutput.WriteLine(ConsoleColor.Red, "Service configuration");
			ConsoleOutput.Write(ConsoleColor.White, "Product: ");
			ConsoleOutput.Write(ConsoleColor.Cyan, productName);
			// Writing an empty line ends the product line that the two Write calls started.
			ConsoleOutput.WriteLine(ConsoleColor.White, "");
			ConsoleOutput.WriteLine(ConsoleColor.White, "Application directory: " + FileSystemPaths.AppHomeDirectory);
			ConsoleOutput.WriteLine(ConsoleColor.White, "Log directory: " + FileSystemPaths.LogHomeDirectory);
			ConsoleOutput.WriteLine(ConsoleColor.White, "");
		}
		#endregion

		#region private data


		/// <summary>
		/// Name of the earlier service: InstallService refuses to run while it exists, and
		/// UninstallService removes it too.
		/// </summary>
		private readonly string oldServiceName;
		private readonly ServiceDefinition service; //represents ref to DasMulli.Win32.ServiceUtils

		#endregion


		#region Private methods


		/// <summary>
		/// Builds an Allow rule for the SID that is inherited by files and subfolders. The rule is
		/// added to the directory's existing ACL, not in place of its other entries, and
		/// SetAccessControl writes the ACL back.
		/// </summary>
		private static void SetDirRightsFor(string dirPath, System.Security.Principal.SecurityIdentifier serviceAccountSID, FileSystemRights newRights)
		{
			var dir = new DirectoryInfo(dirPath);
			var dirSec = dir.GetAccessControl();

			var rule = new FileSystemAccessRule(
				serviceAccountSID,
				newRights,
				InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
				PropagationFlags.None,
				AccessControlType.Allow);

			dirSec.AddAccessRule(rule);
			dir.SetAccessControl(dirSec);
		}
		#endregion
	}
}
