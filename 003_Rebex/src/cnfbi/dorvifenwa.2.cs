/*
 * Builds and runs the admin web front end from parsed command-line verbs. `Handle` picks an action
 * by the runtime type of the options. The run verb builds a generic host that uses Windsor for
 * dependency injection, Kestrel, a startup class and Serilog, then runs it either in the console
 * or as a Windows service. The service verbs go to one lazily created manager object. Kestrel
 * listens on every endpoint from the web configuration's bindings and uses HTTPS wherever that
 * endpoint has a certificate. A SignalR hub sends the current service status to each client that
 * connects.
 */
using Castle.Windsor.MsDependencyInjection;
using DasMulli.Win32.ServiceUtils;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;
using Spectre.Console;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;

namespace cnfbi
{
	/// <summary>
	/// The hub accepts only authorized connections and holds the service state given by dependency
	/// injection.
	/// </summary>
	[Authorize]
	public class RTAppInfoHub : Hub<Rebex.SftpServer.AdminWeb.Controllers.Api.IRTAppInfoHubClient>
	{
		public readonly vsuvj serviceState;

		public RTAppInfoHub(vsuvj serviceState)
		{
			this.serviceState = (serviceState ?? throw new ArgumentNullException(global::d.s(25062)));
		}

		/// <summary>
		/// Only the client that just connected gets the status, sent as the string form of `kfgsd`;
		/// other connected clients are not told.
		/// </summary>
		public override async Task OnConnectedAsync()
		{
			await this.Clients.Caller.ReceiveServiceStatus(this.serviceState.kfgsd.ToString()).ConfigureAwait(false);
		}
	}

	public class AdminWebCliHandlers
	{
		private readonly Lazy<jagfm> serviceManager;

		/// <summary>
		/// Returned as is by `CliOptionTypes`, so callers share this one array.
		/// </summary>
		private static readonly Type[] cliOptionTypes = new Type[]
		{
			typeof(Rebex.SftpServer.AdminWeb.Cli.RunCliOptions),
			typeof(Rebex.SftpServer.AdminWeb.Cli.SvcRestartCliOptions),
			typeof(Rebex.SftpServer.AdminWeb.Cli.SvcInstallCliOptions),
			typeof(Rebex.SftpServer.AdminWeb.Cli.SvcStartCliOptions),
			typeof(Rebex.SftpServer.AdminWeb.Cli.SvcStopCliOptions),
			typeof(Rebex.SftpServer.AdminWeb.Cli.SvcUninstallCliOptions),
			typeof(Rebex.SftpServer.AdminWeb.Cli.CertGenCliOptions),
			typeof(Rebex.SftpServer.Cli.HelpCliOptions),
			typeof(Rebex.SftpServer.Cli.WindowsHelpCliOptions),
		};

		private readonly Rebex.SftpServer.WebConfig.WebConfiguration webConfiguration;

		public static Type[] CliOptionTypes
		{
			get => cliOptionTypes;
		}

		public AdminWebCliHandlers(Rebex.SftpServer.WebConfig.WebConfiguration webConfiguration)
		{
			this.webConfiguration = (webConfiguration ?? throw new ArgumentNullException(global::d.s(24671)));

			// Lazy creation means the run and certificate-generation verbs never build this
			// manager; only the service verbs do.
			this.serviceManager = new Lazy<jagfm>(() => new jagfm(
				rfdof.ztzae,
				global::d.s(25521),
				ampqu.qwuau));
		}

		/// <summary>
		/// The switch takes the first case whose type matches. The service cases match on base
		/// option types, so any subclass of those bases is handled too.
		/// </summary>
		public void Handle(Rebex.SftpServer.Cli.VerbOptionsBase options, trpbd notifier)
		{
			switch (options)
			{
				case Rebex.SftpServer.AdminWeb.Cli.RunCliOptions o:
					Run(o, notifier);
					break;

				case Rebex.SftpServer.Cli.SvcInstallCliOptionsBase o:
					this.serviceManager.Value.mmpqn(o);
					break;

				case Rebex.SftpServer.Cli.SvcUninstallCliOptionsBase _:
					this.serviceManager.Value.smclh();
					break;

				case Rebex.SftpServer.Cli.SvcRestartCliOptionsBase _:
					this.serviceManager.Value.qvwxl();
					break;

				case Rebex.SftpServer.Cli.SvcStartCliOptionsBase o:
					this.StartService(o);
					break;

				case Rebex.SftpServer.Cli.SvcStopCliOptionsBase _:
					this.serviceManager.Value.awlqy();
					break;

				case Rebex.SftpServer.AdminWeb.Cli.CertGenCliOptions o:
					ptpnu.xjied(o);
					break;

				// Any options type that no case above matches, including the help option types
				// listed above unless they derive from a matched type, ends here and throws.
				default:
					throw new NotSupportedException(global::d.s(24652) + options.GetType().FullName + global::d.s(24758));
			}
		}

		private void Run(Rebex.SftpServer.AdminWeb.Cli.RunCliOptions o, trpbd notifier)
		{
			// `EscapeMarkup` keeps bracket characters in these values from being read as console
			// markup.
			expqo.lsdrh.ayfgp(global::d.s(24741) + pxkoj.znqpf + global::d.s(24710));
			expqo.lsdrh.ayfgp(global::d.s(24706) + giwos.dxjjj.EscapeMarkup() + global::d.s(24710));
			expqo.lsdrh.ayfgp(global::d.s(24824) + giwos.luiwj.EscapeMarkup() + global::d.s(24710));
			expqo.lsdrh.ayfgp(global::d.s(24794) + giwos.afbrr.EscapeMarkup() + global::d.s(24710));
			expqo.lsdrh.ayfgp(global::d.s(25398) + giwos.yginu.EscapeMarkup() + global::d.s(24710));

			// If that relative directory is missing, the working directory becomes the
			// executable's folder. This matters because the content root below is taken from the
			// current directory.
			if (!Directory.Exists(global::d.s(25380)))
			{
				string exeLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new InvalidOperationException();
				Directory.SetCurrentDirectory(exeLocation);
			}

			// `ConfigureKestrel` is only registered here; it runs when the host resolves Kestrel's
			// options, not at this call.
			IHost host = Host.CreateDefaultBuilder().
				UseServiceProviderFactory(new WindsorServiceProviderFactory()).
				ConfigureWebHost(ConfigureWebHostBuilder).
				UseSerilog().
				Build();

			// In console mode the host starts, `notifier.ocmnq` is called, and the thread then
			// blocks until shutdown. Afterwards the host lifetime is disposed on its own before
			// the host itself.
			if (!o.RunAsService)
			{
				try
				{
					host.Start();
					Console.WriteLine(global::d.s(25386));
					notifier.ocmnq();
					host.WaitForShutdown();
				}
				finally
				{
					(host.Services.GetService<IHostLifetime>() as IDisposable)?.Dispose();
					host.Dispose();
				}
			}
			else
			{
				// In service mode the host and notifier go to `xasmu`, and `Run` blocks while the
				// service host drives it.
				var service = new xasmu(host, notifier);

				// Run the service in service mode.
				new Win32ServiceHost(service).Run();
			}
		}

		private void StartService(Rebex.SftpServer.Cli.SvcStartCliOptionsBase o)
		{
			try
			{
				var manager = this.serviceManager.Value;
				// Listening endpoints are printed only if `xcapc` returns without throwing.
				manager.xcapc();

				webConfiguration.PrintListeningEndpoints();
			}
			catch (System.ServiceProcess.TimeoutException exception)
			{
				jagfm.zrcwd(global::d.s(25351));
				pwyqe.mmija(exception);
				throw;
			}
		}

		#region Kestrel configuration

		private void ConfigureWebHostBuilder(IWebHostBuilder webHostBuilder)
		{
			webHostBuilder.UseKestrel(ConfigureKestrel)
						  .UseContentRoot(Directory.GetCurrentDirectory())
						  .UseStartup<Rebex.SftpServer.AdminWeb.Startup>();
		}

		private void ConfigureKestrel(KestrelServerOptions options)
		{
			// Null or empty bindings stop startup, because Kestrel would have nothing to listen
			// on.
			if ((webConfiguration.Bindings == null) || (webConfiguration.Bindings.Length == 0))
			{
				throw new ApplicationException(global::d.s(25455));
			}

			// One binding can yield several endpoint and certificate pairs, so all of them are
			// flattened into one sequence.
			var allEndpointsWithCertificates = webConfiguration.Bindings.SelectMany(b => b.GetEndpointCertificatePairs());

			foreach (var (ep, cert) in allEndpointsWithCertificates)
			{
				options.Listen(ep, o =>
				{
					// A null certificate means the endpoint is served over plain HTTP. Each
					// endpoint is printed from inside Kestrel's callback, once Kestrel applies it.
					if (cert != null)
					{
						o.UseHttps(cert);
						PrintEndpoint(global::d.s(25515), ep);
					}
					else
					{
						PrintEndpoint(global::d.s(25493), ep);
					}
				});
			}
		}

		/// <summary>
		/// The whole message is escaped and then wrapped in markup, so endpoint text cannot break
		/// the console formatting.
		/// </summary>
		internal static void PrintEndpoint(string prefix, IPEndPoint endpoint)
		{
			string msg = $"{prefix}{(global::d.s(25458))}{endpoint}";
			expqo.lsdrh.ayfgp(global::d.s(25470) + msg.EscapeMarkup() + global::d.s(24710));
		}

		#endregion
	}
}
