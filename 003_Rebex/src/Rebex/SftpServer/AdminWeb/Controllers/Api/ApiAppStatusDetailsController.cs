/*
 * Serves the admin web's status reports on how the YAML configuration file loaded. One is an
 * anonymous summary; the other is an antiforgery-protected report that also brings in the
 * configured SFTP endpoints, the web bindings, the services overview and the web-app service's
 * status. Each call reads the repository's current configuration status and derives both the
 * status enum and the error text from that one status object. The constructor asks the injected
 * factory for two service controllers, and Dispose releases them after the base controller.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Models.Configuration;
using Rebex.SftpServer.AdminWeb.Services.Factories;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Service.Server;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.WebConfig;
using System;
using System.Linq;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api
{
    using IServiceController = mhtpo.IServiceController;
    // Inside the namespace: outside it, Config named the namespace Rebex.SftpServer.Config.
    using Config = Rebex.SftpServer.AdminWeb.Utils.Configuration;

    [Route("Api/[action]")]
    public class ApiAppStatusDetailsController : Controller
    {
        /// <summary>
        /// Its Configuration property is read again on every request, so each response reflects the
        /// repository's state at that moment.
        /// </summary>
        readonly Config.IConfigurationRepository _configRepo;
        /// <summary>
        /// One controller for the "RebexDorviFen" service and one for "RebexDorviFenWA"; both are
        /// created in the constructor and disposed here.
        /// </summary>
        readonly IServiceController _serviceController, _waServiceController;
        readonly WebConfiguration _webConfiguration;
        readonly Service.AppMode.ApplicationMode _appMode;
        /// <summary>
        /// Invoked once per GetStatusDetails call, so the overview is requested anew for every
        /// report instead of being kept by the controller.
        /// </summary>
        readonly Func<ServicesOverview> _fServicesOverview;

        public ApiAppStatusDetailsController(Config.IConfigurationRepository configRepo, WebConfiguration webConfiguration, Func<ServicesOverview> fServicesOverview, ICreateServiceController createServiceController, Service.AppMode.ApplicationMode appMode)
        {
            _configRepo = configRepo ?? throw new ArgumentNullException(nameof(configRepo));
            _fServicesOverview = fServicesOverview ?? throw new ArgumentNullException(nameof(fServicesOverview));
            _webConfiguration = webConfiguration ?? throw new ArgumentNullException(nameof(webConfiguration));
            // The factory is checked explicitly because it is only invoked here and never stored.
            if (createServiceController == null) throw new ArgumentNullException(nameof(createServiceController));
            _serviceController = createServiceController.Invoke("RebexDorviFen");
            _waServiceController = createServiceController.Invoke("RebexDorviFenWA");
            _appMode = appMode ?? throw new ArgumentNullException(nameof(appMode));
        }

        /// <summary>
        /// Checks run in a fixed order of precedence. A status with both a ParseException and
        /// SemanticErrors maps to Unparseable, and a Missing status maps to Missing whatever else
        /// it holds. A status with none of the four set throws NotSupportedException.
        /// </summary>
        static ConfigFileStatus ToConfigFileStatus(Config.YamlConfigurationStatus status)
        {
            if (status.Missing) return ConfigFileStatus.Missing;
            if (status.ParseException != null) return ConfigFileStatus.Unparseable;
            if (status.SemanticErrors != null) return ConfigFileStatus.WithErrors;
            if (status.Configuration != null) return ConfigFileStatus.OK;
            throw new NotSupportedException();
        }

        /// <summary>
        /// Uses the same precedence as ToConfigFileStatus for the two error kinds. A Missing or OK
        /// status therefore yields null, and a parse failure hides any semantic errors.
        /// </summary>
        static string? GetError(Config.YamlConfigurationStatus status)
        {
            if (status.ParseException != null) return status.ParseException.ToString();
            if (status.SemanticErrors != null) return status.SemanticErrors.ToString();
            return null;
        }

        public ActionResult<ShellType> GetDefaultShellType()
        {
            var configInFile = _configRepo.Configuration;
            // Rejects both a missing file and a file that did not produce a configuration. If
            // Shell.Type is unset, the enum's default value is returned instead.
            if (configInFile.Missing || configInFile.Configuration == null)
                return BadRequest();

            return configInFile.Configuration.Shell.Type.GetValueOrDefault();
        }

        /// <summary>
        /// Get app status details.
        /// </summary>
        /// <returns>
        /// Returns <see cref="AppStatusDetails" />.
        /// </returns>
        [HttpGet]
        [ValidateAntiForgeryToken]
        public AppStatusDetails GetStatusDetails()
        {
            var configInFile = _configRepo.Configuration;

            var configStatus = ToConfigFileStatus(configInFile);

            // Only an OK configuration contributes endpoints and the shell-command permission. For
            // WithErrors, Unparseable or Missing, the endpoints stay null and the permission stays
            // false.
            bool isConfigOk = configStatus == ConfigFileStatus.OK;

            var endpointConfigInFile = isConfigOk ? EndpointConfigurationModel.FromYamlConfig(configInFile.EndpointConfiguration) : null;
            bool isShellCommandAllowed = isConfigOk && configInFile.Configuration.Shell.AllowShellCommand;

            var serviceOverview = _fServicesOverview();
            // The user is null when the SFTP service entry is not a ServiceStatusInfo. Both
            // terminal flags below depend on that.
            string? serviceUser = (serviceOverview.SftpService as ServiceStatusInfo)?.Service.GetUserCached();
            // An exact, case-sensitive comparison against the literal SYSTEM.
            bool isRunningAsSystem = serviceUser == @"SYSTEM";

            // The terminal flags work like this: with user SYSTEM and shell commands disallowed,
            // non-impersonated use is false and impersonated use is true. With any other named
            // user, the values are the reverse: true and false. With an unknown (null) user, both
            // are true. Without an OK configuration, the endpoint list is an empty array, and each
            // listed binding has its defaults filled in.
            return new AppStatusDetails
                                   {
                                       ConfigDir = SftpServerPaths.ConfigDirectoryDisplayValue,
                                       ConfigError = GetError(configInFile),
                                       ConfigStatus = configStatus,
                                       InstallDir = SftpServerPaths.InstallDirectory,
                                       MachineName = Environment.MachineName,
                                       SftpServerEndpoints = endpointConfigInFile?.Bindings.Select(x => x.FillDefaults()).ToArray() ?? Array.Empty<SftpBindingSectionModel>(),
                                       SftpServiceUser = serviceUser,
                                       SuppressHttpEndpointWarning = _webConfiguration.SuppressHttpEndpointWarning,
                                       TerminalOSSupported = SftpServerTerminalLauncher.IsSupported,
                                       TerminalSupportedForNonImpersonatedUser = isRunningAsSystem == false || isShellCommandAllowed,
                                       TerminalSupportedForImpersonatedUser = isRunningAsSystem || serviceUser == null,
                                       WABindings = _webConfiguration.Bindings.Select(x => x.SchemeAndEndpoint).ToArray(),
                                       WAServiceUser = (serviceOverview.WAService as ServiceStatusInfo)?.Service.GetUserCached(),
                                       WAServiceStatus = _waServiceController.GetStatus()
                                   };
        }

        #region Public API

        /// <summary>
        /// Get app status.
        /// </summary>
        /// <returns>
        /// Returns <see cref="AppStatus" />.
        /// </returns>
        [AllowAnonymous]
        [HttpGet]
        public AppStatus GetStatus()
        {
            // This endpoint allows anonymous access, so it returns only the config status, the
            // error text and the demo flag.
            var configInFile = _configRepo.Configuration;

            return new AppStatus
            {
                ConfigError = GetError(configInFile),
                ConfigStatus = ToConfigFileStatus(configInFile),
                IsDemo = _appMode.IsDemo
            };
        }

        #endregion

        /// <summary>
        /// The base controller is disposed first, then both service controllers, whatever the value
        /// of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _serviceController.Dispose();
            _waServiceController.Dispose();
        }
    }
}
