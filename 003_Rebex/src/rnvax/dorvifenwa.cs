/*
 * Carries out a parsed command-line verb for the admin web host: running the server, managing it
 * as a Windows service through a lazily built rdzwj, or generating a certificate. Execute tests
 * the options object against each verb type in turn and hands it to the matching path. RunServer
 * builds a generic host from Windsor dependency injection, Kestrel endpoints taken from the
 * configuration's bindings, and Serilog. It then either runs that host under Win32ServiceHost or
 * starts it in the foreground and blocks until shutdown. The run and certificate paths never touch
 * the service manager, so they never create it.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Castle.Windsor.MsDependencyInjection;
using DasMulli.Win32.ServiceUtils;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Rebex.SftpServer.AdminWeb;
using Rebex.SftpServer.AdminWeb.Cli;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.WebConfig;
using Serilog;
using Spectre.Console;

namespace rnvax
{
    public class AdminWebCommandRunner
    {
        /// <summary>
        /// Supplies the Kestrel bindings and the endpoints printed after a service start; the
        /// constructor rejects null.
        /// </summary>
        private readonly WebConfiguration configuration;

        /// <summary>
        /// Lazy, so the rdzwj is built only on the first service verb, with arguments fixed when
        /// the runner is constructed.
        /// </summary>
        private readonly Lazy<rdzwj> serviceManager;

        /// <summary>
        /// Returns the shared static array itself, not a copy.
        /// </summary>
        public static Type[] VerbTypes
        {
            get => verbTypes;
        }

        public AdminWebCommandRunner(WebConfiguration configuration)
        {
            this.configuration = configuration ?? throw new ArgumentNullException(global::v.ak(7562));
            this.serviceManager = new Lazy<rdzwj>(() => new rdzwj(zgiiz.ztobn, global::v.ak(7860), myrnx.tktxr));
        }

        /// <summary>
        /// The first matching branch acts and returns. A type matching none reaches
        /// NotSupportedException with its full name, and a null verbOptions fails every test and
        /// then throws NullReferenceException at GetType.
        /// </summary>
        public void Execute(VerbOptionsBase verbOptions, jbzxs console)
        {
            RunCliOptions runCliOptions = verbOptions as RunCliOptions;
            if (runCliOptions != null)
            {
                this.RunServer(runCliOptions, console);
                return;
            }
            SvcInstallCliOptionsBase svcInstallCliOptionsBase = verbOptions as SvcInstallCliOptionsBase;
            if (svcInstallCliOptionsBase != null)
            {
                this.serviceManager.Value.lqifs(svcInstallCliOptionsBase);
                return;
            }
            if (verbOptions is SvcUninstallCliOptionsBase)
            {
                this.serviceManager.Value.pkzbg();
                return;
            }
            if (verbOptions is SvcRestartCliOptionsBase)
            {
                this.serviceManager.Value.icufp();
                return;
            }
            SvcStartCliOptionsBase svcStartCliOptionsBase = verbOptions as SvcStartCliOptionsBase;
            if (svcStartCliOptionsBase != null)
            {
                this.StartService(svcStartCliOptionsBase);
                return;
            }
            if (verbOptions is SvcStopCliOptionsBase)
            {
                this.serviceManager.Value.dmlmo();
                return;
            }
            CertGenCliOptions certGenCliOptions = verbOptions as CertGenCliOptions;
            if (certGenCliOptions != null)
            {
                exxbc.iyvzs(certGenCliOptions);
                return;
            }
            throw new NotSupportedException(global::v.ak(7609) + verbOptions.GetType().FullName + global::v.ak(7603));
        }

        private void RunServer(RunCliOptions runCliOptions, jbzxs console)
        {
            // The dharo values are markup-escaped, so square brackets inside them print literally
            // instead of being read as Spectre.Console markup.
            yfqze.vzwdk.lcenr(global::v.ak(7584) + thywb.uadch + global::v.ak(7491));
            yfqze.vzwdk.lcenr(global::v.ak(7495) + dharo.pazsr.EscapeMarkup() + global::v.ak(7491));
            yfqze.vzwdk.lcenr(global::v.ak(7533) + dharo.xeldo.EscapeMarkup() + global::v.ak(7491));
            yfqze.vzwdk.lcenr(global::v.ak(7439) + dharo.dxgjf.EscapeMarkup() + global::v.ak(7491));
            yfqze.vzwdk.lcenr(global::v.ak(7475) + dharo.sxpah.EscapeMarkup() + global::v.ak(7491));
            // When that directory is not found relative to the current directory, the current
            // directory becomes the executable's folder, which also changes the content root set
            // below; a location with no directory part throws.
            if (!Directory.Exists(global::v.ak(7457)))
            {
                string text = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? throw new InvalidOperationException();
                Directory.SetCurrentDirectory(text);
            }
            Startup.RunAsDemo(runCliOptions.Demo);
            IHost host = Host.CreateDefaultBuilder().UseServiceProviderFactory(new WindsorServiceProviderFactory()).ConfigureWebHost(delegate(IWebHostBuilder webHost)
            {
                webHost.UseKestrel(delegate(KestrelServerOptions options)
                {
                    // Null or empty bindings skip the loop and reach the ApplicationException.
                    // Otherwise every binding expands into endpoint and certificate pairs, each is
                    // registered, and the return skips the throw.
                    if (this.configuration.Bindings != null && this.configuration.Bindings.Length != 0)
                    {
                        using (IEnumerator<ValueTuple<IPEndPoint, bimrf>> enumerator = this.configuration.Bindings.SelectMany((Binding binding) => binding.GetEndpointCertificatePairs()).GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                // Declared inside the loop body, so each Listen delegate captures
                                // its own pair rather than the last one.
                                ValueTuple<IPEndPoint, bimrf> currentPair = enumerator.Current;
                                options.Listen(currentPair.Item1, delegate(ListenOptions listenOptions)
                                {
                                    // A pair with a certificate listens over HTTPS using it cast
                                    // to X509Certificate2; a pair without one listens as plain
                                    // HTTP, and both are logged.
                                    if (currentPair.Item2 is not null)
                                    {
                                        listenOptions.UseHttps((X509Certificate2)currentPair.Item2);
                                        AdminWebCommandRunner.LogListening(global::v.ak(7774), currentPair.Item1);
                                    }
                                    else
                                    {
                                        AdminWebCommandRunner.LogListening(global::v.ak(7760), currentPair.Item1);
                                    }
                                });
                            }
                            return;
                        }
                    }
                    throw new ApplicationException(global::v.ak(7834));
                }).UseContentRoot(Directory.GetCurrentDirectory())
                    .UseStartup<Startup>();
            })
            .UseSerilog(null, false, null)
            .Build();
            // The service path returns straight away, so the disposal in the finally block below
            // applies only to the foreground run.
            if (runCliOptions.RunAsService)
            {
                new Win32ServiceHost(new rkzmr(host, console)).Run();
                return;
            }
            // The finally block disposes the host lifetime when it is IDisposable, and then the
            // host, even if Start or the wait throws.
            try
            {
                host.Start();
                Console.WriteLine(global::v.ak(7903));
                console.yfgsy();
                host.WaitForShutdown();
            }
            finally
            {
                (host.Services.GetService<IHostLifetime>() as IDisposable)?.Dispose();
                host.Dispose();
            }
        }

        /// <summary>
        /// Only a service timeout is caught here: it is reported through rdzwj.suegy and
        /// urouw.apijn, then rethrown with its stack intact. Endpoints are printed only after wnrgp
        /// returns.
        /// </summary>
        private void StartService(SvcStartCliOptionsBase options)
        {
            try
            {
                rdzwj manager = this.serviceManager.Value;
                manager.wnrgp();
                this.configuration.PrintListeningEndpoints();
            }
            catch (global::System.ServiceProcess.TimeoutException ex)
            {
                rdzwj.suegy(global::v.ak(7874));
                urouw.apijn(ex);
                throw;
            }
        }

        /// <summary>
        /// Joins the text and the endpoint with a separator, escapes the whole message, and writes
        /// it wrapped in markup.
        /// </summary>
        internal static void LogListening(string text, IPEndPoint endpoint)
        {
            string message = text + global::v.ak(7927) + endpoint;
            yfqze.vzwdk.lcenr(global::v.ak(7915) + message.EscapeMarkup() + global::v.ak(7491));
        }

        /// <summary>
        /// The help option types are listed here, but Execute has no branch for them.
        /// </summary>
        private static readonly Type[] verbTypes = new Type[]
        {
            typeof(RunCliOptions),
            typeof(SvcRestartCliOptions),
            typeof(SvcInstallCliOptions),
            typeof(SvcStartCliOptions),
            typeof(SvcStopCliOptions),
            typeof(SvcUninstallCliOptions),
            typeof(CertGenCliOptions),
            typeof(HelpCliOptions),
            typeof(WindowsHelpCliOptions)
        };
    }

    /// <summary>
    /// Takes a path that may be null, together with the user name it is checked for.
    /// </summary>
    public interface IUserPathValidator
    {
        ValidateUserPathResult ValidateUserPath(string? path, string userName);
    }

    /// <summary>
    /// Writes settings into the given YAML server configuration object.
    /// </summary>
    public interface IYamlConfigApplier
    {
        void ApplyTo(ServerConfigurationYaml yaml);
    }
}
