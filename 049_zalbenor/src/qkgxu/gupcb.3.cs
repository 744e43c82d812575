/*
 * Adapts server services and the YAML server configuration into F# function objects that return
 * log overviews, configuration section models, SSH algorithm lists, user grid rows and user
 * lockout results. Each asynchronous handler does its work at once when Invoke runs, then returns
 * an FSharpAsync that only hands back the finished value. That value passes through a fixed chain:
 * DefaultAsyncBuilder.Delay gets a unit closure (yiasj, jsorm, frrzh, cuqtm, poqeu), which calls
 * AsyncPrimitives.MakeAsync with an activation closure (abkmk, xffdj, dpanh, njaqm) that calls
 * Success. Closures without captured state are kept as static singletons, while mtdky and nmyid
 * capture an aqxto and resolve their services through it.
 */
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Server.Shared;
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace qkgxu
{
  public static partial class gupcb
  {
    internal sealed partial class jrxdb : FSharpFunc<global::Rebex.DorviFen.Shared.LogType, FSharpAsync<global::Rebex.DorviFen.WA.Shared.LogOverview>>
    {
      /// <summary>
      /// Calls uksqz on the oubqf from norleno.zxxtc while Invoke itself runs, not when the
      /// returned async is started. Any exception from uksqz is therefore thrown to the caller of
      /// Invoke, and starting the same async more than once gives the same overview without calling
      /// uksqz again.
      /// </summary>
      public override FSharpAsync<global::Rebex.DorviFen.WA.Shared.LogOverview> Invoke(global::Rebex.DorviFen.Shared.LogType logType)
      {
        global::Rebex.DorviFen.WA.Shared.LogOverview result = norleno.zxxtc<oubqf>().uksqz(logType);
        // Delay defers only the wrapping. When the async is started, yiasj builds a MakeAsync
        // computation around abkmk, and abkmk completes with the overview captured here.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<global::Rebex.DorviFen.WA.Shared.LogOverview>((FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<global::Rebex.DorviFen.WA.Shared.LogOverview>>)new yiasj(result));
      }
    }
    /// <summary>
    /// Final step of the log-overview async: it completes the activation it is given with a value
    /// that was fixed at construction, with no further work or waiting.
    /// </summary>
    [global::System.Serializable]
    internal sealed class abkmk : FSharpFunc<AsyncActivation<global::Rebex.DorviFen.WA.Shared.LogOverview>, AsyncReturn>
    {
      /// <summary>
      /// Overview computed by jrxdb.Invoke, stored so the async can return it after Invoke has
      /// finished.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Rebex.DorviFen.WA.Shared.LogOverview nhhym;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal abkmk(global::Rebex.DorviFen.WA.Shared.LogOverview p0)
      {
        nhhym = p0;
      }
      public override AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.LogOverview> ctxt)
      {
        // Success passes the stored value to the activation's continuation, and that ends the
        // async with this result.
        return global::Microsoft.FSharp.Control.AsyncActivation<global::Rebex.DorviFen.WA.Shared.LogOverview>.Success(ctxt, nhhym);
      }
    }
    /// <summary>
    /// Body given to Delay for the log overview. It holds the overview and builds a new
    /// abkmk-backed async each time it is invoked.
    /// </summary>
    [global::System.Serializable]
    internal sealed class yiasj : FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<global::Rebex.DorviFen.WA.Shared.LogOverview>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public global::Rebex.DorviFen.WA.Shared.LogOverview omtlw;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal yiasj(global::Rebex.DorviFen.WA.Shared.LogOverview p0)
      {
        omtlw = p0;
      }
      public override FSharpAsync<global::Rebex.DorviFen.WA.Shared.LogOverview> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
      {
        // MakeAsync turns the activation function into an FSharpAsync, so a value that already
        // exists can be returned through the normal async pipeline.
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Rebex.DorviFen.WA.Shared.LogOverview>((FSharpFunc<AsyncActivation<global::Rebex.DorviFen.WA.Shared.LogOverview>, AsyncReturn>)new abkmk(omtlw));
      }
    }
    /// <summary>
    /// Stateless projection from the whole YAML configuration to the logging section model. All the
    /// mapping is done by fyxai.jxobb.jzlkm.
    /// </summary>
    [global::System.Serializable]
    internal sealed class xcpto : FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal xcpto()
      {
      }
      public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
      {
        return fyxai.jxobb.jzlkm(yaml);
      }
      /// <summary>
      /// Single shared instance. The class has no fields, so every caller can reuse it.
      /// </summary>
      internal static readonly xcpto qwatl = new xcpto();
    }
    /// <summary>
    /// Unit-taking handler that produces the SSH algorithm list, following the same pattern as
    /// jrxdb: compute first, then wrap.
    /// </summary>
    [global::System.Serializable]
    internal sealed class rqrom : FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal rqrom()
      {
      }
      public override FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar0)
      {
        // xgygp.vvjfo is called on every Invoke, so each call builds a new list. The async
        // returned below only yields the list built here.
        FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> result = xgygp.vvjfo();
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>((FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>>)new jsorm(result));
      }
      /// <summary>
      /// Shared instance. It is safe to reuse because the closure holds no state.
      /// </summary>
      internal static readonly rqrom dvrxf = new rqrom();
    }
    /// <summary>
    /// Completes the SSH algorithm async with the list captured when jsorm was invoked.
    /// </summary>
    [global::System.Serializable]
    internal sealed class xffdj : FSharpFunc<AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> dniqf;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal xffdj(FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> p0)
      {
        dniqf = p0;
      }
      public override AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>> ctxt)
      {
        return global::Microsoft.FSharp.Control.AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>.Success(ctxt, dniqf);
      }
    }
    /// <summary>
    /// Delay body for the SSH algorithm list. It carries the list through to xffdj.
    /// </summary>
    [global::System.Serializable]
    internal sealed class jsorm : FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> zzfan;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal jsorm(FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm> p0)
      {
        zzfan = p0;
      }
      public override FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
      {
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>((FSharpFunc<AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithm>>, AsyncReturn>)new xffdj(zzfan));
      }
    }
    /// <summary>
    /// Two-argument closure. It takes the YAML configuration and an algorithm family and returns
    /// the algorithms model for that family. Deriving from OptimizedClosures lets both arguments be
    /// passed in one call.
    /// </summary>
    [global::System.Serializable]
    internal sealed class dyzkb : OptimizedClosures.FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal dyzkb()
      {
      }
      public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmFamily algoFamily)
      {
        // When yaml.Ssh has no value, the fallback rprqz.rmixh supplies a new empty
        // SshSectionYaml. This means jghik always receives an SSH section and never has to handle
        // a missing one.
        global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml sshYaml = global::Rebex.DorviFen.WA.Shared.Nullable.defaultWith<global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml>((FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml>)rprqz.rmixh, yaml.Ssh);
        return fyxai.jxobb.jghik(sshYaml, algoFamily);
      }
      internal static readonly dyzkb gmkon = new dyzkb();
    }
    /// <summary>
    /// Fallback factory for the SSH section. It returns a new instance on each call, so two
    /// fallbacks never share one section object.
    /// </summary>
    [global::System.Serializable]
    internal sealed class rprqz : FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal rprqz()
      {
      }
      public override global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
      {
        return new global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml();
      }
      internal static readonly rprqz rmixh = new rprqz();
    }
    /// <summary>
    /// Projects the YAML configuration to the SSH keys model through fyxai.jxobb.syyvh. It is
    /// stateless and used through the qxzbg singleton.
    /// </summary>
    [global::System.Serializable]
    internal sealed class gcpmh : FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal gcpmh()
      {
      }
      public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshKeysModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
      {
        return fyxai.jxobb.syyvh(yaml);
      }
      internal static readonly gcpmh qxzbg = new gcpmh();
    }
    /// <summary>
    /// Projects the YAML configuration to the SSH shell section model through fyxai.jxobb.lcami,
    /// with no extra logic.
    /// </summary>
    [global::System.Serializable]
    internal sealed class vydlg : FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal vydlg()
      {
      }
      public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshShellSectionModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
      {
        return fyxai.jxobb.lcami(yaml);
      }
      internal static readonly vydlg pxefh = new vydlg();
    }
    /// <summary>
    /// Projects the YAML configuration to the SSH section model through fyxai.jxobb.gvwge. Unlike
    /// dyzkb, it receives the whole configuration, not a defaulted section.
    /// </summary>
    [global::System.Serializable]
    internal sealed class azpvo : FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal azpvo()
      {
      }
      public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshSectionModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
      {
        return fyxai.jxobb.gvwge(yaml);
      }
      internal static readonly azpvo wnbxq = new azpvo();
    }
    /// <summary>
    /// Projects the YAML configuration to the users section model through fyxai.jxobb.jkjyh.
    /// </summary>
    [global::System.Serializable]
    internal sealed class bvfnt : FSharpFunc<global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml, global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal bvfnt()
      {
      }
      public override global::Rebex.DorviFen.WA.Shared.ServerConfiguration.UsersSectionModel Invoke(global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml yaml)
      {
        return fyxai.jxobb.jkjyh(yaml);
      }
      internal static readonly bvfnt faves = new bvfnt();
    }
    /// <summary>
    /// Builds the user grid. It captures an aqxto and resolves the user service, the repository and
    /// a kzfkz factory from it on every Invoke, not once at construction.
    /// </summary>
    [global::System.Serializable]
    internal sealed class mtdky : FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>>
    {
      /// <summary>
      /// Source from which every dependency of the grid handler is resolved by type.
      /// </summary>
      public aqxto loisa;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal mtdky(aqxto p0)
      {
        loisa = p0;
      }
      public override FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar0)
      {
        sogjp userService = loisa.zxxtc<sogjp>();
        xfzyt repository = loisa.zxxtc<xfzyt>();
        // Resolved as a Func rather than a kzfkz, so a fresh kzfkz is produced by calling it
        // below, at the time of the request.
        global::System.Func<kzfkz> func = loisa.zxxtc<global::System.Func<kzfkz>>();
        // The mapping closure captures the user service, so each row can look up extra data per
        // user.
        FSharpFunc<wlzwm, global::Rebex.DorviFen.WA.Shared.UserGridViewModel> mapping = new unqvk(userService);
        FSharpFunc<wlzwm, global::Rebex.DorviFen.WA.Shared.UserGridViewModel> val = mapping;
        // Reads all entries from repository.qdbad, sorts them by the lower-cased myepl key from
        // rkocz, maps each one with unqvk and fills a list right away. For example, "bob",
        // "Alice", "carol" come out as Alice, bob, carol. Seq.sortBy is stable, so names that
        // differ only in case keep the repository's order.
        FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> visibleUsers = SeqModule.ToList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>(SeqModule.Map<wlzwm, global::Rebex.DorviFen.WA.Shared.UserGridViewModel>(val, SeqModule.SortBy<wlzwm, string>((FSharpFunc<wlzwm, string>)rkocz.sdzfz, (global::System.Collections.Generic.IEnumerable<wlzwm>)repository.qdbad())));
        FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> usersGrid;
        // The exvhh value of a newly created kzfkz decides which branch below applies.
        dhrae exManagInfo = func().exvhh;
        FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> result;
        // The xljbw, bzdkq and ivnwa kinds all produce the same sorted list.
        if (exManagInfo is xljbw)
        {
          result = visibleUsers;
        }
        else if (exManagInfo is bzdkq || exManagInfo is ivnwa)
        {
          result = visibleUsers;
        }
        else
        {
          // Any other exvhh kind throws synchronously from Invoke, before an async exists, so the
          // caller sees the exception directly.
          throw new global::System.Exception("not supported");
        }
        usersGrid = result;
        // The list is already complete, so starting the async only returns it through frrzh and
        // dpanh.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>((FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>>)new frrzh(usersGrid));
      }
    }
    /// <summary>
    /// Turns one repository entry into a grid row by combining it with whatever the user service
    /// returns for its myepl.
    /// </summary>
    [global::System.Serializable]
    internal sealed class unqvk : FSharpFunc<wlzwm, global::Rebex.DorviFen.WA.Shared.UserGridViewModel>
    {
      public sogjp sryxz;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal unqvk(sogjp p0)
      {
        sryxz = p0;
      }
      public override global::Rebex.DorviFen.WA.Shared.UserGridViewModel Invoke(wlzwm u)
      {
        wlzwm builderValue = u;
        // xbjuu is looked up by the entry's myepl, the same key used for sorting.
        jfgdb item = sryxz.xbjuu(u.myepl);
        FSharpOption<jfgdb> builderValue2;
        // A null lookup becomes None, so rtsco is always given an option and never a null
        // reference.
        if ((object)item == null)
        {
          builderValue2 = null;
        }
        else
        {
          builderValue2 = FSharpOption<jfgdb>.Some(item);
        }
        return xhqfm.nipnr.rtsco(builderValue, builderValue2);
      }
    }
    /// <summary>
    /// Sort key for the user grid. A null myepl would make ToLowerInvariant throw, which stops the
    /// whole grid build.
    /// </summary>
    [global::System.Serializable]
    internal sealed class rkocz : FSharpFunc<wlzwm, string>
    {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal rkocz()
      {
      }
      public override string Invoke(wlzwm _arg5)
      {
        return _arg5.myepl.ToLowerInvariant();
      }
      internal static readonly rkocz sdzfz = new rkocz();
    }
    /// <summary>
    /// Completes the user grid async with the list stored by frrzh.
    /// </summary>
    [global::System.Serializable]
    internal sealed class dpanh : FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> opoww;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal dpanh(FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> p0)
      {
        opoww = p0;
      }
      public override AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>> ctxt)
      {
        return global::Microsoft.FSharp.Control.AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>.Success(ctxt, opoww);
      }
    }
    /// <summary>
    /// Delay body for the user grid. It holds the finished list and builds a new dpanh-backed async
    /// each time it is invoked.
    /// </summary>
    [global::System.Serializable]
    internal sealed class frrzh : FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> ttzvs;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal frrzh(FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel> p0)
      {
        ttzvs = p0;
      }
      public override FSharpAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
      {
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>((FSharpFunc<AsyncActivation<FSharpList<global::Rebex.DorviFen.WA.Shared.UserGridViewModel>>, AsyncReturn>)new dpanh(ttzvs));
      }
    }
    /// <summary>
    /// Applies a lock or unlock to every user named in the model. It first converts the optional
    /// timestamp text to a DateTime, and if that conversion fails it returns an Error without
    /// touching any user.
    /// </summary>
    [global::System.Serializable]
    internal sealed class nmyid : FSharpFunc<global::Rebex.DorviFen.WA.Shared.UsersLockoutModel, FSharpAsync<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>>
    {
      public aqxto yupnq;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal nmyid(aqxto p0)
      {
        yupnq = p0;
      }
      public override FSharpAsync<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>> Invoke(global::Rebex.DorviFen.WA.Shared.UsersLockoutModel model)
      {
        // Stays null and is passed as the second argument when the timestamp text is converted.
        DateTime? time = null;
        sogjp userService = yupnq.zxxtc<sogjp>();
        FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string> val;
        global::Rebex.DorviFen.WA.Shared.LockoutType<string> lockout = model.lockout;
        // Only the Lock case carries text to convert. Every other LockoutType is handled as an
        // unlock below.
        if (lockout is global::Rebex.DorviFen.WA.Shared.LockoutType<string>.Lock @lock)
        {
          // A Lock without a timestamp stays a Lock without one, and no conversion is attempted.
          if (@lock.Item == null)
          {
            val = FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string>.NewOk(global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>.NewLock(null));
          }
          else
          {
            string value = @lock.Item.Value;
            // The text goes through zzynd.rlgzn and then uptxd.dgehn, which produce a Result
            // holding either a DateTime or an error message.
            FSharpResult<DateTime, string> val4 = uptxd.dgehn<DateTime>(zzynd.rlgzn(value, time));
            FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string> builderValue2;
            // In FSharpResult, Tag 1 is Error. The message is passed on unchanged, so a bad
            // timestamp yields that exact text as the handler's error.
            if (val4.Tag == 1)
            {
              builderValue2 = FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string>.NewError(val4.ErrorValue);
            }
            else
            {
              DateTime resultValue = val4.ResultValue;
              builderValue2 = FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string>.NewOk(global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>.NewLock(FSharpOption<DateTime>.Some(resultValue)));
            }
            val = builderValue2;
          }
        }
        else
        {
          // Any non-Lock lockout, including Unlock itself, becomes Unlock without checking
          // further.
          val = FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string>.NewOk(global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>.Unlock);
        }
        FSharpResult<global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>, string> val2 = val;
        FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string> builderValue3;
        // Tag 0 is Ok. Any other tag returns early through cuqtm, before an action is chosen and
        // before the loop, so a failed conversion changes no user.
        if (val2.Tag != 0)
        {
          string errorValue = val2.ErrorValue;
          builderValue3 = FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>.NewError(errorValue);
          return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>((FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>>)new cuqtm(builderValue3));
        }
        global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime> result = val2.ResultValue;
        FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> lockUserFunc;
        // Picks one action for all users: ipefl locks with no time, kyzzj locks until ts, and
        // wxlyu unlocks. Each one captures the same user service.
        if (result is global::Rebex.DorviFen.WA.Shared.LockoutType<System.DateTime>.Lock lock2)
        {
          if (lock2.Item == null)
          {
            lockUserFunc = new ipefl(userService);
          }
          else
          {
            DateTime ts = lock2.Item.Value;
            lockUserFunc = new kyzzj(userService, ts);
          }
        }
        else
        {
          lockUserFunc = new wxlyu(userService);
        }
        FSharpList<string> usernames = model.usernames;
        FSharpList<string> val5 = usernames;
        FSharpList<string> tailOrNull = val5.TailOrNull;
        // Walks the F# list by its cells, and a null TailOrNull marks the empty list. For ["a";
        // "b"], "a" is visited and then "b", and the loop stops at the empty cell. An empty
        // usernames list calls nothing.
        while (tailOrNull != null)
        {
          string headOrDefault = val5.HeadOrDefault;
          // There is no try block here, so an exception from an action leaves earlier users
          // changed, skips the later ones and escapes Invoke.
          lockUserFunc.Invoke(headOrDefault);
          val5 = tailOrNull;
          tailOrNull = val5.TailOrNull;
        }
        // On success the result echoes the requested usernames and the converted lockout. It does
        // not report a separate outcome for each user.
        builderValue3 = FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>.NewOk(new global::Rebex.DorviFen.WA.Shared.UsersLockoutResult(model.usernames, result));
        // poqeu carries the success result, while the error path uses cuqtm.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>((FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>>)new poqeu(builderValue3));
      }
    }
    /// <summary>
    /// Completes the lockout async with whichever Result was stored, Ok or Error.
    /// </summary>
    [global::System.Serializable]
    internal sealed class njaqm : FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string> vsmxr;
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal njaqm(FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string> p0)
      {
        vsmxr = p0;
      }
      public override AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>> ctxt)
      {
        return global::Microsoft.FSharp.Control.AsyncActivation<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>.Success(ctxt, vsmxr);
      }
    }
    [global::System.Serializable]
    internal sealed partial class cuqtm : FSharpFunc<global::Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string>>>
    {
      /// <summary>
      /// The Result this Delay body hands on; nmyid fills it with the Error from a failed timestamp
      /// conversion.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<global::Rebex.DorviFen.WA.Shared.UsersLockoutResult, string> gwgtu;
    }
  }
}
