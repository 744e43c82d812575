/*
 * Builds the asynchronous handler steps for a controller. They gate actions behind an
 * authentication check, wrap action results in Response values, read values from server
 * configuration, check a license and validate then save an edited user. Each class is an F#
 * function object, so nothing runs until the object is invoked. Classes that take an
 * AsyncActivation either bind one async to a continuation or complete it at once with a stored
 * value. In the main path, xvawx awaits controller.gkmen and then hands the bool to voorn. zgsxq
 * returns Unauthorized on false, or runs the action and maps its result to Ok through epmoj. iskbs
 * and axhdi both need controller.ksgzu to be at least 1 before they reach the controller through
 * zqoka.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor
{
  public static partial class iwtlc
  {
    internal sealed partial class mzclg<T0> : FSharpFunc<AsyncActivation<Response<T0>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal mzclg(Microsoft.FSharp.Control.FSharpAsync<bool> computation, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Control.FSharpAsync<Response<T0>>> continuation) : base()
      {
        this.hmdrr = computation;
        this.xadwv = continuation;
      }
      /// <summary>
      /// Runs hmdrr first, then passes its bool to xadwv, and the async that xadwv returns
      /// completes ctxt. If hmdrr fails, xadwv is skipped and the failure reaches ctxt.
      /// </summary>
      public override AsyncReturn Invoke(AsyncActivation<Response<T0>> ctxt)
      {
        return AsyncPrimitives.Bind<Response<T0>, bool>(ctxt, this.hmdrr, this.xadwv);
      }
    }
    /// <summary>
    /// Deferred entry for a parameterless action. The controller's gkmen is read only when Invoke
    /// is called, not when this object is built.
    /// </summary>
    [global::System.Serializable]
    internal sealed class xvawx<T0> : FSharpFunc<Unit, FSharpAsync<Response<T0>>>
    {
      public iwtlc.epssp controller;
      public FSharpFunc<Unit, FSharpAsync<T0>> action;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal xvawx(iwtlc.epssp controller, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<T0>> action) : base()
      {
        this.controller = controller;
        this.action = action;
      }
      public override FSharpAsync<Response<T0>> Invoke(Unit unitVar)
      {
        // gkmen is a Task<bool>. AwaitTask turns it into an async so it can be bound without
        // blocking a thread. A faulted or cancelled task fails this async instead of producing a
        // bool.
        FSharpAsync<bool> authenticated = FSharpAsync.AwaitTask<bool>(this.controller.gkmen);
        // voorn receives the awaited bool together with the captured controller and action, and
        // produces the final response from them.
        FSharpFunc<bool, FSharpAsync<Response<T0>>> continuation = new iwtlc.voorn<T0>(this.controller, this.action);
        return AsyncPrimitives.MakeAsync<Response<T0>>(new iwtlc.mzclg<T0>(authenticated, continuation));
      }
    }
    /// <summary>
    /// Completes the activation immediately with a fixed response and starts no further async work.
    /// sxphv and iaydo have this same shape.
    /// </summary>
    [global::System.Serializable]
    internal sealed class qlrph<T0> : FSharpFunc<AsyncActivation<Response<T0>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Response<T0> response;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal qlrph(Response<T0> r) : base()
      {
        this.response = r;
      }
      public override AsyncReturn Invoke(AsyncActivation<Response<T0>> ctxt)
      {
        return AsyncActivation<Response<T0>>.Success(ctxt, this.response);
      }
    }
    /// <summary>
    /// Decides the response after the authentication bool is known.
    /// </summary>
    [global::System.Serializable]
    internal sealed class zgsxq<T0> : FSharpFunc<bool, FSharpAsync<Response<T0>>>
    {
      public FSharpFunc<Unit, FSharpAsync<T0>> action;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal zgsxq(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<T0>> action) : base()
      {
        this.action = action;
      }
      public override FSharpAsync<Response<T0>> Invoke(bool isAuthenticated)
      {
        // False short-circuits: the action is never invoked, so its side effects cannot happen for
        // an unauthenticated caller, and the result is Response.Unauthorized.
        if (!isAuthenticated)
          return AsyncPrimitives.MakeAsync<Response<T0>>(new iwtlc.sxphv<T0>(Response<T0>.Unauthorized));
        // The action's parameter is F# unit, which has no value other than null at run time, so
        // null is passed.
        FSharpAsync<T0> computation = this.action.Invoke(null);
        // eocxl is a shared epmoj instance that turns the action's result into Response.NewOk; for
        // example, a result of 5 becomes Ok 5.
        FSharpFunc<T0, FSharpAsync<Response<T0>>> continuation = iwtlc.epmoj<T0>.eocxl;
        return AsyncPrimitives.MakeAsync<Response<T0>>(new iwtlc.cvrpu<T0>(computation, continuation));
      }
    }
    /// <summary>
    /// Does the same bind as mzclg, bool-producing async then continuation, but keeps its two parts
    /// in public fields.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ppbau<T0> : FSharpFunc<AsyncActivation<Response<T0>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpAsync<bool> computation;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<bool, FSharpAsync<Response<T0>>> continuation;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal ppbau(Microsoft.FSharp.Control.FSharpAsync<bool> computation, Microsoft.FSharp.Core.FSharpFunc<bool, Microsoft.FSharp.Control.FSharpAsync<Response<T0>>> continuation) : base()
      {
        this.computation = computation;
        this.continuation = continuation;
      }
      public override AsyncReturn Invoke(AsyncActivation<Response<T0>> ctxt)
      {
        return AsyncPrimitives.Bind<Response<T0>, bool>(ctxt, this.computation, this.continuation);
      }
    }
    [global::System.Serializable]
    internal sealed class sxphv<T0> : FSharpFunc<AsyncActivation<Response<T0>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Response<T0> response;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal sxphv(Response<T0> r) : base()
      {
        this.response = r;
      }
      public override AsyncReturn Invoke(AsyncActivation<Response<T0>> ctxt)
      {
        return AsyncActivation<Response<T0>>.Success(ctxt, this.response);
      }
    }
    /// <summary>
    /// Holds no state, so the single static instance eocxl can serve every call for a given T0.
    /// </summary>
    [global::System.Serializable]
    internal sealed class epmoj<T0> : FSharpFunc<T0, FSharpAsync<Response<T0>>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal epmoj() : base()
      {
      }
      public override FSharpAsync<Response<T0>> Invoke(T0 result)
      {
        Response<T0> response = Response<T0>.NewOk(result);
        return AsyncPrimitives.MakeAsync<Response<T0>>(new iwtlc.iaydo<T0>(response));
      }
      /// <summary>
      /// A static readonly field exists once per closed generic type, so epmoj&lt;int&gt; and
      /// epmoj&lt;string&gt; each get their own instance.
      /// </summary>
      internal static readonly iwtlc.epmoj<T0> eocxl = new iwtlc.epmoj<T0>();
    }
    [global::System.Serializable]
    internal sealed class iaydo<T0> : FSharpFunc<AsyncActivation<Response<T0>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public Response<T0> response;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal iaydo(Response<T0> r) : base()
      {
        this.response = r;
      }
      public override AsyncReturn Invoke(AsyncActivation<Response<T0>> ctxt)
      {
        return AsyncActivation<Response<T0>>.Success(ctxt, this.response);
      }
    }
    /// <summary>
    /// Runs the action's async, then passes its T0 result to the continuation. An exception from
    /// the action skips the continuation and goes straight to ctxt.
    /// </summary>
    [global::System.Serializable]
    internal sealed class cvrpu<T0> : FSharpFunc<AsyncActivation<Response<T0>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpAsync<T0> computation;
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<T0, FSharpAsync<Response<T0>>> continuation;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal cvrpu(Microsoft.FSharp.Control.FSharpAsync<T0> computation, Microsoft.FSharp.Core.FSharpFunc<T0, Microsoft.FSharp.Control.FSharpAsync<Response<T0>>> continuation) : base()
      {
        this.computation = computation;
        this.continuation = continuation;
      }
      public override AsyncReturn Invoke(AsyncActivation<Response<T0>> ctxt)
      {
        return AsyncPrimitives.Bind<Response<T0>, T0>(ctxt, this.computation, this.continuation);
      }
    }
    /// <summary>
    /// Lets an action that takes one argument be run through mqvpu, which takes a unit action, by
    /// capturing the argument in a qrokv.
    /// </summary>
    [global::System.Serializable]
    internal sealed class iskbs<T0, T1> : FSharpFunc<T0, FSharpAsync<Response<T1>>>
    {
      public iwtlc.epssp controller;
      public FSharpFunc<T0, FSharpAsync<T1>> action;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal iskbs(iwtlc.epssp controller, Microsoft.FSharp.Core.FSharpFunc<T0, Microsoft.FSharp.Control.FSharpAsync<T1>> action) : base()
      {
        this.controller = controller;
        this.action = action;
      }
      public override FSharpAsync<Response<T1>> Invoke(T0 x)
      {
        // ksgzu acts as a readiness counter. At 0, FailInit raises an initialization error and
        // nothing else runs; at 1 or more, the call goes on.
        if (this.controller.ksgzu < 1)
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        // The controller is reached through zqoka.contents, not through the stored field, and
        // CheckThis raises if contents is null. mqvpu receives a unit action that applies the
        // original action to x when invoked.
        return LanguagePrimitives.IntrinsicFunctions.CheckThis<iwtlc.epssp>(this.controller.zqoka.contents).mqvpu<T1>(new iwtlc.qrokv<T0, T1>(this.action, x));
      }
    }
    /// <summary>
    /// Holds the argument captured at the moment iskbs was invoked, so the action can later be
    /// started with unit alone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class qrokv<T0, T1> : FSharpFunc<Unit, FSharpAsync<T1>>
    {
      public FSharpFunc<T0, FSharpAsync<T1>> action;
      public T0 argument;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal qrokv(Microsoft.FSharp.Core.FSharpFunc<T0, Microsoft.FSharp.Control.FSharpAsync<T1>> action, T0 argument) : base()
      {
        this.action = action;
        this.argument = argument;
      }
      public override FSharpAsync<T1> Invoke(Unit unitVar0)
      {
        return this.action.Invoke(this.argument);
      }
    }
    /// <summary>
    /// Uses the same readiness check and zqoka lookup as iskbs, but for actions that already take
    /// unit, so no wrapper is needed.
    /// </summary>
    [global::System.Serializable]
    internal sealed class axhdi<T0> : FSharpFunc<Unit, FSharpAsync<Response<T0>>>
    {
      public iwtlc.epssp controller;
      public FSharpFunc<Unit, FSharpAsync<T0>> action;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal axhdi(iwtlc.epssp controller, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<T0>> action) : base()
      {
        this.controller = controller;
        this.action = action;
      }
      public override FSharpAsync<Response<T0>> Invoke(Unit unitVar0)
      {
        if (this.controller.ksgzu < 1)
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        return LanguagePrimitives.IntrinsicFunctions.CheckThis<iwtlc.epssp>(this.controller.zqoka.contents).mqvpu<T0>(this.action);
      }
    }
    /// <summary>
    /// Reads a value from server configuration. The zuqoy service is fetched from services on each
    /// Invoke and passed to ivsoq together with the selector.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ewecq<T0> : FSharpFunc<Unit, FSharpAsync<T0>>
    {
      public jmess services;
      public FSharpFunc<ServerConfigurationYaml, T0> selector;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal ewecq(zalbenor.jmess services, Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, T0> selector) : base()
      {
        this.services = services;
        this.selector = selector;
      }
      public override FSharpAsync<T0> Invoke(Unit unitVar0)
      {
        return iwtlc.ivsoq<T0>(this.services.slnjp<zuqoy>(), this.selector);
      }
    }
    /// <summary>
    /// Works like ewecq, but its selector also needs an argument. pkzwy pairs the selector with
    /// that argument so that ivsoq still receives a selector of the configuration alone.
    /// </summary>
    [global::System.Serializable]
    internal sealed class mftie<T0, T1> : FSharpFunc<T0, FSharpAsync<T1>>
    {
      public zalbenor.jmess services;
      public FSharpFunc<ServerConfigurationYaml, FSharpFunc<T0, T1>> selector;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal mftie(zalbenor.jmess services, Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.FSharpFunc<T0, T1>> selector) : base()
      {
        this.services = services;
        this.selector = selector;
      }
      public override FSharpAsync<T1> Invoke(T0 x)
      {
        return iwtlc.ivsoq<T1>(this.services.slnjp<zuqoy>(), new iwtlc.pkzwy<T0, T1>(this.selector, x));
      }
    }
    [global::System.Serializable]
    internal sealed class pkzwy<T0, T1> : FSharpFunc<ServerConfigurationYaml, T1>
    {
      public FSharpFunc<ServerConfigurationYaml, FSharpFunc<T0, T1>> selector;
      public T0 argument;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal pkzwy(Microsoft.FSharp.Core.FSharpFunc<Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, Microsoft.FSharp.Core.FSharpFunc<T0, T1>> selector, T0 argument) : base()
      {
        this.selector = selector;
        this.argument = argument;
      }
      public override T1 Invoke(ServerConfigurationYaml c)
      {
        // InvokeFast applies the curried selector to the configuration and then the argument in
        // one call, equal to selector c x; the configuration always goes first.
        return FSharpFunc<ServerConfigurationYaml, T0>.InvokeFast<T1>(this.selector, c, this.argument);
      }
    }
    /// <summary>
    /// Passes a license string, together with the captured accounts, to oznuc.nallc.nbsfv. The
    /// async result is either a LicenseModel or an error string.
    /// </summary>
    [global::System.Serializable]
    internal sealed class nybpl : FSharpFunc<string, FSharpAsync<FSharpResult<LicenseModel, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public vdseq accounts;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal nybpl(vdseq accounts) : base()
      {
        this.accounts = accounts;
      }
      public override FSharpAsync<FSharpResult<LicenseModel, string>> Invoke(string license)
      {
        return oznuc.nallc.nbsfv(this.accounts, license);
      }
    }
    /// <summary>
    /// Validates and saves an edited user, returning Ok with the sanitized model or Error with the
    /// sanitized model.
    /// </summary>
    [global::System.Serializable]
    internal sealed class dibii : FSharpFunc<UserEditModel, FSharpAsync<FSharpResult<UserEditModel, UserEditModel>>>
    {
      public jmess services;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal dibii(jmess services) : base()
      {
        this.services = services;
      }
      public override FSharpAsync<FSharpResult<UserEditModel, UserEditModel>> Invoke(UserEditModel user)
      {
        xnaci cfg = this.services.slnjp<xnaci>();
        tbqjz accounts = this.services.slnjp<tbqjz>();
        // Copies every field unchanged except username, which is trimmed. For example, " bob "
        // becomes "bob", so sanitizing and the saved entry both see the trimmed name.
        UserEditModel trimmed = new UserEditModel(user.ftpEnabled, user.impersonate, user.isWebAdmin, user.note, user.otherErrors, user.password, user.passwordAuth, user.passwordAuthMode, user.passwordError, user.paths, user.publicKeyAuth, user.publicKeys, user.publicKeysError, user.shell, user.username.Trim(), user.usernameError, user.winAccount, user.winAccountError);
        // jzvxg receives the configuration, a per-username lookup over accounts wrapped in pgnhp,
        // the flag true and the trimmed model. Its output is the model that Validation.isOk
        // checks.
        UserEditModel sanitized = sygdu.ywgva.jzvxg(cfg, new iwtlc.pgnhp(accounts), true, trimmed);
        FSharpResult<UserEditModel, UserEditModel> result;
        // When the check fails, nothing is written to the store and the sanitized model is
        // returned inside Error.
        if (!Validation.isOk((IValidatable) sanitized))
        {
          result = FSharpResult<UserEditModel, UserEditModel>.NewError(sanitized);
          return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<UserEditModel, UserEditModel>>(new iwtlc.ixrro(result));
        }
        jablq store = this.services.slnjp<jablq>();
        // The entry is built from trimmed rather than sanitized, so what is stored comes from the
        // caller's fields with only the username changed.
        lrbsp entry = sygdu.ywgva.cpxbl(store, trimmed);
        // The write happens synchronously inside Invoke, before the returned async is started. The
        // async only carries a result that is already decided.
        store.sbcug(entry);
        result = FSharpResult<UserEditModel, UserEditModel>.NewOk(sanitized);
        // Delay postpones creating the completion step until the async is started, but the Ok
        // value itself is fixed here.
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<UserEditModel, UserEditModel>>(new iwtlc.ozrfi(result));
      }
    }
    /// <summary>
    /// Wraps tbqjz.nbdau as a string-to-bool function so jzvxg can call it with a username.
    /// </summary>
    [global::System.Serializable]
    internal sealed class pgnhp : FSharpFunc<string, bool>
    {
      public tbqjz accounts;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal pgnhp(tbqjz d) : base()
      {
        this.accounts = d;
      }
      public override bool Invoke(string username)
      {
        return this.accounts.nbdau(username);
      }
    }
    /// <summary>
    /// Completes the activation at once with the stored Result value.
    /// </summary>
    [global::System.Serializable]
    internal sealed class iebbb : FSharpFunc<AsyncActivation<FSharpResult<UserEditModel, UserEditModel>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<UserEditModel, UserEditModel> result;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal iebbb(Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.UserEditModel, Rebex.DorviFen.WA.Shared.UserEditModel> r) : base()
      {
        this.result = r;
      }
      public override AsyncReturn Invoke(AsyncActivation<FSharpResult<UserEditModel, UserEditModel>> ctxt)
      {
        return AsyncActivation<FSharpResult<UserEditModel, UserEditModel>>.Success(ctxt, this.result);
      }
    }
    /// <summary>
    /// Serves as the Delay body for dibii's failure branch. When the async starts, it builds an
    /// iebbb that completes with the stored Error.
    /// </summary>
    [global::System.Serializable]
    internal sealed class ixrro : FSharpFunc<Unit, FSharpAsync<FSharpResult<UserEditModel, UserEditModel>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<UserEditModel, UserEditModel> result;
      [global::System.Diagnostics.DebuggerNonUserCode()]
      internal ixrro(Microsoft.FSharp.Core.FSharpResult<Rebex.DorviFen.WA.Shared.UserEditModel, Rebex.DorviFen.WA.Shared.UserEditModel> r) : base()
      {
        this.result = r;
      }
      public override FSharpAsync<FSharpResult<UserEditModel, UserEditModel>> Invoke(Unit unitVar)
      {
        return AsyncPrimitives.MakeAsync<FSharpResult<UserEditModel, UserEditModel>>(new iwtlc.iebbb(this.result));
      }
    }
    [global::System.Serializable]
    internal sealed partial class muopw : FSharpFunc<AsyncActivation<FSharpResult<UserEditModel, UserEditModel>>, AsyncReturn>
    {
      /// <summary>
      /// Holds a fixed Result of user edit models, the same shape of value that iebbb carries.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<UserEditModel, UserEditModel> xkdjc;
    }
  }
}
