/*
 * Supplies the F# function objects that the server's remoting endpoints call. Each save class
 * keeps a SectionBindings and passes it, with the incoming model, to the matching SettingsSave
 * method. The user, lockout and service classes keep a BindingContainer and look up their
 * dependencies from it on every call. Each value-returning operation is split into three parts: an
 * outer function that computes the value right away, a Delay body, and a success continuation that
 * gives the stored value to the async activation. The stateless exception handlers and API
 * factories each expose one shared Instance that forwards to ConvertException, CreatePublicApi or
 * CreateAuthenticatedApi.
 */
using System;
using Fable.Remoting.Server;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;

namespace qkgxu
{
    public static partial class EntryPoint
    {
        /// <summary>
        /// The bindings are set once, when the function object is built, so every save through this
        /// instance writes through the same SectionBindings. The returned async comes straight from
        /// SettingsSave.SaveLogging, so the choice between Ok and Error is made there; both cases
        /// carry a LoggingSectionModel.
        /// </summary>
        [Serializable]
        internal sealed class SaveLoggingClosure : FSharpFunc<LoggingSectionModel, FSharpAsync<FSharpResult<LoggingSectionModel, LoggingSectionModel>>>
        {
            /// <summary>
            /// The field is public and writable, so assigning it after construction changes which
            /// bindings later saves go through.
            /// </summary>
            public SectionBindings bindings;

            internal SaveLoggingClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<LoggingSectionModel, LoggingSectionModel>> Invoke(LoggingSectionModel m)
            {
                return SettingsSave.SaveLogging(bindings, m);
            }
        }

        /// <summary>
        /// Works like the logging save, but for IP filter settings, through
        /// SettingsSave.SaveIpFilter. Both result cases carry an IPFilterModel.
        /// </summary>
        [Serializable]
        internal sealed class SaveIpFilterClosure : FSharpFunc<IPFilterModel, FSharpAsync<FSharpResult<IPFilterModel, IPFilterModel>>>
        {
            public SectionBindings bindings;

            internal SaveIpFilterClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<IPFilterModel, IPFilterModel>> Invoke(IPFilterModel m)
            {
                return SettingsSave.SaveIpFilter(bindings, m);
            }
        }

        /// <summary>
        /// Forwards SSH algorithm settings to SettingsSave.SaveSshAlgorithms with the stored
        /// bindings. Both result cases carry an SshAlgorithmsModel.
        /// </summary>
        [Serializable]
        internal sealed class SaveSshAlgorithmsClosure : FSharpFunc<SshAlgorithmsModel, FSharpAsync<FSharpResult<SshAlgorithmsModel, SshAlgorithmsModel>>>
        {
            public SectionBindings bindings;

            internal SaveSshAlgorithmsClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<SshAlgorithmsModel, SshAlgorithmsModel>> Invoke(SshAlgorithmsModel m)
            {
                return SettingsSave.SaveSshAlgorithms(bindings, m);
            }
        }

        /// <summary>
        /// Forwards SSH key settings to SettingsSave.SaveSshKeys with the stored bindings. Nothing
        /// is computed here before the call.
        /// </summary>
        [Serializable]
        internal sealed class SaveSshKeysClosure : FSharpFunc<SshKeysModel, FSharpAsync<FSharpResult<SshKeysModel, SshKeysModel>>>
        {
            public SectionBindings bindings;

            internal SaveSshKeysClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<SshKeysModel, SshKeysModel>> Invoke(SshKeysModel m)
            {
                return SettingsSave.SaveSshKeys(bindings, m);
            }
        }

        /// <summary>
        /// Forwards shell section settings to SettingsSave.SaveShell. These are the same
        /// Server.Shell bindings that the user functions below read their defaults from.
        /// </summary>
        [Serializable]
        internal sealed class SaveShellClosure : FSharpFunc<SshShellSectionModel, FSharpAsync<FSharpResult<SshShellSectionModel, SshShellSectionModel>>>
        {
            public SectionBindings bindings;

            internal SaveShellClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<SshShellSectionModel, SshShellSectionModel>> Invoke(SshShellSectionModel m)
            {
                return SettingsSave.SaveShell(bindings, m);
            }
        }

        /// <summary>
        /// Forwards the SSH section model to SettingsSave.SaveSsh with the stored bindings.
        /// </summary>
        [Serializable]
        internal sealed class SaveSshClosure : FSharpFunc<SshSectionModel, FSharpAsync<FSharpResult<SshSectionModel, SshSectionModel>>>
        {
            public SectionBindings bindings;

            internal SaveSshClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<SshSectionModel, SshSectionModel>> Invoke(SshSectionModel m)
            {
                return SettingsSave.SaveSsh(bindings, m);
            }
        }

        /// <summary>
        /// Forwards the users section model to SettingsSave.SaveUsers. Both result cases carry a
        /// UsersSectionModel.
        /// </summary>
        [Serializable]
        internal sealed class SaveUsersClosure : FSharpFunc<UsersSectionModel, FSharpAsync<FSharpResult<UsersSectionModel, UsersSectionModel>>>
        {
            public SectionBindings bindings;

            internal SaveUsersClosure(SectionBindings bindings)
            {
                this.bindings = bindings;
            }

            public override FSharpAsync<FSharpResult<UsersSectionModel, UsersSectionModel>> Invoke(UsersSectionModel m)
            {
                return SettingsSave.SaveUsers(bindings, m);
            }
        }

        /// <summary>
        /// Builds a blank user edit model from the shell settings as they are when Invoke runs, not
        /// when this object was built. A shell settings change saved earlier therefore shows up in
        /// new user templates.
        /// </summary>
        [Serializable]
        internal sealed class CreateUserClosure : FSharpFunc<Unit, FSharpAsync<UserEditModel>>
        {
            public BindingContainer container;

            internal CreateUserClosure(BindingContainer container)
            {
                this.container = container;
            }

            public override FSharpAsync<UserEditModel> Invoke(Unit unitVar0)
            {
                // The bindings are fetched from the container on every call and are not cached in
                // a field.
                SectionBindings bindings = container.GetBinding<SectionBindings>();
                // Maps the server's UI-side shell settings to ShellDefaults, which
                // UserEditModel.empty uses to fill in the new user.
                ShellDefaults shellDefaults = ShellUiToLogicMapper.Map(bindings.Bindings.Server.Shell);
                UserEditModel model = UserEditModel.empty(shellDefaults);
                // The model is already built at this point, so an exception from GetBinding or the
                // mappers is thrown from Invoke itself, not through the async. Delay only
                // postpones wrapping the finished model.
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<UserEditModel>(new CreateUserAsyncClosure(model));
            }
        }

        /// <summary>
        /// Completes the activation with the stored model and does no other work. Every run of the
        /// async hands back the same model reference.
        /// </summary>
        [Serializable]
        internal sealed class CreateUserSuccessClosure : FSharpFunc<AsyncActivation<UserEditModel>, AsyncReturn>
        {
            public UserEditModel model;

            internal CreateUserSuccessClosure(UserEditModel model)
            {
                this.model = model;
            }

            public override AsyncReturn Invoke(AsyncActivation<UserEditModel> ctxt)
            {
                return AsyncActivation<UserEditModel>.Success(ctxt, model);
            }
        }

        /// <summary>
        /// Body given to Delay. Each time the async is started, it creates a new primitive async
        /// around the same stored model.
        /// </summary>
        [Serializable]
        internal sealed class CreateUserAsyncClosure : FSharpFunc<Unit, FSharpAsync<UserEditModel>>
        {
            public UserEditModel model;

            internal CreateUserAsyncClosure(UserEditModel model)
            {
                this.model = model;
            }

            public override FSharpAsync<UserEditModel> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync<UserEditModel>(new CreateUserSuccessClosure(model));
            }
        }

        [Serializable]
        internal sealed class GetUserClosure : FSharpFunc<string, FSharpAsync<UserEditModel>>
        {
            public BindingContainer container;

            internal GetUserClosure(BindingContainer container)
            {
                this.container = container;
            }

            /// <summary>
            /// Reads the user, then the shell defaults, and maps both into an edit model. All of
            /// this happens right away, before any async runs.
            /// </summary>
            public override FSharpAsync<UserEditModel> Invoke(string username)
            {
                // The repository is looked up from the container on each call, so the read
                // reflects the repository's current contents.
                UsersRepository users = container.GetBinding<UsersRepository>();
                User user = users[username];
                SectionBindings bindings = container.GetBinding<SectionBindings>();
                ShellDefaults shellDefaults = ShellUiToLogicMapper.Map(bindings.Bindings.Server.Shell);
                // The edit model is built from the stored user together with the shell defaults in
                // force right now.
                UserEditModel model = UserLogicToUiMapper.Map(user, shellDefaults, true);
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<UserEditModel>(new GetUserAsyncClosure(model));
            }
        }

        /// <summary>
        /// Success continuation for the user lookup. It gives the activation the edit model that
        /// was computed earlier.
        /// </summary>
        [Serializable]
        internal sealed class GetUserSuccessClosure : FSharpFunc<AsyncActivation<UserEditModel>, AsyncReturn>
        {
            public UserEditModel model;

            internal GetUserSuccessClosure(UserEditModel model)
            {
                this.model = model;
            }

            public override AsyncReturn Invoke(AsyncActivation<UserEditModel> ctxt)
            {
                return AsyncActivation<UserEditModel>.Success(ctxt, model);
            }
        }

        /// <summary>
        /// Delay body for the user lookup. It wraps the stored model in a primitive async each time
        /// it runs.
        /// </summary>
        [Serializable]
        internal sealed class GetUserAsyncClosure : FSharpFunc<Unit, FSharpAsync<UserEditModel>>
        {
            public UserEditModel model;

            internal GetUserAsyncClosure(UserEditModel model)
            {
                this.model = model;
            }

            public override FSharpAsync<UserEditModel> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync<UserEditModel>(new GetUserSuccessClosure(model));
            }
        }

        [Serializable]
        internal sealed class GetLockoutClosure : FSharpFunc<string, FSharpAsync<LockoutType<DateTime>>>
        {
            public BindingContainer container;

            internal GetLockoutClosure(BindingContainer container)
            {
                this.container = container;
            }

            /// <summary>
            /// Reads the stored lockout for the username and converts it with LockoutMapper.ToUi
            /// into the DateTime-based LockoutType used by the UI. This is done before the returned
            /// async is started.
            /// </summary>
            public override FSharpAsync<LockoutType<DateTime>> Invoke(string username)
            {
                LockoutRepository lockouts = container.GetBinding<LockoutRepository>();
                LockoutType<DateTime> lockoutType = LockoutMapper.ToUi(lockouts.GetLockout(username));
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<LockoutType<DateTime>>(new GetLockoutAsyncClosure(lockoutType));
            }
        }

        /// <summary>
        /// Completes the lockout async with the value computed earlier, unchanged.
        /// </summary>
        [Serializable]
        internal sealed class GetLockoutSuccessClosure : FSharpFunc<AsyncActivation<LockoutType<DateTime>>, AsyncReturn>
        {
            public LockoutType<DateTime> lockoutType;

            internal GetLockoutSuccessClosure(LockoutType<DateTime> lockoutType)
            {
                this.lockoutType = lockoutType;
            }

            public override AsyncReturn Invoke(AsyncActivation<LockoutType<DateTime>> ctxt)
            {
                return AsyncActivation<LockoutType<DateTime>>.Success(ctxt, lockoutType);
            }
        }

        /// <summary>
        /// Delay body for the lockout lookup. It creates a new primitive async around the stored
        /// lockout value each time it runs.
        /// </summary>
        [Serializable]
        internal sealed class GetLockoutAsyncClosure : FSharpFunc<Unit, FSharpAsync<LockoutType<DateTime>>>
        {
            public LockoutType<DateTime> lockoutType;

            internal GetLockoutAsyncClosure(LockoutType<DateTime> lockoutType)
            {
                this.lockoutType = lockoutType;
            }

            public override FSharpAsync<LockoutType<DateTime>> Invoke(Unit unitVar)
            {
                return AsyncPrimitives.MakeAsync<LockoutType<DateTime>>(new GetLockoutSuccessClosure(lockoutType));
            }
        }

        [Serializable]
        internal sealed class ServiceActionClosure : FSharpFunc<ServiceActionType, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>
        {
            public BindingContainer container;

            internal ServiceActionClosure(BindingContainer container)
            {
                this.container = container;
            }

            /// <summary>
            /// Only the factory is looked up here. No controller handle is opened until the
            /// returned async is started and the delayed body runs.
            /// </summary>
            public override FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> Invoke(ServiceActionType action)
            {
                ServiceControllerFactory controllerFactory = container.GetBinding<ServiceControllerFactory>();
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<ServiceStatus, ServiceActionError>>(new ServiceActionBodyClosure(action, controllerFactory));
            }
        }

        /// <summary>
        /// Holds the requested action and the factory until the async runs. At that point it opens
        /// a controller handle and runs the operation within it.
        /// </summary>
        [Serializable]
        internal sealed class ServiceActionBodyClosure : FSharpFunc<Unit, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>
        {
            public ServiceActionType action;
            public ServiceControllerFactory controllerFactory;

            internal ServiceActionBodyClosure(ServiceActionType action, ServiceControllerFactory controllerFactory)
            {
                this.action = action;
                this.controllerFactory = controllerFactory;
            }

            public override FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> Invoke(Unit unitVar)
            {
                // Each run asks the factory for a handle under the fixed service name
                // "RebexDorviFen". Using disposes that handle when the inner async ends, whether
                // it returns a result or throws.
                return ExtraTopLevelOperators.DefaultAsyncBuilder.Using<ServiceControllerHandle, FSharpResult<ServiceStatus, ServiceActionError>>(controllerFactory.Invoke("RebexDorviFen"), new ServiceOperationClosure(action));
            }
        }

        [Serializable]
        internal sealed class ServiceOperationClosure : FSharpFunc<ServiceControllerHandle, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>
        {
            public ServiceActionType action;

            internal ServiceOperationClosure(ServiceActionType action)
            {
                this.action = action;
            }

            /// <summary>
            /// Receives the open handle from Using and must not dispose it itself; Using already
            /// does that.
            /// </summary>
            public override FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> Invoke(ServiceControllerHandle svcController)
            {
                // ServiceOperation.Run applies the action to the handle and returns either the
                // resulting ServiceStatus or a ServiceActionError.
                return ServiceOperation.Run(svcController, action);
            }
        }

        /// <summary>
        /// Exposes ConvertException as a two-argument F# function. The remoting error handler can
        /// then pass the exception and the route info in one call, without building an intermediate
        /// curried function.
        /// </summary>
        [Serializable]
        internal sealed class UnhandledExceptionHandler : OptimizedClosures.FSharpFunc<Exception, RouteInfo<HttpContext>, ErrorResult>
        {
            internal UnhandledExceptionHandler()
            {
            }

            public override ErrorResult Invoke(Exception ex, RouteInfo<HttpContext> routeInfo)
            {
                return ConvertException(ex, routeInfo);
            }

            /// <summary>
            /// Holds no state, so one shared instance serves every failing request.
            /// </summary>
            internal static readonly UnhandledExceptionHandler Instance = new UnhandledExceptionHandler();
        }

        [Serializable]
        internal sealed class PublicApiFactory : FSharpFunc<HttpContext, IServerPublic>
        {
            internal PublicApiFactory()
            {
            }

            /// <summary>
            /// CreatePublicApi is called on every invocation with that request's HttpContext, so
            /// whatever it returns can depend on the request.
            /// </summary>
            public override IServerPublic Invoke(HttpContext ctx)
            {
                return CreatePublicApi(ctx);
            }

            /// <summary>
            /// Shared instance, since the factory keeps no fields.
            /// </summary>
            internal static readonly PublicApiFactory Instance = new PublicApiFactory();
        }

        /// <summary>
        /// Also adapts ConvertException as a two-argument function, so unhandled exceptions are
        /// turned into ErrorResult values in the same way as by UnhandledExceptionHandler.
        /// </summary>
        [Serializable]
        internal sealed class WebAppExceptionHandler : OptimizedClosures.FSharpFunc<Exception, RouteInfo<HttpContext>, ErrorResult>
        {
            internal WebAppExceptionHandler()
            {
            }

            public override ErrorResult Invoke(Exception ex, RouteInfo<HttpContext> routeInfo)
            {
                return ConvertException(ex, routeInfo);
            }

            internal static readonly WebAppExceptionHandler Instance = new WebAppExceptionHandler();
        }

        [Serializable]
        internal sealed class AuthenticatedApiFactory : FSharpFunc<HttpContext, IServerAuthenticated>
        {
            internal AuthenticatedApiFactory()
            {
            }

            /// <summary>
            /// Builds the authenticated API from the current request's HttpContext by calling
            /// CreateAuthenticatedApi each time.
            /// </summary>
            public override IServerAuthenticated Invoke(HttpContext ctx)
            {
                return CreateAuthenticatedApi(ctx);
            }

            /// <summary>
            /// Shared instance, since the factory keeps no fields.
            /// </summary>
            internal static readonly AuthenticatedApiFactory Instance = new AuthenticatedApiFactory();
        }
    }
}
