using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Rebex.SftpServer;
using Rebex.SftpServer.AdminWeb;
using Rebex.SftpServer.AdminWeb.Cli;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.WebConfig;
using ServiceInstaller = qgyzs.ServiceInstaller;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace garrito
{
    /// <summary>
    /// Extension methods.
    /// </summary>
    public static class CertGenCliExtensions
    {
        /// <summary>
        /// Executes CLI certificate generator.
        /// </summary>
        /// <param name="cliOptions">Cli options.</param>
        public static void GenerateCertificate(this CertGenCliOptions cliOptions)
        {
            // Both output files share this base path, so a FileName of "server" produces
            // "server.pfx" and "server.crt" next to each other in the current directory.
            var fileName = Path.GetFullPath(cliOptions.FileName);
            var pfxPath = fileName + ".pfx";
            var crtPath = fileName + ".crt";
            if (!cliOptions.Overwrite && AnyFileExists(pfxPath, crtPath))
                return;
            // The existence check is repeated after generation because creating the key can take
            // long enough for either file to appear in the meantime; without the second check an
            // existing file could be overwritten even though Overwrite was not set.
            var certificate = SelfSignedCertificate.CreateSelfSigned(cliOptions.Subject, cliOptions.KeyAlgorithm, cliOptions.KeySize, cliOptions.Hash, cliOptions.Months, cliOptions.AlternativeHostnames);
            // double test in case files are created between test/generated
            if (!cliOptions.Overwrite && AnyFileExists(pfxPath, crtPath))
                return;
            // The .pfx is written with the private key and protected by the given password, while
            // the .crt beside it holds only the public part, so only the .crt can be handed out to
            // clients.
            certificate.SavePkcs12(pfxPath, CertificateFileContent.WithPrivateKey, cliOptions.Password);
            certificate.SaveDer(crtPath, CertificateFileContent.PublicKeyOnly);
            Serilog.Log.Information("{KeyAlgorithm} self-signed certificate was generated. You can find it in {PfxPath}.", cliOptions.KeyAlgorithm.ToUpper(), pfxPath);
        }
        private static bool AnyFileExists(string path1, string path2)
        {
            // Only the first existing path is reported, with the .pfx checked first; if both files
            // exist, the .crt is not mentioned.
            var existingPath = File.Exists(path1) ? path1 : (File.Exists(path2) ? path2 : null);
            if (existingPath == null)
                return false;
            Serilog.Log.Error("`{Path}` already exists, use `{Option}` to overwrite it.", existingPath, "--overwrite");
            return true;
        }
    }
    /// <summary>
    /// Executes command line verbs.
    /// </summary>
    public class CliRunner
    {
        private readonly WebConfiguration webConfiguration;
        private readonly Lazy<ServiceInstaller> serviceManager;
        /// <summary>
        /// Gets the verbs used, can be used to e.g. build the help.
        /// </summary>
        public static Type[] Verbs { get; } = new Type[]
        {
            typeof(RunCliOptions),
            typeof(SvcRestartCliOptions),
            typeof(SvcInstallCliOptions),
            typeof(SvcStartCliOptions),
            typeof(SvcStopCliOptions),
            typeof(SvcUninstallCliOptions),
            typeof(CertGenCliOptions),
        };
        public CliRunner(
            WebConfiguration webConfiguration)
        {
            this.webConfiguration = webConfiguration ?? throw new ArgumentNullException(nameof(webConfiguration));
            // The service manager is created lazily, so the run and certificate verbs never
            // construct it; only the service verbs do.
            serviceManager = new Lazy<ServiceInstaller>(
                () => new ServiceInstaller(
                    WindowsServices.AdminService,
                    "SFTPWEB",
                    new ScreenConsoleOutput()));
        }
        public void Execute(VerbOptionsBase options)
        {
            switch (options)
            {
                case RunCliOptions runCliOptions:
                    Run(runCliOptions);
                    return;
                case SvcInstallCliOptionsBase installOptions:
                    serviceManager.Value.Install(installOptions);
                    return;
                case SvcUninstallCliOptionsBase _:
                    serviceManager.Value.Uninstall();
                    return;
                case SvcRestartCliOptionsBase _:
                    serviceManager.Value.Restart();
                    return;
                case SvcStartCliOptionsBase startCliOptions:
                    StartService(startCliOptions);
                    return;
                case SvcStopCliOptionsBase _:
                    serviceManager.Value.Stop();
                    return;
                case CertGenCliOptions certGenCliOptions:
                    certGenCliOptions.GenerateCertificate();
                    return;
                default:
                    throw new NotSupportedException("Unsupported `VerbCliOptionsBase`: `" + options.GetType().FullName + "`.");
            }
        }
        private void Run(RunCliOptions options)
        {
            // The handler is added before the host is built, so failures during setup and in the
            // service host are still logged as fatal.
            AppDomain.CurrentDomain.UnhandledException += (_, e) =>
                Serilog.Log.Logger.Fatal((Exception)e.ExceptionObject, "Global safeguard.");
            // When the current directory has no "web" folder, as happens when the process starts
            // as a Windows service, the working directory is switched to the executable's folder
            // so that the content root and relative paths resolve there.
            if (!Directory.Exists("web"))
            {
                var directoryName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Directory.SetCurrentDirectory(directoryName);
            }
            // Demo mode has to be set before the host is built, because Startup reads it while
            // services are being registered.
            Startup.RunAsDemo(options.Demo);
            var host = Host.CreateDefaultBuilder().UseServiceProviderFactory<Castle.Windsor.IWindsorContainer>(new Castle.Windsor.MsDependencyInjection.WindsorServiceProviderFactory()).ConfigureWebHost(ConfigureWebHostBuilder).Build();
            // As a service, the host's lifetime is driven by the Windows service control manager
            // through the wrapper rather than by the console.
            if (options.RunAsService)
            {
                var service = new ServiceLifecycle(host);
                new DasMulli.Win32.ServiceUtils.Win32ServiceHost(service).Run();
                return;
            }
            else
            {
                host.Start();
                Console.WriteLine(@"Server is running, press Ctrl + C to exit.");
                host.WaitForShutdown();
                // After shutdown the host lifetime is disposed explicitly when it supports
                // disposal, before the host itself is disposed.
                IDisposable disposable = host.Services.GetService<IHostLifetime>() as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            host.Dispose();
        }
        private void StartService(SvcStartCliOptionsBase options)
        {
            try
            {
                this.serviceManager.Value.Start();
                this.webConfiguration.PrintListeningEndpoints();
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                zalbenor.Output.Screen.Warning(@"The service takes too long to start. Please check the log file or the event log for more details.");
                Serilog.Log.Error(ex, "The service takes too long to start.");
                throw;
            }
        }
        internal static void LogListening(string name, IPEndPoint endpoint)
        {
            var text = string.Format("Now listening on: {0}://{1}", name, endpoint);
            Console.WriteLine(@"  " + text);
            Serilog.Log.Information("Now listening on: {0}.", text);
        }
        private void ConfigureWebHostBuilder(IWebHostBuilder builder)
        {
            builder.UseKestrel(delegate (KestrelServerOptions options)
            {
                var bindings = this.webConfiguration.Bindings;
                // Startup fails at once with no bindings, since Kestrel would otherwise fall back
                // to its own default address.
                if (bindings == null || this.webConfiguration.Bindings.Length == 0)
                {
                    throw new ApplicationException("Bindings are not configured.");
                }
                // A binding can expand to several endpoints, each with its own certificate or
                // none; every pair becomes a separate listener.
                foreach (var option in this.webConfiguration.Bindings.SelectMany((Rebex.SftpServer.WebConfig.Binding x) => x.GetEndpointCertificatePairs()))
                {
                    options.Listen(option.Item1, delegate (ListenOptions listenOptions)
                    {
                        // A certificate means HTTPS on that endpoint; without one the endpoint is
                        // served as plain HTTP.
                        if (option.Item2 != null)
                        {
                            listenOptions.UseHttps((X509Certificate2)option.Item2);
                            CliRunner.LogListening("HTTPS", option.Item1);
                            return;
                        }
                        CliRunner.LogListening("HTTP", option.Item1);
                    });
                }
            }).UseContentRoot(Directory.GetCurrentDirectory()).UseStartup<Startup>().UseSerilog(null, false, null)
                // The controllers read the admin's own settings (the status page: its bindings).
                .ConfigureServices(services => services.AddSingleton(this.webConfiguration));
        }
    }
    /// <summary>
    /// Validates paths of users.
    /// </summary>
    public interface IUserPathValidator
    {
        /// <summary>
        /// Validates that the given path exists and is readable.
        /// </summary>
        /// <param name="username">User name.</param>
        /// <param name="userPath">path relative to the user's root.</param>
        ValidateUserPathResult ValidateUserPath(string username, string userPath);
    }
}
