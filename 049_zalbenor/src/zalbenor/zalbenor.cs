/*
 * Adapts configuration and service-control data into the shapes used by a shared UI layer, as a
 * set of F# function objects. The UI conversion copies four UICustomization strings into UIDetails
 * and falls back to a default for each one that is null. The LogFiles closures form small steps:
 * take the logging section from a YAML configuration, pick its server or access subsection, read
 * the location and normalize it, and sort log file entries newest first. ServiceActions turns a
 * start, stop or restart request into an F# async that awaits the service task. It maps the
 * outcome to Ok with the converted status, or to Error with message, code and status. Closures
 * that capture no state expose one shared Instance, while the capturing ones are built for each
 * call.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace zalbenor
{
    using Microsoft.FSharp.Core;

    public static partial class DorviFenDefaultApi
    {
        /// <summary>
        /// Module holding the conversion from the data-layer UICustomization to the shared
        /// UIDetails record.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        public static class UICustomizationConversion
        {
            /// <summary>
            /// Each of the four fields goes through the same two steps: a null string becomes None,
            /// and None is replaced by the matching field of UIDetails.__nb33dd13166398553cd5017e3.
            /// Only null triggers the fallback, so an empty string is kept as is. For example,
            /// TitleLong null with TitleShort "X" gives that object's titleLong and "X".
            /// </summary>
            public static Rebex.DorviFen.WA.Shared.UIDetails convertToFableUIDetails(Rebex.DorviFen.Common.Data.UICustomization uiCustomization)
            {
                // titleLong and item are reused as scratch for all four fields: item first holds
                // the customization value, then the default.
                FSharpOption<string> titleLong;
                string item = uiCustomization.TitleLong;
                FSharpOption<string> value = item == null ? null : FSharpOption<string>.Some(item);
                titleLong = value;
                // Overwriting item here is fine, because the customization value is already
                // captured in the option on the line above.
                item = Rebex.DorviFen.WA.Shared.UIDetails.__nb33dd13166398553cd5017e3.titleLong;
                string object1 = titleLong == null
                                      ? item
                                      : titleLong.Value;
                item = uiCustomization.TitleShort;
                FSharpOption<string> value2 = item == null ? null : FSharpOption<string>.Some(item);
                titleLong = value2;
                item = Rebex.DorviFen.WA.Shared.UIDetails.__nb33dd13166398553cd5017e3.titleShort;
                string object2 = titleLong == null
                                      ? item
                                      : titleLong.Value;
                item = uiCustomization.LogoUrl;
                FSharpOption<string> value3 = item == null ? null : FSharpOption<string>.Some(item);
                titleLong = value3;
                item = Rebex.DorviFen.WA.Shared.UIDetails.__nb33dd13166398553cd5017e3.logoUrl;
                string object3 = titleLong == null
                                      ? item
                                      : titleLong.Value;
                item = uiCustomization.LogoAltText;
                FSharpOption<string> value4 = item == null ? null : FSharpOption<string>.Some(item);
                titleLong = value4;
                item = Rebex.DorviFen.WA.Shared.UIDetails.__nb33dd13166398553cd5017e3.logoAltText;
                string object4 = titleLong == null
                                      ? item
                                      : titleLong.Value;
                // The argument order must match the UIDetails constructor: long title, short
                // title, logo URL, logo alt text.
                return new Rebex.DorviFen.WA.Shared.UIDetails(object1, object2, object3, object4);
            }
        }
    }

    internal static class IdleTimeoutDefaults
    {
        /// <summary>
        /// A zero-length TimeSpan, created once when the type initializes and hidden from debugger
        /// variable views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly TimeSpan noTimeout = TimeSpan.FromSeconds(0);
    }

    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Auth
    {
        /// <summary>
        /// Every read returns the one object held by AuthSync, so code locking on either member
        /// locks the same monitor.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static object syncRoot
        {
            get
            {
                return AuthSync.syncRoot;
            }
        }
    }

    internal static class AuthSync
    {
        /// <summary>
        /// Created once during type initialization and readonly, so the lock identity never
        /// changes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly object syncRoot = new object();
    }

    internal static class LogFiles
    {
        /// <summary>
        /// Null maps to None, which FSharpOption represents as null, and anything else is wrapped
        /// in Some. This gives callers an option instead of a nullable reference.
        /// </summary>
        internal static FSharpOption<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml> tryGetLogging(Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml logging)
        {
            if (logging == null)
            {
                return null;
            }
            return FSharpOption<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml>.Some(logging);
        }

        [Serializable]
        internal sealed class GetLoggingSection : FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, FSharpOption<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml>>
        {
            [DebuggerNonUserCode]
            internal GetLoggingSection()
            {
            }

            /// <summary>
            /// First step of the log-location chain. It dereferences x, so a null configuration
            /// throws instead of yielding None.
            /// </summary>
            public override FSharpOption<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml> Invoke(Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml x)
            {
              return LogFiles.tryGetLogging(x.Logging);
            }

            /// <summary>
            /// The closure holds no state, so one shared instance serves every caller.
            /// </summary>
            internal static readonly GetLoggingSection Instance = new GetLoggingSection();
        }

        [Serializable]
        internal sealed class GetServerLogSection : FSharpFunc<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml, Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection>
        {
            [DebuggerNonUserCode]
            internal GetServerLogSection()
            {
            }

            /// <summary>
            /// Selects the server subsection of a logging section that the previous step found to
            /// be present.
            /// </summary>
            public override Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection Invoke(Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml _arg2)
            {
              return _arg2.Server;
            }

            internal static readonly GetServerLogSection Instance = new GetServerLogSection();
        }

        [Serializable]
        internal sealed class GetServerLogLocation : FSharpFunc<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection, string>
        {
            [DebuggerNonUserCode]
            internal GetServerLogLocation()
            {
            }

            /// <summary>
            /// Reads the raw location of whichever log subsection it is given, before
            /// normalization.
            /// </summary>
            public override string Invoke(Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection _arg3)
            {
              return _arg3.Location;
            }

            internal static readonly GetServerLogLocation Instance = new GetServerLogLocation();
        }

        [Serializable]
        internal sealed class NormalizeServerLocation : FSharpFunc<string, string>
        {
            [DebuggerNonUserCode]
            internal NormalizeServerLocation()
            {
            }

            /// <summary>
            /// Uses the same helper as NormalizeAccessLocation, so server and access locations get
            /// identical treatment.
            /// </summary>
            public override string Invoke(string location)
            {
              return StringExtensions.String.NormalizePossibleNull(location);
            }

            internal static readonly NormalizeServerLocation Instance = new NormalizeServerLocation();
        }

        [Serializable]
        internal sealed class GetAccessLogSection : FSharpFunc<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml, Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection>
        {
            [DebuggerNonUserCode]
            internal GetAccessLogSection()
            {
            }

            /// <summary>
            /// Access-log counterpart of GetServerLogSection, which selects the Access subsection
            /// instead of Server.
            /// </summary>
            public override Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection Invoke(Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml _arg4)
            {
              return _arg4.Access;
            }

            internal static readonly GetAccessLogSection Instance = new GetAccessLogSection();
        }

        [Serializable]
        internal sealed class GetAccessLogLocation : FSharpFunc<Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection, string>
        {
            [DebuggerNonUserCode]
            internal GetAccessLogLocation()
            {
            }

            /// <summary>
            /// Same reading as GetServerLogLocation, kept as a separate closure for the access-log
            /// chain.
            /// </summary>
            public override string Invoke(Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection _arg5)
            {
              return _arg5.Location;
            }

            internal static readonly GetAccessLogLocation Instance = new GetAccessLogLocation();
        }

        [Serializable]
        internal sealed class NormalizeAccessLocation : FSharpFunc<string, string>
        {
            [DebuggerNonUserCode]
            internal NormalizeAccessLocation()
            {
            }

            public override string Invoke(string location)
            {
              return StringExtensions.String.NormalizePossibleNull(location);
            }

            internal static readonly NormalizeAccessLocation Instance = new NormalizeAccessLocation();
        }

        [Serializable]
        internal sealed class GetWebLogLocation : FSharpFunc<Rebex.SftpServer.Config.WebLoggingSection, string>
        {
            [DebuggerNonUserCode]
            internal GetWebLogLocation()
            {
            }

            /// <summary>
            /// The web logging section already exposes a normalized location, so this chain has no
            /// separate normalize step.
            /// </summary>
            public override string Invoke(Rebex.SftpServer.Config.WebLoggingSection _arg6)
            {
              return _arg6.NormalizedLocation;
            }

            internal static readonly GetWebLogLocation Instance = new GetWebLogLocation();
        }

        [Serializable]
        internal sealed class CompareByNewestFirst : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Rebex.DorviFen.Shared.LogFileInfo, Rebex.DorviFen.Shared.LogFileInfo, int>
        {
            [DebuggerNonUserCode]
            internal CompareByNewestFirst()
            {
            }

            /// <summary>
            /// Arguments are passed to Compare in reverse (b before a), which makes ascending sorts
            /// put the newest timestamp first. For example, a at 10:00 and b at 11:00 gives
            /// Compare(11:00, 10:00) = 1, so a sorts after b. Equal timestamps return 0. The
            /// optimized two-argument closure base allows both entries to be passed in one call.
            /// </summary>
            public override int Invoke(Rebex.DorviFen.Shared.LogFileInfo a, Rebex.DorviFen.Shared.LogFileInfo b)
            {
              return DateTime.Compare(b.timestamp, a.timestamp);
            }

            internal static readonly CompareByNewestFirst Instance = new CompareByNewestFirst();
        }
    }

    /// <summary>
    /// F# callers must qualify members with the module name, as in ServiceActions.X.
    /// </summary>
    [RequireQualifiedAccess]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class ServiceActions
    {
      [Serializable]
      internal sealed class MapActionResult : FSharpFunc<Rebex.SftpServer.Service.ServiceActionResult, FSharpAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>>
      {
        [DebuggerNonUserCode]
        internal MapActionResult()
        {
        }

        /// <summary>
        /// The status is converted in both branches, so a failed action still reports the service's
        /// current state alongside the error message and code. Success becomes Ok(status), and
        /// failure becomes Error(ServiceActionError(Error, ErrorCode, status)).
        /// </summary>
        public override FSharpAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>> Invoke(Rebex.SftpServer.Service.ServiceActionResult actionResult)
        {
          FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError> res;
          if (actionResult.Success)
          {
            Rebex.DorviFen.WA.Shared.ServiceStatus arg0 = ServiceStatusConversion.Status.toShared(actionResult.Status);
            res = FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>.NewOk(arg0);
          }
          else
          {
            int retCode = ((actionResult.ErrorCode));
            Rebex.DorviFen.WA.Shared.ServiceStatus arg0 = ServiceStatusConversion.Status.toShared(actionResult.Status);
            res = FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>.NewError(new Rebex.DorviFen.WA.Shared.ServiceActionError(actionResult.Error, retCode, arg0));
          }
          // The result is computed eagerly here. The async built next only hands it to its
          // continuation, without further work.
          FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError> res2 = res;
          return AsyncPrimitives.MakeAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>(new ReturnActionResult(res2));
        }

        internal static readonly MapActionResult Instance = new MapActionResult();
      }

        [Serializable]
        internal sealed class ReturnActionResult : FSharpFunc<AsyncActivation<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>, AsyncReturn>
        {
            /// <summary>
            /// Set once by the constructor and read by Invoke each time the async runs.
            /// </summary>
            public FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError> result;

            [DebuggerNonUserCode]
            internal ReturnActionResult(FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError> p0)
            {
                result = p0;
            }

            public override AsyncReturn Invoke(AsyncActivation<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>> ctxt)
            {
                // Delivers the stored result to the success continuation carried by ctxt.
                return AsyncActivation<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>.Success(
                    ctxt, result);
            }
        }

        [Serializable]
        internal sealed class BindActionResult : FSharpFunc<AsyncActivation<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>, AsyncReturn>
        {
            /// <summary>
            /// Async that produces the raw service action result.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpAsync<Rebex.SftpServer.Service.ServiceActionResult> source;
            /// <summary>
            /// Continuation that maps the raw result; RunServiceAction passes
            /// MapActionResult.Instance here.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Rebex.SftpServer.Service.ServiceActionResult, FSharpAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>> binder;

            [DebuggerNonUserCode]
            internal BindActionResult(FSharpAsync<Rebex.SftpServer.Service.ServiceActionResult> p0, FSharpFunc<Rebex.SftpServer.Service.ServiceActionResult, FSharpAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>> p1)
            {
                source = p0;
                binder = p1;
            }

            public override AsyncReturn Invoke(AsyncActivation<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>> ctxt)
            {
                // Runs source, then feeds its value to binder and continues with ctxt. This is the
                // bind step that links the awaited task to the mapping.
                return AsyncPrimitives.Bind<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>, Rebex.SftpServer.Service.ServiceActionResult>(
                    ctxt, source, binder
                );
            }
        }

        [Serializable]
        internal sealed class RunServiceAction : FSharpFunc<Unit, FSharpAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>>
        {
            public ServiceControl service;
            public Rebex.DorviFen.WA.Shared.ServiceActionType actionType;

            [DebuggerNonUserCode]
            internal RunServiceAction(ServiceControl x, Rebex.DorviFen.WA.Shared.ServiceActionType y)
            {
                service = x;
                actionType = y;
            }

            public override FSharpAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
            {
                Task<Rebex.SftpServer.Service.ServiceActionResult> task;
                // Tag 1 stops and tag 2 restarts the service. Tag 0 and any other tag start it.
                switch (actionType.Tag) {
                    case 1:
                        // The service method is called when Invoke runs, not when the returned
                        // async is started.
                        task = service.StopService();
                        break;
                    case 2:
                        task = service.RestartService();
                        break;
                    case 0:
                    default:
                        task = service.StartService();
                        break;
                }
                // Only a task that completes is mapped by MapActionResult. A faulted task surfaces
                // as an exception from the async, not as an Error result.
                FSharpAsync<Rebex.SftpServer.Service.ServiceActionResult> awaited = FSharpAsync.AwaitTask<Rebex.SftpServer.Service.ServiceActionResult>(task);
                // Chains the awaited task into MapActionResult, so the final async yields a Result
                // of shared status or action error.
                return AsyncPrimitives.MakeAsync<FSharpResult<Rebex.DorviFen.WA.Shared.ServiceStatus, Rebex.DorviFen.WA.Shared.ServiceActionError>>(new BindActionResult(awaited, MapActionResult.Instance));
            }

        }

        [Serializable]
        internal sealed class ReturnServiceStatus : FSharpFunc<AsyncActivation<Rebex.SftpServer.Service.ServiceStatus>, AsyncReturn>
        {
          /// <summary>
          /// Status captured when the closure is built and returned unchanged on every run.
          /// </summary>
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public Rebex.SftpServer.Service.ServiceStatus status;

          [DebuggerNonUserCode]
          internal ReturnServiceStatus(Rebex.SftpServer.Service.ServiceStatus p0)
          {
            status = p0;
          }

          public override AsyncReturn Invoke(AsyncActivation<Rebex.SftpServer.Service.ServiceStatus> ctxt)
          {
            // Completes immediately with the captured status through the continuation in ctxt.
            return AsyncActivation<Rebex.SftpServer.Service.ServiceStatus>.Success(ctxt, status);
          }
        }

        [Serializable]
        internal sealed class GetServiceStatus : FSharpFunc<Unit, FSharpAsync<Rebex.SftpServer.Service.ServiceStatus>>
        {
          [DebuggerBrowsable(DebuggerBrowsableState.Never)]
          public Rebex.SftpServer.Service.ServiceStatus status;

          [DebuggerNonUserCode]
          internal GetServiceStatus(Rebex.SftpServer.Service.ServiceStatus status)
          {
            this.status = status;
          }

          /// <summary>
          /// No service is queried here. Every run of the returned async yields the status given to
          /// the constructor.
          /// </summary>
          public override FSharpAsync<Rebex.SftpServer.Service.ServiceStatus> Invoke(Unit unitVar)
          {
            return AsyncPrimitives.MakeAsync<Rebex.SftpServer.Service.ServiceStatus>(new ReturnServiceStatus(status));
          }
        }
    }
}
