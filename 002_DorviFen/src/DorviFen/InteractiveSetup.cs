/*
 * Runs a console setup wizard that asks whether to install each of two services, then offers to
 * add a user. Each service goes through InstallService: check whether it is installed, optionally
 * stop it for a reinstall, prepare prerequisites, pick a Windows account and make sure it has the
 * 'Log on as a service' right, ask for a password and start mode, install, and optionally start. A
 * new user is described with UserAddCliOptions and passed to the same verb handler the command
 * line uses.
 */
using System;
using Rebex.SftpServer.ConsoleApp;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.WebConfig;
using ServiceStartMode = System.ServiceProcess.ServiceStartMode;

namespace dorvifen
{
	public class InteractiveSetup
	{
		/// <summary>
		/// Installed after the "dorvifen" prompt.
		/// </summary>
		private readonly ServiceInstallHandler _pritemexSvcInstallHandler;
		/// <summary>
		/// Installed after the "dorvifenw" prompt, which then prints the web listening endpoints.
		/// </summary>
		private readonly ServiceInstallHandler _buruwaSvcInstallHandler;
		private readonly ConsoleAppVerbHandler _handler;
		private readonly UserManager _userManager;


		public InteractiveSetup(
			ServiceInstallHandler pritemexSvcInstallHandler,
			ServiceInstallHandler buruwaSvcInstallHandler,
			ConsoleAppVerbHandler handler,
			UserManager userManager)
		{
			_pritemexSvcInstallHandler = pritemexSvcInstallHandler ?? throw new ArgumentNullException(nameof(pritemexSvcInstallHandler));
			_buruwaSvcInstallHandler = buruwaSvcInstallHandler ?? throw new ArgumentNullException(nameof(buruwaSvcInstallHandler));
			_handler = handler ?? throw new ArgumentNullException(nameof(handler));
			_userManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
		}


		public void Run()
		{
			Banner.Print();

			if (ConsolePrompt.Confirm("Do you want to install dorvifen as a Windows service?", true))
				InstallService(_pritemexSvcInstallHandler);
			else
				Console.WriteLine("Serivce is not installed.");

			Console.WriteLine();
			if (ConsolePrompt.Confirm("Do you want to install dorvifenw as a Windows service?", true))
			{
				InstallService(_buruwaSvcInstallHandler);
				// The web configuration is loaded, or a default is used, so the endpoints can be
				// printed even when no configuration file exists.
				var webConfiguration = WebConfiguration.LoadOrDefault(csUtils.WebConfigPath);
				webConfiguration.PrintListeningEndpoints();
			}
			else
				Console.WriteLine("Service is not installed.");

			Console.WriteLine();
			if (ConsolePrompt.Confirm("Do you want add some users?", true))
				AddUser();

			Console.WriteLine();
			ConsolePrompt.WriteLine(ConsoleColor.Green, "Done. Closing...");
		}

		private void AddUser()
		{
			var options = new UserAddCliOptions();
			options.Username = ConsolePrompt.Ask("What's your username?", "new-user");
			// An existing username ends the method without prompting for anything else.
			if (((IUserLookup)_userManager).Exists(options.Username))
			{
				Console.WriteLine("User " + options.Username + " already exists as a system user.");
				return;
			}

			var rootDirectory = ConsolePrompt.Ask("Where would you like to save your files?", null);
			// A blank answer leaves RootDirectory unset, so the handler's default applies.
			if (!string.IsNullOrWhiteSpace(rootDirectory))
				options.RootDirectory = rootDirectory;

			options.WebAdmin = ConsolePrompt.Confirm("Do you want to enable Web admin?", false);

			options.Password = ConsolePrompt.AskSecret("What's your password?");
			// Reusing HandleVerb means the wizard adds users exactly as the CLI verb does.
			ConsolePrompt.Evaluate("Adding user...", () => _handler.HandleVerb(options), null);
		}

		private static WindowsAccount AskServiceAccount(string question)
		{
			WindowsAccount account;
			// The loop repeats until an account is found. Its only exit is a successful lookup.
			do
			{
				var accountName = ConsolePrompt.Ask(question, "LocalSystem");
				account = ConsolePrompt.Evaluate("Looking up the account...", () =>
				{
					// The return value of TryFind is ignored. The loop relies on found being null
					// when the lookup fails.
					WindowsAccount.TryFind(accountName, out var found);
					return found;
				}, found => found != null);

				if (account == null)
					ConsolePrompt.WriteLine(ConsoleColor.Red, "User " + accountName + " was not found.");
			} while (account == null);

			return account;
		}

		private void InstallService(ServiceInstallHandler installHandler)
		{
			bool isInstalled = ConsolePrompt.Evaluate("Checking whether the service is installed...", () => installHandler.IsInstalled(), null);
			if (isInstalled)
			{
				// Declining the reinstall returns without stopping or changing the installed
				// service.
				if (!ConsolePrompt.Confirm("The service is already installed. Do you want to reinstall it?", true))
					return;

				// The running service is stopped before it is reinstalled.
				ConsolePrompt.Run("Stopping service...", installHandler.Stop);
			}

			ConsolePrompt.Run("Preparing the installation...", ServicePrerequisites.Prepare);
			var account = AskServiceAccount("Under which user account should the service run?");

			// The right is checked first so that it is granted only when it is missing.
			bool hasLogonRight = ConsolePrompt.EvaluateAndReport<bool>("Checking the 'Log on as a service' right...",
				() => AccountRights.HasLogonAsServiceRight(account.Sid),
				granted => granted ? (ConsoleColor.Green, "granted") : (ConsoleColor.Yellow, "missing"));
			if (!hasLogonRight)
				ConsolePrompt.Run("Granting the 'Log on as a service' right to " + account.Name + "...",
					() => AccountRights.GrantLogonAsServiceRight(account.Sid));

			var options = new SvcInstallCliOptions();
			options.ServiceUser = account.Name;
			// A password is requested only for accounts that need one.
			if (!account.IsPasswordless)
			{
				options.ServicePassword = PasswordPrompt.AskWithConfirmation(
					"Password for " + account.Name + ": ",
					"Repeat the password: ",
					"The passwords do not match.");
			}

			options.StartMode = ConsolePrompt.Confirm("Should the service start automatically?", true)
				? ServiceStartMode.Automatic
				: ServiceStartMode.Manual;

			ConsolePrompt.Run("Installing the service...", () => installHandler.Install(options));

			bool shouldStart = ConsolePrompt.Confirm("Should we start the service?", true);
			if (!shouldStart)
				return;

			try
			{
				ConsolePrompt.Run("Starting service...", () =>
				{
					// Result blocks until the start attempt finishes, and an unsuccessful result
					// is turned into an exception.
					bool started = ServiceControl.StartAsync(installHandler.ServiceInfo.ServiceName).Result.Success;
					if (!started)
						throw new InvalidOperationException("Service did not start within the timeout period.");
				});
			}
			catch (System.ServiceProcess.TimeoutException e)
			{
				// On a start timeout, a hint is printed and the wrapped exception is rethrown, so
				// the wizard ends with that error.
				ServiceInstallHandler.PrintHint("The service did not start in time.");
				throw ExceptionHelper.Wrap(e, null);
			}
		}

		private static void PrintTimeoutHint(string hint) => ConsolePrompt.WriteLine(ConsoleColor.Yellow, hint);
	}
}
