/*
 * Converts license data into the shared license model and, from raw license text, parses, stores
 * and reports a license. iyswi classifies already-parsed data by its runtime type. uakxv parses
 * text, hands any data it gets to iyswi, and returns a Result carrying either the model or the
 * parser's message. ggpmy is a function object that, when invoked, runs uakxv and builds an async
 * that saves the raw text through its store only when parsing succeeded, then yields the same
 * Result. The remaining nested classes are small function objects that chain these async steps:
 * bind one step to the next, complete with unit, or complete with a stored Result.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static zalbenor.oznuc.nallc;

namespace zalbenor
{
  public static partial class oznuc
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class nallc
    {
      /// <summary>
      /// A None option arrives as null, which is how the first branch detects a missing license.
      /// Type tests run Pro, then Trial, then Free. Any other subtype becomes an invalid model with
      /// a fixed message, so a new license subtype needs its own branch here or it is reported as
      /// unknown.
      /// </summary>
      public static global::Rebex.DorviFen.WA.Shared.LicenseModel iyswi(global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.SftpServer.Licensing.LicenseData> license)
      {
        if (license == null)
        {
          return global::Rebex.DorviFen.WA.Shared.LicenseModel.MissingLicense;
        }
        else
        {
          global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.SftpServer.Licensing.LicenseData> present = license;
          global::Rebex.SftpServer.Licensing.LicenseData data = present.Value;
          if (data is global::Rebex.SftpServer.Licensing.ProLicense)
          {
            global::Rebex.SftpServer.Licensing.ProLicense pro = (global::Rebex.SftpServer.Licensing.ProLicense)data;
            bool passed;
            // The check counts as passed only when klxrj.nhelt returns no value; any returned
            // ihaok value makes passed false. The Pro model is still built either way, so a failed
            // check does not change the license kind.
            global::System.Nullable<ihaok> check = klxrj.nhelt(data, gjcib.xizai);
            passed = !check.HasValue;
            // The Pro model takes, in this order: the value lybmb.nbmlw gives for the license cast
            // to ylenr, end of support, issue date, machine count and the check flag. The issue
            // date is read through the base type.
            return global::Rebex.DorviFen.WA.Shared.LicenseModel.NewProLicense(new global::Rebex.DorviFen.WA.Shared.ProLicenseModel(lybmb.nbmlw((ylenr)pro), pro.EndOfSupport, ((global::Rebex.SftpServer.Licensing.LicenseData)pro).Issued, pro.MachineCount, passed));
          }
          else if (data is global::Rebex.SftpServer.Licensing.TrialLicense)
          {
            global::Rebex.SftpServer.Licensing.TrialLicense trial = (global::Rebex.SftpServer.Licensing.TrialLicense)data;
            return global::Rebex.DorviFen.WA.Shared.LicenseModel.NewTrialLicense(new global::Rebex.DorviFen.WA.Shared.TrialLicenseModel(trial.ValidUntil));
          }
          else if (data is global::Rebex.SftpServer.Licensing.FreeLicense)
          {
            global::Rebex.SftpServer.Licensing.FreeLicense free = (global::Rebex.SftpServer.Licensing.FreeLicense)data;
            global::System.DateTime issued = ((global::Rebex.SftpServer.Licensing.LicenseData)free).Issued;
            string displayName = free.DisplayName;
            // A null display name becomes None rather than Some(null), so consumers of the free
            // model can test for presence with the option alone.
            global::Microsoft.FSharp.Core.FSharpOption<string> displayNameOption;
            if (displayName == null)
            {
              displayNameOption = null;
            }
            else
            {
              displayNameOption = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(displayName);
            }
            return global::Rebex.DorviFen.WA.Shared.LicenseModel.NewFreeLicense(new global::Rebex.DorviFen.WA.Shared.FreeLicenseModel(issued, displayNameOption));
          }
          else
          {
            return global::Rebex.DorviFen.WA.Shared.LicenseModel.NewInvalidLicense(new global::Rebex.DorviFen.WA.Shared.InvalidLicenseModel("Unknown license type"));
          }
        }
      }

      /// <summary>
      /// Parsing uses the fixed arguments pqwue.yjyvt and gjcib.xizai; the latter is the same value
      /// passed to the Pro check in iyswi. A null ixagj on the parse result is treated as failure,
      /// and its wwikm text is returned as the error. Non-null data is wrapped in Some, so iyswi's
      /// missing-license branch never fires from here.
      /// </summary>
      public static global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string> uakxv(string licenseText)
      {
        ihrtn parsed = jlspz.mzgyr(licenseText, pqwue.yjyvt, gjcib.xizai);
        global::Rebex.SftpServer.Licensing.LicenseData data = parsed.ixagj;
        if (data == null)
        {
          return global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>.NewError(parsed.wwikm);
        }
        else
        {
          return global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>.NewOk(iyswi(global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.SftpServer.Licensing.LicenseData>.Some(data)));
        }
      }

      /// <summary>
      /// Holds the store and the text so that a later Invoke can parse and save; the constructor
      /// sets both fields once.
      /// </summary>
      [global::System.Serializable]
      internal sealed class ggpmy : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>>
      {
        public vdseq store;

        public string licenseText;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal ggpmy(vdseq store, string licenseText)
        {
          this.store = store;
          this.licenseText = licenseText;
        }

        public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
        {
          // Parsing happens as soon as Invoke runs, before any async work, so an exception from
          // uakxv surfaces from Invoke itself rather than from the returned async.
          global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string> result = global::zalbenor.oznuc.nallc.uakxv(this.licenseText);
          global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> save;
          // Tag 1 is Error for FSharpResult, so this branch is the Ok case. Only a successfully
          // parsed license is written to the store, and what is saved is the original text, not
          // the model.
          if (result.Tag != 1)
          {
            // uwsdf is called here, during Invoke, not when the returned async runs; AwaitTask
            // only waits for the task. If the task faults, the exception flows into the async and
            // the Result is never returned.
            global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> awaitSave = global::Microsoft.FSharp.Control.FSharpAsync.AwaitTask(this.store.uwsdf(this.licenseText));
            global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit>> afterSave = global::zalbenor.oznuc.nallc.mugpx.rlvkv;
            save = global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.Unit>(new global::zalbenor.oznuc.nallc.tkfae(awaitSave, afterSave));
          }
          else
          {
            // For an Error result, the save step is an empty async that completes at once, so both
            // branches can be followed by the same return step.
            save = global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
          }
          global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> returnResult = global::Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>(new global::zalbenor.oznuc.nallc.pscgc(result));
          global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>> thenReturn = new global::zalbenor.oznuc.nallc.wxqne(returnResult);
          // The final async runs the save step first and only then yields the captured Result, so
          // a caller that receives Ok knows the store call has finished.
          return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>(new global::zalbenor.oznuc.nallc.vclnr(save, thenReturn));
        }
      }

      /// <summary>
      /// Ignores its unit argument and returns the async it was built with, so a prebuilt
      /// computation can serve as the continuation of a bind.
      /// </summary>
      [global::System.Serializable]
      internal sealed class wxqne : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>>
      {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> computation;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal wxqne(global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> computation)
        {
          this.computation = computation;
        }

        public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar0)
        {
          return this.computation;
        }
      }

      /// <summary>
      /// Async body that runs first, then passes its unit result to next, whose async supplies the
      /// final Result. next runs only after first succeeds.
      /// </summary>
      [global::System.Serializable]
      internal sealed class vclnr : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>, global::Microsoft.FSharp.Control.AsyncReturn>
      {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> first;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>> next;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal vclnr(global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> first, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>> next)
        {
          this.first = first;
          this.next = next;
        }

        public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> ctxt)
        {
          return global::Microsoft.FSharp.Control.AsyncPrimitives.Bind<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>, global::Microsoft.FSharp.Core.Unit>(ctxt, this.first, this.next);
        }
      }

      /// <summary>
      /// Async body that completes immediately with unit, which is represented by null. It holds no
      /// state, so the single shared instance pephs is reused.
      /// </summary>
      [global::System.Serializable]
      internal sealed class cqfvu : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Control.AsyncReturn>
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal cqfvu()
        {
          ;
        }

        public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.Unit> ctxt)
        {
          return global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.Unit>.Success(ctxt, null);
        }

        internal static readonly global::zalbenor.oznuc.nallc.cqfvu pephs = new global::zalbenor.oznuc.nallc.cqfvu();
      }

      /// <summary>
      /// Continuation used after the store task: it ignores its argument and returns an async that
      /// finishes at once with unit, via cqfvu.pephs.
      /// </summary>
      [global::System.Serializable]
      internal sealed class mugpx : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit>>
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal mugpx()
        {
          ;
        }

        public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
        {
          return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.Unit>(global::zalbenor.oznuc.nallc.cqfvu.pephs);
        }

        internal static readonly global::zalbenor.oznuc.nallc.mugpx rlvkv = new global::zalbenor.oznuc.nallc.mugpx();
      }

      /// <summary>
      /// Same bind pattern as vclnr, but for two unit steps; ggpmy uses it to wait for the store
      /// task and then run mugpx.
      /// </summary>
      [global::System.Serializable]
      internal sealed class tkfae : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Control.AsyncReturn>
      {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> first;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit>> next;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal tkfae(global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit> first, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.Unit>> next)
        {
          this.first = first;
          this.next = next;
        }

        public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.Unit> ctxt)
        {
          return global::Microsoft.FSharp.Control.AsyncPrimitives.Bind<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>(ctxt, this.first, this.next);
        }
      }

      /// <summary>
      /// Delay body that builds, on each call, an async completing with the Result captured at
      /// construction, so the value is fixed once parsing is done.
      /// </summary>
      [global::System.Serializable]
      internal sealed class pscgc : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>>
      {
        public global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string> result;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal pscgc(global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string> result)
        {
          this.result = result;
        }

        public override global::Microsoft.FSharp.Control.FSharpAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> Invoke(global::Microsoft.FSharp.Core.Unit unitVar)
        {
          return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>(new global::zalbenor.oznuc.nallc.sqpqo(this.result));
        }
      }

      /// <summary>
      /// Completes its activation successfully with the stored Result. An Error result is still a
      /// success at the async level, not an exception.
      /// </summary>
      [global::System.Serializable]
      internal sealed class sqpqo : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>, global::Microsoft.FSharp.Control.AsyncReturn>
      {
        public global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string> result;

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal sqpqo(global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string> result)
        {
          this.result = result;
        }

        public override global::Microsoft.FSharp.Control.AsyncReturn Invoke(global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>> ctxt)
        {
          return global::Microsoft.FSharp.Control.AsyncActivation<global::Microsoft.FSharp.Core.FSharpResult<global::Rebex.DorviFen.WA.Shared.LicenseModel, string>>.Success(ctxt, this.result);
        }
      }
    }
  }
}
