/*
 * Builds the closure objects behind the admin remoting API. Seven of them hold a zuqoy context and
 * pass an incoming section model to a matching iqode function, which returns an async Result over
 * that model type. Others take a jmess service container and resolve their dependencies with
 * slnjp<T> each time they are invoked. Their values are computed right away, then wrapped in a
 * delayed async that a second pair of closures completes with the precomputed value. The last four
 * are cached single instances that pass errors, and per-request server construction, to iwtlc
 * functions.
 */
using System;
using System.Diagnostics;
using Fable.Remoting.Server;
using Microsoft.AspNetCore.Http;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;

namespace zalbenor;

public static partial class iwtlc
{
  /// <summary>
  /// Closure that sends a LoggingSectionModel to iqode.ajrxs together with the captured context.
  /// Both arms of the resulting Result carry a LoggingSectionModel. The six classes after it follow
  /// the same pattern for the other section types, each with its own iqode function.
  /// </summary>
  [Serializable]
  internal sealed class mbaab : FSharpFunc<LoggingSectionModel, FSharpAsync<FSharpResult<LoggingSectionModel, LoggingSectionModel>>>
  {
    /// <summary>
    /// Captured when the closure is built and shared by every invocation, so each save uses the
    /// same context instance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal mbaab(zuqoy context)
    {
      this.context = context;
    }

    /// <summary>
    /// Only forwards the call. Any work or failure happens inside the async that iqode.ajrxs
    /// returns, not here.
    /// </summary>
    public override FSharpAsync<FSharpResult<LoggingSectionModel, LoggingSectionModel>> Invoke(LoggingSectionModel m)
    {
      return iqode.ajrxs(context, m);
    }
  }

  [Serializable]
  internal sealed class xnqnt : FSharpFunc<IPFilterModel, FSharpAsync<FSharpResult<IPFilterModel, IPFilterModel>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal xnqnt(zuqoy context)
    {
      this.context = context;
    }

    public override FSharpAsync<FSharpResult<IPFilterModel, IPFilterModel>> Invoke(IPFilterModel m)
    {
      return iqode.sfljt(context, m);
    }
  }

  [Serializable]
  internal sealed class fcuhm : FSharpFunc<SshAlgorithmsModel, FSharpAsync<FSharpResult<SshAlgorithmsModel, SshAlgorithmsModel>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal fcuhm(zuqoy context)
    {
      this.context = context;
    }

    public override FSharpAsync<FSharpResult<SshAlgorithmsModel, SshAlgorithmsModel>> Invoke(SshAlgorithmsModel m)
    {
      return iqode.ssdtu(context, m);
    }
  }

  [Serializable]
  internal sealed class bkrio : FSharpFunc<SshKeysModel, FSharpAsync<FSharpResult<SshKeysModel, SshKeysModel>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal bkrio(zuqoy context)
    {
      this.context = context;
    }

    public override FSharpAsync<FSharpResult<SshKeysModel, SshKeysModel>> Invoke(SshKeysModel m)
    {
      return iqode.vomye(context, m);
    }
  }

  [Serializable]
  internal sealed class fjpxn : FSharpFunc<SshShellSectionModel, FSharpAsync<FSharpResult<SshShellSectionModel, SshShellSectionModel>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal fjpxn(zuqoy context)
    {
      this.context = context;
    }

    public override FSharpAsync<FSharpResult<SshShellSectionModel, SshShellSectionModel>> Invoke(SshShellSectionModel m)
    {
      return iqode.lpfeh(context, m);
    }
  }

  [Serializable]
  internal sealed class qrhgz : FSharpFunc<SshSectionModel, FSharpAsync<FSharpResult<SshSectionModel, SshSectionModel>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal qrhgz(zuqoy context)
    {
      this.context = context;
    }

    public override FSharpAsync<FSharpResult<SshSectionModel, SshSectionModel>> Invoke(SshSectionModel m)
    {
      return iqode.mlvbt(context, m);
    }
  }

  [Serializable]
  internal sealed class qgjti : FSharpFunc<UsersSectionModel, FSharpAsync<FSharpResult<UsersSectionModel, UsersSectionModel>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public zuqoy context;

    [DebuggerNonUserCode]
    internal qgjti(zuqoy context)
    {
      this.context = context;
    }

    public override FSharpAsync<FSharpResult<UsersSectionModel, UsersSectionModel>> Invoke(UsersSectionModel m)
    {
      return iqode.zrnth(context, m);
    }
  }

  /// <summary>
  /// Handler that produces a blank user form. It takes Unit, so the caller passes no arguments.
  /// </summary>
  [Serializable]
  internal sealed class fnlyc : FSharpFunc<Unit, FSharpAsync<UserEditModel>>
  {
    public jmess services;

    [DebuggerNonUserCode]
    internal fnlyc(jmess services)
    {
      this.services = services;
    }

    public override FSharpAsync<UserEditModel> Invoke(Unit unitVar0)
    {
      // Resolved from the container on every call rather than captured, so each request sees
      // whatever zuqoy instance the container currently holds.
      zuqoy context = services.slnjp<zuqoy>();
      // Shell defaults are taken from the context's current configuration. The empty model below
      // is seeded with them.
      ShellDefaults shellDefaults = qlcfo.gqxkx.ivmbb(context.hqcmd.hfrsw.ezxie);
      UserEditModel userEditModel = UserEditModel.empty(shellDefaults);

      // By this point the model has already been built during Invoke. The delayed async only hands
      // it back, so any failure in the lookups above is thrown by Invoke itself rather than inside
      // the async.
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new nwixm(userEditModel));
    }
  }

  /// <summary>
  /// Async body that finishes right away with the captured model through the activation's success
  /// path. It never awaits anything.
  /// </summary>
  [Serializable]
  internal sealed class smfyp : FSharpFunc<AsyncActivation<UserEditModel>, AsyncReturn>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public UserEditModel model;

    [DebuggerNonUserCode]
    internal smfyp(UserEditModel model)
    {
      this.model = model;
    }

    /// <summary>
    /// Sends the stored model to the continuation in ctxt, which completes the async.
    /// </summary>
    public override AsyncReturn Invoke(AsyncActivation<UserEditModel> ctxt)
    {
      return AsyncActivation<UserEditModel>.Success(ctxt, this.model);
    }
  }

  /// <summary>
  /// Deferred-start wrapper passed to Delay. The async is created only when it runs, and it is
  /// built from smfyp around the same captured model.
  /// </summary>
  [Serializable]
  internal sealed class nwixm : FSharpFunc<Unit, FSharpAsync<UserEditModel>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public UserEditModel model;

    [DebuggerNonUserCode]
    internal nwixm(UserEditModel model)
    {
      this.model = model;
    }

    public override FSharpAsync<UserEditModel> Invoke(Unit unitVar)
    {
      return AsyncPrimitives.MakeAsync(new smfyp(this.model));
    }
  }

  /// <summary>
  /// Handler that loads the edit form for an existing user by name, using the same shell defaults
  /// as the blank-form handler.
  /// </summary>
  [Serializable]
  internal sealed class gkfqd : FSharpFunc<string, FSharpAsync<UserEditModel>>
  {
    public jmess services;

    [DebuggerNonUserCode]
    internal gkfqd(jmess services)
    {
      this.services = services;
    }

    public override FSharpAsync<UserEditModel> Invoke(string username)
    {
      // The user store is resolved per call, just like the context below.
      jablq users = services.slnjp<jablq>();
      // The lookup happens before any async is created, so its outcome for an unknown name belongs
      // to the indexer and is raised from Invoke.
      lrbsp user = users[username];
      zuqoy context = services.slnjp<zuqoy>();
      ShellDefaults shellDefaults = qlcfo.gqxkx.ivmbb(context.hqcmd.hfrsw.ezxie);
      // Turns the stored user and the defaults into an edit model. The third argument is fixed at
      // true for this handler.
      UserEditModel userEditModel = qlcfo.bught.tzbzo(user, shellDefaults, true);

      // Same immediate-value pattern as the blank-form handler, this time through asgqf and dxfhq.
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new asgqf(userEditModel));
    }
  }

  /// <summary>
  /// Completes with the captured user model through the success path, with no waiting.
  /// </summary>
  [Serializable]
  internal sealed class dxfhq : FSharpFunc<AsyncActivation<UserEditModel>, AsyncReturn>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public UserEditModel model;

    [DebuggerNonUserCode]
    internal dxfhq(UserEditModel model)
    {
      this.model = model;
    }

    public override AsyncReturn Invoke(AsyncActivation<UserEditModel> ctxt)
    {
      return AsyncActivation<UserEditModel>.Success(ctxt, this.model);
    }
  }

  /// <summary>
  /// Delay body that builds the async around dxfhq when the async starts.
  /// </summary>
  [Serializable]
  internal sealed class asgqf : FSharpFunc<Unit, FSharpAsync<UserEditModel>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public UserEditModel model;

    [DebuggerNonUserCode]
    internal asgqf(UserEditModel model)
    {
      this.model = model;
    }

    public override FSharpAsync<UserEditModel> Invoke(Unit unitVar)
    {
      return AsyncPrimitives.MakeAsync(new dxfhq(this.model));
    }
  }

  /// <summary>
  /// Handler that reports a user's lockout state. It reads the lockout store by username and
  /// converts the entry with oznuc.kgsld.mnfoa.
  /// </summary>
  [Serializable]
  internal sealed class klycb : FSharpFunc<string, FSharpAsync<LockoutType<DateTime>>>
  {
    public jmess services;

    [DebuggerNonUserCode]
    internal klycb(jmess services)
    {
      this.services = services;
    }

    public override FSharpAsync<LockoutType<DateTime>> Invoke(string username)
    {
      qnncw lockouts = services.slnjp<qnncw>();
      // The store read and conversion run eagerly inside Invoke, so the returned async only
      // carries this value.
      LockoutType<DateTime> lockoutType = oznuc.kgsld.mnfoa(lockouts.dgccn(username));

      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new furdi(lockoutType));
    }
  }

  /// <summary>
  /// Completes with the captured lockout value.
  /// </summary>
  [Serializable]
  internal sealed class ibsnq : FSharpFunc<AsyncActivation<LockoutType<DateTime>>, AsyncReturn>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public LockoutType<DateTime> lockout;

    [DebuggerNonUserCode]
    internal ibsnq(LockoutType<DateTime> lockout)
    {
      this.lockout = lockout;
    }

    public override AsyncReturn Invoke(AsyncActivation<LockoutType<DateTime>> ctxt)
    {
      return AsyncActivation<LockoutType<DateTime>>.Success(ctxt, this.lockout);
    }
  }

  /// <summary>
  /// Delay body that wraps ibsnq when the async is started.
  /// </summary>
  [Serializable]
  internal sealed class furdi : FSharpFunc<Unit, FSharpAsync<LockoutType<DateTime>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public LockoutType<DateTime> lockout;

    [DebuggerNonUserCode]
    internal furdi(LockoutType<DateTime> lockout)
    {
      this.lockout = lockout;
    }

    public override FSharpAsync<LockoutType<DateTime>> Invoke(Unit unitVar)
    {
      return AsyncPrimitives.MakeAsync(new ibsnq(this.lockout));
    }
  }

  /// <summary>
  /// Handler for service control actions. Unlike the handlers above, the real work is deferred:
  /// only the controller factory is resolved here.
  /// </summary>
  [Serializable]
  internal sealed class kuwvx : FSharpFunc<ServiceActionType, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>
  {
    public jmess services;

    [DebuggerNonUserCode]
    internal kuwvx(jmess services)
    {
      this.services = services;
    }

    public override FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> Invoke(ServiceActionType action)
    {
      gcjlw controllerFactory = services.slnjp<gcjlw>();

      // Both the action and the factory are captured, so no controller exists until the async is
      // run.
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new smwon(action, controllerFactory));
    }
  }

  /// <summary>
  /// Delay body that runs each time the async starts. Each run asks the factory for a new
  /// controller.
  /// </summary>
  [Serializable]
  internal sealed class smwon : FSharpFunc<Unit, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>
  {
    public ServiceActionType action;

    public gcjlw controllerFactory;

    [DebuggerNonUserCode]
    internal smwon(ServiceActionType action, gcjlw controllerFactory)
    {
      this.action = action;
      this.controllerFactory = controllerFactory;
    }

    public override FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> Invoke(Unit unitVar)
    {
      // Using disposes the controller when the body finishes, whether it succeeds or fails, so
      // every action runs on a fresh controller that is always released. The name passed to the
      // factory is a fixed string.
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Using(controllerFactory.Invoke("RebexDorviFen"), new mgaob(action));
    }
  }

  /// <summary>
  /// Body run with the live controller. It applies the captured action through lenzs.axuef, which
  /// produces the status or error Result.
  /// </summary>
  [Serializable]
  internal sealed class mgaob : FSharpFunc<eicrv, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>
  {
    public ServiceActionType action;

    [DebuggerNonUserCode]
    internal mgaob(ServiceActionType action)
    {
      this.action = action;
    }

    public override FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> Invoke(eicrv svcController)
    {
      return lenzs.axuef(svcController, this.action);
    }
  }

  /// <summary>
  /// Error handler that maps an exception and its route info to an ErrorResult through iwtlc.mwkty.
  /// It has no state, so the single static instance is reused.
  /// </summary>
  [Serializable]
  internal sealed class gdlkm : OptimizedClosures.FSharpFunc<Exception, RouteInfo<HttpContext>, ErrorResult>
  {
    [DebuggerNonUserCode]
    internal gdlkm()
    {
    }

    public override ErrorResult Invoke(Exception ex, RouteInfo<HttpContext> routeInfo)
    {
      return iwtlc.mwkty(ex, routeInfo);
    }

    /// <summary>
    /// Cached instance, so callers never need to allocate a new handler.
    /// </summary>
    internal static readonly gdlkm epvfb = new gdlkm();
  }

  /// <summary>
  /// Builds the public API implementation for each HTTP request by calling iwtlc.nvzca with that
  /// request's context.
  /// </summary>
  [Serializable]
  internal sealed class nofmn : FSharpFunc<HttpContext, IServerPublic>
  {
    [DebuggerNonUserCode]
    internal nofmn()
    {
    }

    public override IServerPublic Invoke(HttpContext ctx)
    {
      return iwtlc.nvzca(ctx);
    }

    internal static readonly nofmn afyyg = new nofmn();
  }

  /// <summary>
  /// Same mapping as gdlkm through mwkty. It is a separate instance so it can be passed to the
  /// authenticated API registration on its own.
  /// </summary>
  [Serializable]
  internal sealed class dhueb : OptimizedClosures.FSharpFunc<Exception, RouteInfo<HttpContext>, ErrorResult>
  {
    [DebuggerNonUserCode]
    internal dhueb()
    {
    }

    public override ErrorResult Invoke(Exception ex, RouteInfo<HttpContext> routeInfo)
    {
      return iwtlc.mwkty(ex, routeInfo);
    }

    internal static readonly dhueb pcyiy = new dhueb();
  }

  /// <summary>
  /// Builds the authenticated API implementation per request from the HttpContext through
  /// iwtlc.gzfmx. It keeps no state, so one cached instance serves every request.
  /// </summary>
  [Serializable]
  internal sealed class iowwb : FSharpFunc<HttpContext, IServerAuthenticated>
  {
    [DebuggerNonUserCode]
    internal iowwb()
    {
    }

    public override IServerAuthenticated Invoke(HttpContext ctx)
    {
      return iwtlc.gzfmx(ctx);
    }

    internal static readonly iowwb emomd = new iowwb();
  }
}
