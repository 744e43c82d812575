/*
 * Wires the server side of two Fable.Remoting APIs onto ASP.NET Core's HttpContext, one public and
 * one authenticated, each with its own error handler. For each request the authenticated
 * implementation is built by bpkbf. It may first sleep for a configured delay, then wraps the
 * request's service provider and the context, and turns each operation object into a remote
 * function through the handler's ktehx or tnmvk. The resulting functions are passed by position
 * into a single IServerAuthenticated record. CustomError is a single-string record that orders by
 * ordinal string comparison.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using Microsoft.FSharp.Core;

namespace qkgxu
{
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class gupcb
    {
        /// <summary>
        /// Expression-bodied, so cmyis.ztmtm is read again on every access rather than captured
        /// once, and any change to it is seen by the next request.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.TimeSpan blbko => cmyis.ztmtm;
        /// <summary>
        /// Builds a fresh IServerAuthenticated for one HttpContext, so no state is kept between
        /// requests beyond what the resolved services hold. Every remote function is wrapped by the
        /// same handler instance, which sees this request's context.
        /// </summary>
        internal static global::Rebex.DorviFen.WA.Shared.IServerAuthenticated bpkbf(global::Microsoft.AspNetCore.Http.HttpContext context)
        {
            // The F# generic comparison acts as an ordinary TimeSpan greater-than, so a zero or
            // negative delay skips the sleep. The guard also keeps negative values away from
            // Thread.Sleep, which throws for any negative span other than minus one millisecond.
            if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericGreaterThanIntrinsic<global::System.TimeSpan>(blbko, global::System.TimeSpan.Zero))
            {
                // Blocks the calling thread for the full delay before any operation is built. With
                // a delay of 500 ms, every request pays half a second up front even if it only
                // reads a value.
                global::System.Threading.Thread.Sleep(blbko);
            }

            // Each zxxtc<T>() call on this wrapper is cast straight to T. If the returned object
            // is not a T, the cast throws InvalidCastException and the request fails before the
            // record is built.
            var services = new global::qkgxu.aqxto(context.RequestServices);
            // The handler offers two wrapping forms. ktehx is given both an input type and a
            // result type, while tnmvk is given only a result type. The choice must match the
            // shape of the operation object passed in.
            var handler = new global::qkgxu.gupcb.hklvd(context);
            // Unlike most operations here, this one is handed an object taken out of the wrapper
            // (a zwrul) rather than the wrapper itself.
            var applyLicense = handler.ktehx<string, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>(new global::qkgxu.gupcb.cebke(((global::qkgxu.zwrul)services.zxxtc<global::qkgxu.zwrul>())));
            // Failure and success share UserEditModel here, so a rejected model comes back in the
            // Error case of the FSharpResult. updateUser below has this same type.
            var createUser = handler.ktehx<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>(new global::qkgxu.gupcb.joomz(services));
            var getAuditUsers = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.AuditUsers>(new global::qkgxu.gupcb.oepmf(services));
            var updateUser = handler.ktehx<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UserEditModel, global::Rebex.DorviFen.WA.Shared.UserEditModel>>(new global::qkgxu.gupcb.nmjef(services));
            var getAppStatus = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.AppStatusDetails>(new global::qkgxu.gupcb.tibaw(services));
            var checkVersion = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.CheckVersionResult>(new global::qkgxu.gupcb.roude(services));
            // Takes a static function value and no services, so certificate creation uses nothing
            // from this request's service provider. The same holds for the algorithm list,
            // certificate, private-key and public-key parsers further down.
            var createSelfSignedCertificate = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SelfSignedCertificateData>>(global::qkgxu.gupcb.brrzg.cjgik);
            var getConfigFile = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.ConfigFileContents>(new global::qkgxu.gupcb.bqhfz(services));
            // qupuz<T> pairs the services wrapper with a per-section static value to produce a
            // no-argument getter for T. The same helper serves each read of a configuration
            // section below, with only the type and the static value changing.
            var getFtpSettings = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>(services, global::qkgxu.gupcb.tbqoe.dkfix));
            var getIpFilter = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>(services, global::qkgxu.gupcb.arxaw.hmwao));
            var getSshEndpoints = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>(services, global::qkgxu.gupcb.jbokk.qbyzf));
            // The log type chosen by the caller is the input, and a LogOverview is returned
            // directly rather than inside an FSharpResult.
            var getLogOverview = handler.ktehx<global::Rebex.DorviFen.Shared.LogType, global::Rebex.DorviFen.WA.Shared.LogOverview>(new global::qkgxu.gupcb.jrxdb(services));
            var getLoggingSection = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>(services, global::qkgxu.gupcb.xcpto.qwatl));
            var getSshAlgorithms = handler.tnmvk<global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>(global::qkgxu.gupcb.rqrom.dvrxf);
            // akzmf is the two-type counterpart of qupuz: it yields a function from an
            // SshAlgorithmFamily to the model for that family instead of a no-argument getter.
            var getSshAlgorithmsModel = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>(global::qkgxu.gupcb.akzmf<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>(services, global::qkgxu.gupcb.dyzkb.gmkon));
            var getSshKeys = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>(services, global::qkgxu.gupcb.gcpmh.qxzbg));
            var getSshShellSection = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>(services, global::qkgxu.gupcb.vydlg.pxefh));
            var getSshSection = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>(services, global::qkgxu.gupcb.azpvo.wnbxq));
            var getUsersSection = handler.tnmvk<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>(global::qkgxu.gupcb.qupuz<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>(services, global::qkgxu.gupcb.bvfnt.faves));
            var getUsers = handler.tnmvk<global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>(new global::qkgxu.gupcb.mtdky(services));
            var setUsersLockout = handler.ktehx<global::Rebex.DorviFen.WA.Shared.UsersLockoutModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>(new global::qkgxu.gupcb.nmyid(services));
            var loadCertificates = handler.ktehx<global::Microsoft.FSharp.Collections.FSharpList<string>, global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.CertificateLoadResult>>(global::qkgxu.gupcb.gkxxe.hkzqu);
            var loadPrivateKeys = handler.ktehx<global::Microsoft.FSharp.Collections.FSharpList<string>, global::Microsoft.FSharp.Collections.FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.PrivateKeyLoadResult>>(global::qkgxu.gupcb.iidth.ydarx);
            var parsePublicKeyFile = handler.ktehx<byte[], global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.PublicKeyModel[], string>>(global::qkgxu.gupcb.ahuik.lrgqb);
            var parsePublicKey = handler.ktehx<string, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.PublicKeyModel, string>>(global::qkgxu.gupcb.oorwk.qijgt);
            var handleText = handler.ktehx<string, global::Microsoft.FSharp.Core.Unit>(new global::qkgxu.gupcb.suekk(services));
            var resetConfiguration = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ResetConfigurationOption, global::Microsoft.FSharp.Core.FSharpOption<string>>(new global::qkgxu.gupcb.yfdvx(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            // The only operation given a FluentValidation validator, typed for
            // ServerConfigurationYaml, presumably so a supplied configuration text can be checked
            // before it is applied.
            var applyConfigFile = handler.ktehx<string, global::Microsoft.FSharp.Core.FSharpResult<global::Microsoft.FSharp.Core.Unit, string>>(new global::qkgxu.gupcb.amdrm(((global::FluentValidation.IValidator<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml>)services.zxxtc<global::FluentValidation.IValidator<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml>>())));
            // The FTP and SSH endpoint savers receive the whole services wrapper, while the other
            // section savers receive only the upkiv instance.
            var saveFtpSettings = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpSettingsModel>>(new global::qkgxu.gupcb.tevce(services));
            var saveSshEndpoints = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel>>(new global::qkgxu.gupcb.igcpl(services));
            var saveLoggingSection = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>>(new global::qkgxu.gupcb.pzyam(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            var saveIpFilter = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.IPFilterModel>>(new global::qkgxu.gupcb.nsexh(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            var saveSshAlgorithms = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>>(new global::qkgxu.gupcb.rcaaa(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            var saveSshKeys = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>>(new global::qkgxu.gupcb.ehxzx(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            var saveSshShellSection = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>>(new global::qkgxu.gupcb.qponn(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            var saveSshSection = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>>(new global::qkgxu.gupcb.nbtve(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            var saveUsersSection = handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>>(new global::qkgxu.gupcb.aageo(((global::qkgxu.upkiv)services.zxxtc<global::qkgxu.upkiv>())));
            // The record constructor is positional, and its order differs from the order the
            // locals were created in. Some arguments share a type, such as createUser and
            // updateUser in the second and sixth slots. Swapping those would still compile but
            // would route calls to the wrong operation. Four operations, including the service
            // action that yields a ServiceStatus or ServiceActionError, are wrapped inline here
            // rather than named.
            return new global::Rebex.DorviFen.WA.Shared.IServerAuthenticated(getAppStatus, createUser, getAuditUsers, checkVersion, createSelfSignedCertificate, updateUser, getConfigFile, getFtpSettings, getIpFilter, getSshEndpoints, getLogOverview, getLoggingSection, getSshAlgorithmsModel, getSshAlgorithms, getSshKeys, getSshSection, getSshShellSection, getUsersSection, handler.tnmvk<global::Rebex.DorviFen.WA.Shared.UserEditModel>(new global::qkgxu.gupcb.dbjtj(services)), handler.ktehx<string, global::Rebex.DorviFen.WA.Shared.UserEditModel>(new global::qkgxu.gupcb.fkqxs(services)), handler.ktehx<string, global::Rebex.DorviFen.WA.Shared.LockoutType<global::System.DateTime>>(new global::qkgxu.gupcb.dznqa(services)), getUsers, loadCertificates, parsePublicKeyFile, loadPrivateKeys, setUsersLockout, parsePublicKey, handleText, resetConfiguration, applyConfigFile, saveFtpSettings, saveIpFilter, saveSshEndpoints, saveLoggingSection, saveSshAlgorithms, saveSshKeys, saveSshSection, saveSshShellSection, saveUsersSection, applyLicense, handler.ktehx<global::Rebex.DorviFen.WA.Shared.ServiceActionType, global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.ServiceStatus, global::Rebex.DorviFen.WA.Shared.ServiceActionError>>(new global::qkgxu.gupcb.wlpay(services)));
        }

        /// <summary>
        /// Assembles the options for the public interface. createApi starts them, withErrorHandler
        /// attaches ukwlv.nguun to turn exceptions into an ErrorResult, and fromContext supplies
        /// jogfv.wivoc. Fable.Remoting calls that function per request with the current
        /// HttpContext.
        /// </summary>
        public static global::Fable.Remoting.Server.RemotingOptions<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerPublic> nljdo()
        {
            return global::Fable.Remoting.Server.Remoting.fromContext<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerPublic>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerPublic>)global::qkgxu.gupcb.jogfv.wivoc, global::Fable.Remoting.Server.Remoting.withErrorHandler<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerPublic>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Exception, global::Microsoft.FSharp.Core.FSharpFunc<global::Fable.Remoting.Server.RouteInfo<global::Microsoft.AspNetCore.Http.HttpContext>, global::Fable.Remoting.Server.ErrorResult>>)global::qkgxu.gupcb.ukwlv.nguun, global::Fable.Remoting.Server.Remoting.createApi<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerPublic>()));
        }

        /// <summary>
        /// Built the same way as nljdo but for IServerAuthenticated, with its own factory
        /// (xbsag.cdnhh) and its own error handler (vkbou.vhqyr). The two APIs therefore report
        /// failures independently.
        /// </summary>
        public static global::Fable.Remoting.Server.RemotingOptions<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerAuthenticated> gpolu()
        {
            return global::Fable.Remoting.Server.Remoting.fromContext<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerAuthenticated>((global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerAuthenticated>)global::qkgxu.gupcb.xbsag.cdnhh, global::Fable.Remoting.Server.Remoting.withErrorHandler<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerAuthenticated>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Exception, global::Microsoft.FSharp.Core.FSharpFunc<global::Fable.Remoting.Server.RouteInfo<global::Microsoft.AspNetCore.Http.HttpContext>, global::Fable.Remoting.Server.ErrorResult>>)global::qkgxu.gupcb.vkbou.vhqyr, global::Fable.Remoting.Server.Remoting.createApi<global::Microsoft.AspNetCore.Http.HttpContext, global::Rebex.DorviFen.WA.Shared.IServerAuthenticated>()));
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed partial class CustomError : global::System.IEquatable<global::qkgxu.gupcb.CustomError>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::qkgxu.gupcb.CustomError>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The only state of the record, set once in the constructor and never reassigned in
            /// the code shown.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string ljvna;
            /// <summary>
            /// Read-only view of the message. Field index 0 marks it as the record's first and only
            /// field for F# reflection and printing.
            /// </summary>
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public string bopvi
            {
                [global::System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return ljvna;
                }
            }
            /// <summary>
            /// DynamicDependency tells the trimmer to keep this type's public and non-public fields
            /// and properties whenever the constructor is kept. This matters because %+A in
            /// ToString and any reflection-based serializer reach those members by reflection.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::qkgxu.gupcb.CustomError))]
            public CustomError(string message)
            {
                ljvna = message;
            }
            /// <summary>
            /// The %+A format prints the record structurally, including its field name and message,
            /// rather than just the type name.
            /// </summary>
            public override string ToString()
            {
                return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::qkgxu.gupcb.CustomError, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::qkgxu.gupcb.CustomError, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::qkgxu.gupcb.CustomError>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by ordinal, case-sensitive comparison of the messages, so "B" sorts before
            /// "a" because code 66 is less than 97. A non-null instance compares greater than null,
            /// so nulls sort first.
            /// </summary>
            public int CompareTo(global::qkgxu.gupcb.CustomError obj)
            {
                if ((object)this != null)
                {
                    if (obj != null)
                    {
                        // CompareOrdinal itself treats a null message as less than any non-null
                        // one. Two records with null messages therefore compare equal.
                        return global::System.String.CompareOrdinal(ljvna, obj.ljvna);
                    }
                    return 1;
                }
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The cast throws InvalidCastException for an object that is not a CustomError. A null
            /// argument casts cleanly and reaches the greater-than-null branch, returning 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((global::qkgxu.gupcb.CustomError)obj);
            }

            /// <summary>
            /// Structural comparison entry point. It casts like the non-generic overload and then
            /// orders by the same ordinal comparison of messages, so sorting with any comparer
            /// gives the same result as CompareTo.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                var other = (global::qkgxu.gupcb.CustomError)obj;
                // The branches mirror the typed CompareTo: a non-null instance is greater than
                // null, and two nulls are equal.
                if ((object)this != null)
                {
                    if ((global::qkgxu.gupcb.CustomError)obj != null)
                    {
                        return global::System.String.CompareOrdinal(ljvna, other.ljvna);
                    }
                    return 1;
                }
                if ((global::qkgxu.gupcb.CustomError)obj != null)
                {
                    return -1;
                }
                return 0;
            }
        }

    }
}
