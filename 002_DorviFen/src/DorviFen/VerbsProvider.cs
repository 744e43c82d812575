/*
 * Interactively uninstalls the two services one after the other. For each service, it checks
 * whether the service is installed, asks for confirmation, then stops and uninstalls it.
 */
namespace dorvifen
{
	public class VerbsProvider
	{

		private readonly ServiceInstallHandler _pritemexSvcInstallHandler;
		private readonly ServiceInstallHandler _buruwaSvcInstallHandler;


		public VerbsProvider(ServiceInstallHandler pritemexSvcInstallHandler, ServiceInstallHandler buruwaSvcInstallHandler)
		{
			_pritemexSvcInstallHandler = pritemexSvcInstallHandler ?? throw new System.ArgumentNullException(nameof(pritemexSvcInstallHandler));
			_buruwaSvcInstallHandler = buruwaSvcInstallHandler ?? throw new System.ArgumentNullException(nameof(buruwaSvcInstallHandler));
		}

		public void UninstallServices()
		{
			System.Console.WriteLine("This will uninstall the services.");
			System.Console.WriteLine();
			Banner.PrintTitle("Uninstall");
			// The service for burusw is handled before the one for norlenex.
			UninstallService(_buruwaSvcInstallHandler, "burusw");
			System.Console.WriteLine();
			UninstallService(_pritemexSvcInstallHandler, "norlenex");

			ConsolePrompt.WriteLine(System.ConsoleColor.Green, "The service was successfully uninstalled.");
		}

		private void UninstallService(ServiceInstallHandler installHandler, string serviceId)
		{
			// A service that is not installed is only reported and is skipped.
			bool isInstalled = ConsolePrompt.Evaluate("Checking the service associated with " + serviceId + "...",
				() => installHandler.IsInstalled(), null);

			if (isInstalled)
			{
				// Declining skips this service, and the caller moves on to the next one.
				if (ConsolePrompt.Confirm("Do you want to uninstall the service associated with " + serviceId, true))
				{
					// The service is stopped before it is uninstalled.
					ConsolePrompt.Run("Stopping service...", installHandler.Stop);
					ConsolePrompt.Run("Uninstalling service...", installHandler.Uninstall);
				}

				return;
			}

			System.Console.WriteLine(serviceId + " is not installed.");
		}
	}
}
