/*
 * These nested F# closure classes back a set of functions: one turns a log type into a log
 * overview, one fetches SSH algorithms, several map a ServerConfigurationYaml to section models,
 * one builds a sorted user grid and one applies a lock or unlock to users. They share one async
 * pattern. A worker class computes its value as soon as it is invoked and passes it to a Delay
 * closure (lupfg, gresb, huwlc, onmzi). That closure's Invoke builds the async with MakeAsync and
 * an activation closure (oysxj, njtll, pflcj, qevxl), which completes with the stored value. So
 * each async only returns a result that already exists, and stateless closures share one static
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Shared;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;
using Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor
{
  public static partial class iwtlc
  {
    internal sealed partial class bxzww : FSharpFunc<LogType, FSharpAsync<LogOverview>>
    {
      /// <summary>
      /// cxmsj runs here, synchronously, on the tvehx that gpyhi.slnjp returns. Any exception it
      /// throws comes out of Invoke itself, not out of running the async, and the async always
      /// returns this same overview.
      /// </summary>
      public override FSharpAsync<LogOverview> Invoke(LogType logType)
      {
        var tmp = gpyhi.slnjp<tvehx>().cxmsj(logType);
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<LogOverview>(new lupfg(tmp));
      }
    }

    [Serializable]
    internal sealed class oysxj : FSharpFunc<AsyncActivation<LogOverview>, AsyncReturn>
    {
      /// <summary>
      /// The precomputed overview that every run of the async completes with.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public LogOverview tzltr;
      
      [DebuggerNonUserCode]
      internal oysxj(LogOverview p0)
      {
        tzltr = p0;
      }
      
      /// <summary>
      /// Completes the activation with the stored value and does no work of its own.
      /// </summary>
      public override AsyncReturn Invoke(AsyncActivation<LogOverview> ctxt)
      {
        return AsyncActivation<LogOverview>.Success(ctxt, tzltr);
      }
    }

    [Serializable]
    internal sealed class lupfg : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<LogOverview>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public LogOverview ujpqr;
      
      [DebuggerNonUserCode]
      internal lupfg(LogOverview p0)
      {
        ujpqr = p0;
      }
      
      /// <summary>
      /// Runs when the delayed async starts and builds a new activation closure each time around
      /// the same ujpqr, so running the async again yields the same object.
      /// </summary>
      public override FSharpAsync<LogOverview> Invoke(Microsoft.FSharp.Core.Unit unitVar)
      {
        return AsyncPrimitives.MakeAsync<LogOverview>(new oysxj(ujpqr));
      }
    }

    [Serializable]
    internal sealed class tffme : FSharpFunc<ServerConfigurationYaml, LoggingSectionModel>
    {
      [DebuggerNonUserCode]
      internal tffme()
      {
      }

      /// <summary>
      /// A stateless adapter that forwards the whole YAML configuration to nhmwq.iqcau.omhqq; the
      /// shared instance jvroh avoids allocating one per use.
      /// </summary>
      public override LoggingSectionModel Invoke(ServerConfigurationYaml yaml)
      {
        return nhmwq.iqcau.omhqq(yaml);
      }
      
      internal static readonly tffme jvroh = new tffme();
    }

    [Serializable]
    internal sealed class dqymb : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<SshAlgorithm>>>
    {
      [DebuggerNonUserCode]
      internal dqymb()
      {
      }

      /// <summary>
      /// dmuig.yicua is called when this closure is invoked, not when the returned async runs, so
      /// the list is fixed at that moment.
      /// </summary>
      public override FSharpAsync<FSharpList<SshAlgorithm>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
      {
        var tmp = dmuig.yicua();
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpList<SshAlgorithm>>(new gresb(tmp));
      }
      
      internal static readonly dqymb sburv = new dqymb();
    }

    [Serializable]
    internal sealed class njtll : FSharpFunc<AsyncActivation<FSharpList<SshAlgorithm>>, AsyncReturn>
    {
      /// <summary>
      /// The algorithm list captured once and returned by every run of the async.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpList<SshAlgorithm> pfehv;
      
      [DebuggerNonUserCode]
      internal njtll(FSharpList<SshAlgorithm> p0)
      {
        pfehv = p0;
      }
      
      public override AsyncReturn Invoke(AsyncActivation<FSharpList<SshAlgorithm>> ctxt)
      {
        return AsyncActivation<FSharpList<SshAlgorithm>>.Success(ctxt, pfehv);
      }
    }

    [Serializable]
    internal sealed class gresb : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<SshAlgorithm>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpList<SshAlgorithm> irxik;
      
      [DebuggerNonUserCode]
      internal gresb(FSharpList<SshAlgorithm> p0)
      {
        irxik = p0;
      }
      
      public override FSharpAsync<FSharpList<SshAlgorithm>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
      {
        return AsyncPrimitives.MakeAsync<FSharpList<SshAlgorithm>>(new njtll(irxik));
      }
    }

    [Serializable]
    internal sealed class kbppt : OptimizedClosures.FSharpFunc<ServerConfigurationYaml, SshAlgorithmFamily, SshAlgorithmsModel>
    {
      [DebuggerNonUserCode]
      internal kbppt()
      {
      }

      /// <summary>
      /// Both arguments are applied in one call because this is an optimized two-argument closure.
      /// yaml.Ssh and the factory mysiz.lkztf go to Nullable.defaultWith, and its result goes to
      /// uruup with the algorithm family.
      /// </summary>
      public override SshAlgorithmsModel Invoke(ServerConfigurationYaml yaml, SshAlgorithmFamily algoFamily)
      {
        var tmp = Rebex.DorviFen.WA.Shared.Nullable.defaultWith<SshSectionYaml>(mysiz.lkztf, yaml.Ssh);
        return nhmwq.iqcau.uruup(tmp, algoFamily);
      }
      
      internal static readonly kbppt zdxvh = new kbppt();
    }

    [Serializable]
    internal sealed class mysiz : FSharpFunc<Microsoft.FSharp.Core.Unit, SshSectionYaml>
    {
      [DebuggerNonUserCode]
      internal mysiz()
      {
      }

      /// <summary>
      /// Returns a new SshSectionYaml on every call, so no instance is shared between
      /// configurations.
      /// </summary>
      public override SshSectionYaml Invoke(Microsoft.FSharp.Core.Unit unitVar)
      {
        return new SshSectionYaml();
      }
      
      internal static readonly mysiz lkztf = new mysiz();
    }

    [Serializable]
    internal sealed class rdqoq : FSharpFunc<ServerConfigurationYaml, SshKeysModel>
    {
      [DebuggerNonUserCode]
      internal rdqoq()
      {
      }

      /// <summary>
      /// Forwards the whole configuration to qegpz; zdxvh-style shared instance yqagj is the only
      /// one created.
      /// </summary>
      public override SshKeysModel Invoke(ServerConfigurationYaml yaml)
      {
        return nhmwq.iqcau.qegpz(yaml);
      }
      
      internal static readonly rdqoq yqagj = new rdqoq();
    }

    [Serializable]
    internal sealed class qpjnw : FSharpFunc<ServerConfigurationYaml, SshShellSectionModel>
    {
      [DebuggerNonUserCode]
      internal qpjnw()
      {
      }

      /// <summary>
      /// Forwards the whole configuration to uzeho.
      /// </summary>
      public override SshShellSectionModel Invoke(ServerConfigurationYaml yaml)
      {
        return nhmwq.iqcau.uzeho(yaml);
      }
      
      internal static readonly qpjnw zahat = new qpjnw();
    }

    [Serializable]
    internal sealed class nsltj : FSharpFunc<ServerConfigurationYaml, SshSectionModel>
    {
      [DebuggerNonUserCode]
      internal nsltj()
      {
      }

      /// <summary>
      /// Forwards the whole configuration to akcnn.
      /// </summary>
      public override SshSectionModel Invoke(ServerConfigurationYaml yaml)
      {
        return nhmwq.iqcau.akcnn(yaml);
      }
      
      internal static readonly nsltj kvcnc = new nsltj();
    }

    [Serializable]
    internal sealed class etviz : FSharpFunc<ServerConfigurationYaml, UsersSectionModel>
    {
      [DebuggerNonUserCode]
      internal etviz()
      {
      }

      /// <summary>
      /// Forwards the whole configuration to xpuwm.
      /// </summary>
      public override UsersSectionModel Invoke(ServerConfigurationYaml yaml)
      {
        return nhmwq.iqcau.xpuwm(yaml);
      }
      
      internal static readonly etviz uinin = new etviz();
    }

    [Serializable]
    internal sealed class caflg : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<UserGridViewModel>>>
    {
      public jmess ausvq;
      
      [DebuggerNonUserCode]
      internal caflg(jmess p0)
      {
        ausvq = p0;
      }
      
      /// <summary>
      /// Resolves three values from the captured jmess at invocation time. It then reads the users
      /// from jablq.pzwwi and sorts them with eoqco's lower-cased key. Each user is mapped through
      /// kbhfe, and ToList forces every mapping before the mode check runs.
      /// </summary>
      public override FSharpAsync<FSharpList<UserGridViewModel>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
      {
        var tmp = ausvq.slnjp<qnncw>();
        var tmp1 = ausvq.slnjp<jablq>();
        var func = ausvq.slnjp<Func<qhrwp>>();
        FSharpFunc<lrbsp, UserGridViewModel> mapping = new kbhfe(tmp);
        IReadOnlyCollection<lrbsp> users = tmp1.pzwwi();
        var func1 = eoqco.jexro;
        // Seq.sortBy is stable, so names that differ only in case keep their input order. For
        // example, "bob", "Alice", "carol" give the keys "bob", "alice", "carol" and end up as
        // Alice, bob, carol.
        var sorted = SeqModule.SortBy<lrbsp, string>(func1, users);
        var fsharpList0 = SeqModule.ToList<UserGridViewModel>(SeqModule.Map<lrbsp, UserGridViewModel>(mapping, sorted));
        // The Func is called once per invocation, so a changed qhrwp is seen on the next grid
        // load.
        var tmp3 = func();
        var mode = tmp3.yitun;
        FSharpList<UserGridViewModel> fsharpList;
        // Each of khygx, zcjqx and nyzjp returns the sorted list unchanged. Any other type, and a
        // null yitun (`is` fails on null), throws after all users have already been mapped.
        if (mode is khygx)
        {
          fsharpList = fsharpList0;
        }
        else if (mode is zcjqx || mode is nyzjp)
        {
          fsharpList = fsharpList0;
        }
        else
        {
          throw new Exception("not supported");
        }
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpList<UserGridViewModel>>(new huwlc(fsharpList));
      }
    }

    [Serializable]
    internal sealed class kbhfe : FSharpFunc<lrbsp, UserGridViewModel>
    {
      public qnncw ajvzb;
      
      [DebuggerNonUserCode]
      internal kbhfe(qnncw p0)
      {
        ajvzb = p0;
      }
      
      /// <summary>
      /// dgccn is looked up by the user's yyaej. A null result becomes None because FSharpOption
      /// uses null for None, so ghjly gets either Some okujq or None along with the user.
      /// </summary>
      public override UserGridViewModel Invoke(lrbsp u)
      {
        var tmp = u;
        var tmp1 = ajvzb.dgccn(u.yyaej);
        FSharpOption<okujq> value = (tmp1 == null) ? null : FSharpOption<okujq>.Some(tmp1);
        return qlcfo.nejzn.ghjly(tmp, value);
      }
    }

    [Serializable]
    internal sealed class eoqco : FSharpFunc<lrbsp, string>
    {
      [DebuggerNonUserCode]
      internal eoqco()
      {
      }

      /// <summary>
      /// The lower-cased name is used only as a sort key; the grid rows keep the original spelling.
      /// </summary>
      public override string Invoke(lrbsp user)
      {
        return user.yyaej.ToLowerInvariant();
      }
      
      internal static readonly eoqco jexro = new eoqco();
    }

    [Serializable]
    internal sealed class pflcj : FSharpFunc<AsyncActivation<FSharpList<UserGridViewModel>>, AsyncReturn>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpList<UserGridViewModel> ezhbm;
      
      [DebuggerNonUserCode]
      internal pflcj(FSharpList<UserGridViewModel> p0)
      {
        ezhbm = p0;
      }
      
      /// <summary>
      /// Completes the activation with the already-built user grid list.
      /// </summary>
      public override AsyncReturn Invoke(AsyncActivation<FSharpList<UserGridViewModel>> ctxt)
      {
        return AsyncActivation<FSharpList<UserGridViewModel>>.Success(ctxt, ezhbm);
      }
    }

    [Serializable]
    internal sealed class huwlc : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpList<UserGridViewModel>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpList<UserGridViewModel> txzan;
      
      [DebuggerNonUserCode]
      internal huwlc(FSharpList<UserGridViewModel> p0)
      {
        txzan = p0;
      }
      
      /// <summary>
      /// Builds a fresh activation closure around the same txzan on each run of the async.
      /// </summary>
      public override FSharpAsync<FSharpList<UserGridViewModel>> Invoke(Microsoft.FSharp.Core.Unit unitVar)
      {
        return AsyncPrimitives.MakeAsync<FSharpList<UserGridViewModel>>(new pflcj(txzan));
      }
    }

    [Serializable]
    internal sealed class xqncm : FSharpFunc<UsersLockoutModel, FSharpAsync<FSharpResult<UsersLockoutResult, string>>>
    {
      public jmess qwtvd;
      
      [DebuggerNonUserCode]
      internal xqncm(jmess p0)
      {
        qwtvd = p0;
      }
      
      /// <summary>
      /// Works in two phases. First it turns the string-based LockoutType into a DateTime-based
      /// one. Only after that conversion succeeds does it apply one chosen action to every
      /// username. On the error path no user is touched.
      /// </summary>
      public override FSharpAsync<FSharpResult<UsersLockoutResult, string>> Invoke(UsersLockoutModel model)
      {
        // Never assigned after this, so ydank always receives null as its second argument.
        DateTime? nullable2 = default(DateTime?);
        var tmp = qwtvd.slnjp<qnncw>();
        FSharpResult<LockoutType<DateTime>, string> fsharpResult;
        var tmp1 = model.lockout;
        // Lock with no value maps to Lock None without any parsing. Lock with a string goes
        // through ydank and dqszy. Any other case maps to Unlock.
        if (tmp1 is LockoutType<string>.Lock lock1)
        {
          if (lock1.Item == null)
          {
            fsharpResult = FSharpResult<LockoutType<DateTime>, string>.NewOk(LockoutType<DateTime>.NewLock(null));
          }
          else
          {
            var dt = lock1.Item.Value;
            // dqszy yields an FSharpResult, and its error text is passed on unchanged as the
            // result of the whole call.
            var fsharpResult1 = zfxhz.dqszy<DateTime>(umvci.ydank(dt, nullable2));
            if (fsharpResult1.Tag == FSharpResult<DateTime, string>.Tags.Error)
            {
              var errMessage = fsharpResult1.ErrorValue;
              fsharpResult = FSharpResult<LockoutType<DateTime>, string>.NewError(errMessage);
            }
            else
            {
              var dateTime = fsharpResult1.ResultValue;
              fsharpResult = FSharpResult<LockoutType<DateTime>, string>.NewOk(LockoutType<DateTime>.NewLock(FSharpOption<DateTime>.Some(dateTime)));
            }
          }
        }
        else
        {
          fsharpResult = FSharpResult<LockoutType<DateTime>, string>.NewOk(LockoutType<DateTime>.Unlock);
        }
        var cidinput = fsharpResult;
        // Returns early on a conversion error, before any action is built, so no username is
        // processed.
        if (cidinput.Tag == FSharpResult<LockoutType<DateTime>, string>.Tags.Error)
        {
          var errMessage = cidinput.ErrorValue;
          var fsharpResult3 = FSharpResult<UsersLockoutResult, string>.NewError(errMessage);
          return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<UsersLockoutResult, string>>(new onmzi(fsharpResult3));
        }
        var lockout = cidinput.ResultValue;
        FSharpFunc<string, Microsoft.FSharp.Core.Unit> action;
        // The action is chosen once from the converted lockout and each variant captures the qnncw
        // from the top of Invoke: xizfo for a lock without a date, ikivp with the date, cvbad for
        // unlock.
        if (lockout is LockoutType<DateTime>.Lock lock2)
        {
          if (lock2.Item == null)
          {
            action = new xizfo(tmp);
          }
          else
          {
            action = new ikivp(tmp, lock2.Item.Value);
          }
        }
        else
        {
          action = new cvbad(tmp);
        }
        // Walks the F# list by hand: TailOrNull is null only on the empty terminal node, so the
        // head is read only from non-empty nodes. An empty list makes no calls and still returns
        // Ok, and a repeated name is acted on once per occurrence.
        var usernames = model.usernames;
        var tail2 = usernames.TailOrNull;
        while (tail2 is not null)
        {
          var head2 = usernames.HeadOrDefault;
          action.Invoke(head2);
          usernames = tail2;
          tail2 = usernames.TailOrNull;
        }

        // Uses model.usernames rather than the local cursor, which has been advanced to the empty
        // end, so the result holds the full input list and the converted lockout.
        var fsharpResult4 = FSharpResult<UsersLockoutResult, string>.NewOk(new UsersLockoutResult(model.usernames, lockout));

        var tmp3 = fsharpResult4;
        // Like the error path, the result exists before the async is created; the async only
        // returns it.
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpResult<UsersLockoutResult, string>>(new eideh(tmp3));
      }
    }

    [Serializable]
    internal sealed class qevxl : FSharpFunc<AsyncActivation<FSharpResult<UsersLockoutResult, string>>, AsyncReturn>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpResult<UsersLockoutResult, string> sgkrn;
      
      [DebuggerNonUserCode]
      internal qevxl(FSharpResult<UsersLockoutResult, string> p0)
      {
        sgkrn = p0;
      }
      
      /// <summary>
      /// Completes the activation with the stored Ok or Error result.
      /// </summary>
      public override AsyncReturn Invoke(AsyncActivation<FSharpResult<UsersLockoutResult, string>> ctxt)
      {
        return AsyncActivation<FSharpResult<UsersLockoutResult, string>>.Success(ctxt, sgkrn);
      }
    }

    [Serializable]
    internal sealed partial class onmzi : FSharpFunc<Microsoft.FSharp.Core.Unit, FSharpAsync<FSharpResult<UsersLockoutResult, string>>>
    {
      /// <summary>
      /// The stored error result that the async built around this closure returns.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpResult<UsersLockoutResult, string> xxzhn;
    }
  }
}
