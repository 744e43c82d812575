/*
 * Builds the Fable.Remoting endpoints for the web UI's server API. PublicApi and AuthenticatedApi
 * return remoting options that build their implementation from each request's HttpContext and send
 * exceptions to separate error handlers. CreateProductionAuthenticatedApi puts the authenticated
 * implementation together. It resolves services from the request's service provider and passes
 * each endpoint function through a WrappedServer bound to the same context. The finished functions
 * go, by position, into the IServerAuthenticated constructor. CustomError is a message record that
 * orders by ordinal string comparison.
 */
using System;
using System.Threading;
using Fable.Remoting.Server;
using FluentValidation;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Config.YamlConfig;
using ServerConfiguration = Rebex.DorviFen.WA.Shared.ServerConfiguration;
using ServiceStatus = Rebex.DorviFen.WA.Shared.ServiceStatus;

namespace Rebex.DorviFen.WA.Server.Impl;

public static partial class HttpServer
{
    /// <summary>
    /// Debug constant for simulating long response times from server. Use 0 for normal behavior.
    /// </summary>
    public static TimeSpan WaitAfterEachSharedServerCallTimeSpan => waitAfterEachSharedServerCall;

    /// <summary>
    /// Builds one IServerAuthenticated for the given request; everything it resolves or captures is
    /// tied to that request's context, so nothing is shared between requests here.
    /// </summary>
    internal static IServerAuthenticated CreateProductionAuthenticatedApi(HttpContext context)
    {
        // The debug delay applies only when the span is positive, so zero or a negative span means
        // no wait. Thread.Sleep blocks the request thread before any endpoint is built.
        if (WaitAfterEachSharedServerCallTimeSpan > TimeSpan.Zero)
        {
            Thread.Sleep(WaitAfterEachSharedServerCallTimeSpan);
        }

        // The resolver and wrapper are both built from the same context; every endpoint below
        // depends on one or both, so they must exist before any wrapping starts.
        var resolver = new JsonResolver(context.RequestServices);
        var wrapper = new WrappedServer(context);

        // Resolved once, when the API is built; the lambda captures this instance and reuses it on
        // every setLicense call.
        var licenseService = resolver.Resolve<LicenseService>();
        // WrapWithSimple is used for functions taking one argument and WrapSimple0 for functions
        // taking none; the type arguments give the argument and result types the client sees.
        var setLicense = wrapper.WrapWithSimple<string, FSharpResult<LicenseModel, string>>(
            licenseKey => licenseService.UpdateLicense(licenseKey));
        var updateLocalUser = wrapper.WrapWithSimple<UserEditModel, FSharpResult<UserEditModel, UserEditModel>>(FuseApiClient.UpdateLocalUser);
        var getAuditedUsers = wrapper.WrapSimple0<AuditUsers>(FuseApiClient.GetAuditedUsers);
        var createLocalUser = wrapper.WrapWithSimple<UserEditModel, FSharpResult<UserEditModel, UserEditModel>>(FuseApiClient.CreateLocalUser);
        var getAppStatusDetails = wrapper.WrapSimple0<AppStatusDetails>(DispatchGetAppStatusDetails);
        var checkVersion = wrapper.WrapSimple0<CheckVersionResult>(FuseApiClient.CheckVersion);
        var generateSelfSignedCert = wrapper.WrapWithSimple<ServerConfiguration.SelfSignedCertificateData,
            FSharpResult<ServerConfiguration.CertificateLoadResult, ServerConfiguration.SelfSignedCertificateData>>(
            ServerConfiguration.certificateGenerateSelfSigned);
        var getConfigFileContents = wrapper.WrapSimple0<ServerConfiguration.ConfigFileContents>(FuseApiClient.GetConfigFileContents);
        // ReadSection is called now, with the resolver and a section selector, and its returned
        // function is what gets wrapped. Each getter below follows the same pattern, and the
        // algorithm getter uses ReadSectionWith because its result depends on a requested
        // SshAlgorithmFamily.
        var getFtpSettingsSection = wrapper.WrapSimple0<ServerConfiguration.FtpSettingsModel>(
            ReadSection<ServerConfiguration.FtpSettingsModel>(resolver, FtpSettingsModel));
        var getIpv4FilterSettingsSection = wrapper.WrapSimple0<ServerConfiguration.IPFilterModel>(
            ReadSection<ServerConfiguration.IPFilterModel>(resolver, IPFilterModel));
        var getSshEndpointValue = wrapper.WrapSimple0<ServerConfiguration.SshEndpointConfigurationModel>(
            ReadSection<ServerConfiguration.SshEndpointConfigurationModel>(resolver, SshEndpointConfigurationModel));
        var getLogs = wrapper.WrapWithSimple<Rebex.DorviFen.Shared.LogType, LogOverview>(FuseApiClient.GetApplicationLogsOverview);
        var getLoggingSection = wrapper.WrapSimple0<ServerConfiguration.LoggingSectionModel>(
            ReadSection<ServerConfiguration.LoggingSectionModel>(resolver, LoggingSectionModel));
        var getSshAlgorithms = wrapper.WrapSimple0<FSharpList<ServerConfiguration.SshAlgorithm>>(FuseApiClient.SshAlgorithms);
        var getSshAlgorithmFamilyValues = wrapper.WrapWithSimple<ServerConfiguration.SshAlgorithmFamily, ServerConfiguration.SshAlgorithmsModel>(
            ReadSectionWith<ServerConfiguration.SshAlgorithmFamily, ServerConfiguration.SshAlgorithmsModel>(
                resolver, ServerConfiguration.getSshAlgorithmSectionFromYamlTemplateConfiguration));
        var getSshKeysSection = wrapper.WrapSimple0<ServerConfiguration.SshKeysModel>(
            ReadSection<ServerConfiguration.SshKeysModel>(resolver, SshKeysModel));
        var getSshShellSection = wrapper.WrapSimple0<ServerConfiguration.SshShellSectionModel>(
            ReadSection<ServerConfiguration.SshShellSectionModel>(resolver, SshShellSectionModel));
        var getSshSection = wrapper.WrapSimple0<ServerConfiguration.SshSectionModel>(
            ReadSection<ServerConfiguration.SshSectionModel>(resolver, SshSectionModel));
        var getUsersSection = wrapper.WrapSimple0<ServerConfiguration.UsersSectionModel>(
            ReadSection<ServerConfiguration.UsersSectionModel>(resolver, UsersSectionModel));
        var getUsers = wrapper.WrapSimple0<FSharpList<UserGridViewModel>>(FuseApiClient.GetAllUsers);
        var setUsersLockout = wrapper.WrapWithSimple<UsersLockoutModel, FSharpResult<UsersLockoutResult, string>>(FuseApiClient.SetUsersLockout);
        var loadPublicKeys = wrapper.WrapWithSimple<FSharpList<string>, FSharpList<ServerConfiguration.CertificateLoadResult>>(
            ServerConfiguration.loadCertificateListFromFilePaths);
        var loadPrivateKeys = wrapper.WrapWithSimple<FSharpList<string>, FSharpList<ServerConfiguration.PrivateKeyLoadResult>>(
            ServerConfiguration.loadPrivateKeyListFromFilePaths);
        var getPrivateKeyInfo = wrapper.WrapWithSimple<byte[], FSharpResult<PublicKeyModel[], string>>(ServerConfiguration.getPrivateKeyInformation);
        var getPublicKeyInfo = wrapper.WrapWithSimple<string, FSharpResult<PublicKeyModel, string>>(ServerConfiguration.getCertificateInformationBase64);
        // Returns Unit, so the client gets only completion or an exception, with no result value
        // to inspect.
        var certificateRegenerateDefaultLocally = wrapper.WrapWithSimple<string, Unit>(FuseLogic.CertificateRegenerateDefaultLocally);

        // The configuration service is resolved here and captured, so every transfer call made
        // through this API instance uses that one resolved instance.
        var transferConfigurationService = resolver.Resolve<ConfigurationService>();
        var transferSelectedConfigurationPartsFrom = wrapper.WrapWithSimple<ResetConfigurationOption, FSharpOption<string>>(
            values => Configuration.transferSelectedConfigurationPartsFrom(values, transferConfigurationService));

        // The validator is resolved once, and each ImportAllYaml call receives it together with
        // the raw YAML text; failures come back as the error string of the result.
        var validator = resolver.Resolve<IValidator<ServerConfigurationYaml>>();
        var importAllYaml = wrapper.WrapWithSimple<string, FSharpResult<Unit, string>>(
            input => FuseApiClient.ImportAllYaml(input, validator));

        // Unlike the setters further down, this lambda and the SSH endpoint one resolve
        // ConfigurationService inside the call, at each invocation, instead of capturing an
        // instance resolved while the API was being built.
        var setFtpSettingsSection = wrapper.WrapWithSimple<ServerConfiguration.FtpSettingsModel,
            FSharpResult<ServerConfiguration.FtpSettingsModel, ServerConfiguration.FtpSettingsModel>>(
            value => Configuration.updateFtpSettingsSection(value, resolver.Resolve<ConfigurationService>()));
        var setSshEndpointValueSection = wrapper.WrapWithSimple<ServerConfiguration.SshEndpointConfigurationModel,
            FSharpResult<ServerConfiguration.SshEndpointConfigurationModel, ServerConfiguration.SshEndpointConfigurationModel>>(
            value => Configuration.updateSshEndpoint(value, resolver.Resolve<ConfigurationService>()));

        // Each remaining setter resolves its own ConfigurationService up front and captures it.
        // Whether these variables refer to one shared instance or to separate ones depends on how
        // the service is registered, not on this code.
        var loggingConfigurationService = resolver.Resolve<ConfigurationService>();
        var setLoggingSection = wrapper.WrapWithSimple<ServerConfiguration.LoggingSectionModel,
            FSharpResult<ServerConfiguration.LoggingSectionModel, ServerConfiguration.LoggingSectionModel>>(
            value => Configuration.updateLoggingSection(value, loggingConfigurationService));

        var ipFilterConfigurationService = resolver.Resolve<ConfigurationService>();
        var setIPFilterSection = wrapper.WrapWithSimple<ServerConfiguration.IPFilterModel,
            FSharpResult<ServerConfiguration.IPFilterModel, ServerConfiguration.IPFilterModel>>(
            value => Configuration.updateIpFilterSection(value, ipFilterConfigurationService));

        var sshAlgorithmsConfigurationService = resolver.Resolve<ConfigurationService>();
        var setSshAlgorithmsSection = wrapper.WrapWithSimple<ServerConfiguration.SshAlgorithmsModel,
            FSharpResult<ServerConfiguration.SshAlgorithmsModel, ServerConfiguration.SshAlgorithmsModel>>(
            value => Configuration.updateSshAlgorithmsSection(value, sshAlgorithmsConfigurationService));

        var sshKeysConfigurationService = resolver.Resolve<ConfigurationService>();
        var setSshKeysSection = wrapper.WrapWithSimple<ServerConfiguration.SshKeysModel,
            FSharpResult<ServerConfiguration.SshKeysModel, ServerConfiguration.SshKeysModel>>(
            value => Configuration.updateSshKeysSection(value, sshKeysConfigurationService));

        var sshShellConfigurationService = resolver.Resolve<ConfigurationService>();
        var setSshShellSection = wrapper.WrapWithSimple<ServerConfiguration.SshShellSectionModel,
            FSharpResult<ServerConfiguration.SshShellSectionModel, ServerConfiguration.SshShellSectionModel>>(
            value => Configuration.updateSshShellSection(value, sshShellConfigurationService));

        var sshConfigurationService = resolver.Resolve<ConfigurationService>();
        var setSshSection = wrapper.WrapWithSimple<ServerConfiguration.SshSectionModel,
            FSharpResult<ServerConfiguration.SshSectionModel, ServerConfiguration.SshSectionModel>>(
            value => Configuration.updateSshSection(value, sshConfigurationService));

        var usersConfigurationService = resolver.Resolve<ConfigurationService>();
        var setUsersSection = wrapper.WrapWithSimple<ServerConfiguration.UsersSectionModel,
            FSharpResult<ServerConfiguration.UsersSectionModel, ServerConfiguration.UsersSectionModel>>(
            value => Configuration.updateUsersSection(value, usersConfigurationService));

        // Arguments are positional and must follow the record's constructor order, which differs
        // from the order the variables are declared above. Four endpoints, namely the new-user
        // template, single-user lookup, user lockout lookup and service dispatch, are wrapped
        // inline here instead of being stored first.
        return new IServerAuthenticated(
            getAppStatusDetails,
            updateLocalUser,
            getAuditedUsers,
            checkVersion,
            generateSelfSignedCert,
            createLocalUser,
            getConfigFileContents,
            getFtpSettingsSection,
            getIpv4FilterSettingsSection,
            getSshEndpointValue,
            getLogs,
            getLoggingSection,
            getSshAlgorithmFamilyValues,
            getSshAlgorithms,
            getSshKeysSection,
            getSshSection,
            getSshShellSection,
            getUsersSection,
            wrapper.WrapSimple0<UserEditModel>(FuseApiClient.GetNewUser),
            wrapper.WrapWithSimple<string, UserEditModel>(FuseApiClient.GetUser),
            wrapper.WrapWithSimple<string, LockoutType<DateTime>>(FuseApiClient.GetUserLockout),
            getUsers,
            loadPublicKeys,
            getPrivateKeyInfo,
            loadPrivateKeys,
            setUsersLockout,
            getPublicKeyInfo,
            certificateRegenerateDefaultLocally,
            transferSelectedConfigurationPartsFrom,
            importAllYaml,
            setFtpSettingsSection,
            setIPFilterSection,
            setSshEndpointValueSection,
            setLoggingSection,
            setSshAlgorithmsSection,
            setSshKeysSection,
            setSshSection,
            setSshShellSection,
            setUsersSection,
            setLicense,
            wrapper.WrapWithSimple<ServiceActionType, FSharpResult<ServiceStatus, ServiceActionError>>(DispatchService)
        );
    }

    /// <summary>
    /// Remoting.fromContext takes a factory that builds an IServerPublic for each request's
    /// HttpContext. The error handler is attached to the base options from createApi before the
    /// factory is added.
    /// </summary>
    public static RemotingOptions<HttpContext, IServerPublic> PublicApi()
    {
        return Remoting.fromContext<HttpContext, IServerPublic>(
            FuncConvert.FromFunc<HttpContext, IServerPublic>(CreatePublicApi),
            Remoting.withErrorHandler<HttpContext, IServerPublic>(
                FuncConvert.FromFunc<Exception, RouteInfo<HttpContext>, ErrorResult>(HandlePublicApiError),
                Remoting.createApi<HttpContext, IServerPublic>()));
    }

    /// <summary>
    /// Same composition as PublicApi, but for the authenticated contract; exceptions from these
    /// endpoints go to HandleAuthenticatedApiError instead of the public handler.
    /// </summary>
    public static RemotingOptions<HttpContext, IServerAuthenticated> AuthenticatedApi()
    {
        return Remoting.fromContext<HttpContext, IServerAuthenticated>(
            FuncConvert.FromFunc<HttpContext, IServerAuthenticated>(CreateAuthenticatedApi),
            Remoting.withErrorHandler<HttpContext, IServerAuthenticated>(
                FuncConvert.FromFunc<Exception, RouteInfo<HttpContext>, ErrorResult>(HandleAuthenticatedApiError),
                Remoting.createApi<HttpContext, IServerAuthenticated>()));
    }

    [Serializable]
    public sealed partial record CustomError(string Message) : IComparable<CustomError>, IComparable
    {
        /// <summary>
        /// Quotes a non-null message and writes a null one as the bare word null. For example,
        /// Message "x" gives { Message = "x" } and a null message gives { Message = null }.
        /// </summary>
        public override string ToString()
        {
            var text = Message is null ? "null" : "\"" + Message + "\"";
            return "{ Message = " + text + " }";
        }

        /// <summary>
        /// A null argument sorts before any instance, so the result is 1. Otherwise messages are
        /// compared by ordinal character codes, not by culture; "B" sorts before "a" because 'B' is
        /// 66 and 'a' is 97.
        /// </summary>
        public int CompareTo(CustomError? other)
        {
            if (other is null)
            {
                return 1;
            }

            return string.CompareOrdinal(Message, other.Message);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when obj is some other type; a null obj
        /// becomes a null CustomError and compares as 1.
        /// </summary>
        public int CompareTo(object? obj)
        {
            return CompareTo((CustomError?)obj);
        }
    }
}
