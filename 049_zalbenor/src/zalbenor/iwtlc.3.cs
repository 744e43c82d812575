/*
 * Backs asynchronous server-configuration operations with F# function objects written in C#. fknse
 * encodes its string field fabuj as UTF-8, runs it through cnzyd.dyint and zfxhz.dqszy to get a
 * cqwtc array, and turns exactly one element into a PublicKeyModel; an empty array, several
 * elements or a parse error become error strings. The three result classes, UnitCompletion and
 * UnitAsync each hand a ready value to the async activation, so the asyncs they build finish as
 * soon as they start. yfwjl, hjoau and pqpkv resolve a service or forward their argument to iqode.
 * grlaj and hdjcq read FTP or SSH endpoints from an ajjqv service and pass ctx and a per-protocol
 * update function through a shared runner to kkrsz.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::Microsoft.FSharp.Core;
using global::Microsoft.FSharp.Control;
using global::Microsoft.FSharp.Collections;
using global::Microsoft.FSharp.Reflection;
using global::FluentValidation;
using global::Rebex.DorviFen.WA.Shared;
using global::Rebex.DorviFen.WA.Shared.ServerConfiguration;
using global::Rebex.SftpServer.Config.YamlConfig;

namespace zalbenor
{
  public static partial class iwtlc
  {
    internal sealed partial class fknse : FSharpFunc<Unit, FSharpAsync<FSharpResult<PublicKeyModel, string>>>
    {
      /// <summary>
      /// Encoding, parsing and counting all run synchronously when Invoke is called, not when the
      /// returned async is started. Each returned async only delivers the result already computed
      /// here, so running it twice does not parse twice.
      /// </summary>
      public override FSharpAsync<FSharpResult<PublicKeyModel, string>> Invoke(Unit unitVar)
      {
        // The bytes are viewed as a ReadOnlySpan and passed to cnzyd.dyint, whose output
        // zfxhz.dqszy turns into a result holding a cqwtc array or an error message.
        byte[] bytes = global::System.Text.Encoding.UTF8.GetBytes(this.fabuj);
        FSharpResult<cqwtc[], string> result1 = zfxhz.dqszy<cqwtc[]>(cnzyd.dyint((ReadOnlySpan<byte>) bytes));
        // A parse error keeps its message unchanged and is rewrapped as the error case of the
        // PublicKeyModel result type.
        if (result1.IsError)
        {
          string errorValue = result1.ErrorValue;
          FSharpResult<PublicKeyModel, string> result = FSharpResult<PublicKeyModel, string>.NewError(errorValue);
          return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>((FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>) new iwtlc.ParseErrorResult(result));
        }
        cqwtc[] resultValue = result1.ResultValue;
        // A successful parse that yields no entries is still reported as an error, never as an Ok
        // result.
        if (resultValue.Length == 0)
        {
          FSharpResult<PublicKeyModel, string> resultNone = FSharpResult<PublicKeyModel, string>.NewError("No key found.");
          return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>((FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>) new iwtlc.ParseErrorResult(resultNone));
        }
        // Only a length of exactly one reaches the conversion below. For example, an input that
        // parses to two entries gives Length 2 and returns the multiple-keys error.
        if (resultValue.Length > 1)
        {
          FSharpResult<PublicKeyModel, string> result2 = FSharpResult<PublicKeyModel, string>.NewError("Multiple keys are not supported (yet).");
          return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>((FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>) new iwtlc.MultipleKeysResult(result2));
        }
        // The single entry at index 0 is converted by qlcfo.tayhj.vaafn. An exception thrown there
        // would leave Invoke directly and would not become an error result.
        FSharpResult<PublicKeyModel, string> result3 = FSharpResult<PublicKeyModel, string>.NewOk(qlcfo.tayhj.vaafn(resultValue[0]));
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<FSharpResult<PublicKeyModel, string>>((FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>) new iwtlc.ParsedKeyResult(result3));
      }
    }

    /// <summary>
    /// Holds a finished result and completes an async with it. Its body is the same as
    /// ParsedKeyResult and ParseErrorResult, so the class used only records which branch of fknse
    /// created it.
    /// </summary>
    [Serializable]
    internal sealed class MultipleKeysResult : FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<PublicKeyModel, string> result;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal MultipleKeysResult(FSharpResult<PublicKeyModel, string> p0)
      {
        this.result = p0;
      }

      /// <summary>
      /// Success passes the stored result to the activation's continuation at once, with no waiting
      /// and no check of the result's case.
      /// </summary>
      public override AsyncReturn Invoke(AsyncActivation<FSharpResult<PublicKeyModel, string>> ctxt)
      {
        return AsyncActivation<FSharpResult<PublicKeyModel, string>>.Success(ctxt, this.result);
      }
    }

    /// <summary>
    /// Completes an async with the Ok result that fknse built from the single parsed entry. It
    /// behaves exactly like the other two result classes.
    /// </summary>
    [Serializable]
    internal sealed class ParsedKeyResult : FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<PublicKeyModel, string> result;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal ParsedKeyResult(FSharpResult<PublicKeyModel, string> p0)
      {
        this.result = p0;
      }

      public override AsyncReturn Invoke(AsyncActivation<FSharpResult<PublicKeyModel, string>> ctxt)
      {
        return AsyncActivation<FSharpResult<PublicKeyModel, string>>.Success(ctxt, this.result);
      }
    }

    /// <summary>
    /// fknse uses this both for a parse error and for the no-key error.
    /// </summary>
    [Serializable]
    internal sealed class ParseErrorResult : FSharpFunc<AsyncActivation<FSharpResult<PublicKeyModel, string>>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpResult<PublicKeyModel, string> result;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal ParseErrorResult(FSharpResult<PublicKeyModel, string> p0)
      {
        this.result = p0;
      }

      public override AsyncReturn Invoke(AsyncActivation<FSharpResult<PublicKeyModel, string>> ctxt)
      {
        return AsyncActivation<FSharpResult<PublicKeyModel, string>>.Success(ctxt, this.result);
      }
    }

    /// <summary>
    /// Holds the context from which the jablq service is resolved on each call.
    /// </summary>
    [Serializable]
    internal sealed class yfwjl : FSharpFunc<string, FSharpAsync<Unit>>
    {
      public jmess ctx;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal yfwjl(jmess p0)
      {
        this.ctx = p0;
      }

      /// <summary>
      /// slnjp resolves jablq from ctx, and cufhw runs with the username during Invoke itself,
      /// before the returned async is started.
      /// </summary>
      public override FSharpAsync<Unit> Invoke(string username)
      {
        jablq jablq = this.ctx.slnjp<jablq>();
        bool flag = jablq.cufhw(username);
        // Delay wraps UnitAsync.Instance, so the unit async is built only when the delayed async
        // runs. It then completes with unit.
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>((FSharpFunc<Unit, FSharpAsync<Unit>>) iwtlc.UnitAsync.Instance);
      }
    }

    /// <summary>
    /// Completes an async with unit, passed as null, which is how F# unit appears at run time. It
    /// holds no state, so one shared Instance serves every call.
    /// </summary>
    [Serializable]
    internal sealed class UnitCompletion : FSharpFunc<AsyncActivation<Unit>, AsyncReturn>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal UnitCompletion()
      {
      }

      public override AsyncReturn Invoke(AsyncActivation<Unit> ctxt)
      {
        return AsyncActivation<Unit>.Success(ctxt, (Unit) null);
      }

      internal static readonly iwtlc.UnitCompletion Instance = new iwtlc.UnitCompletion();
    }

    /// <summary>
    /// Builds an async from the shared UnitCompletion, so each such async completes with unit as
    /// soon as it starts.
    /// </summary>
    [Serializable]
    internal sealed class UnitAsync : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal UnitAsync()
      {
      }

      public override FSharpAsync<Unit> Invoke(Unit unitVar)
      {
        return global::Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Unit>((FSharpFunc<AsyncActivation<Unit>, AsyncReturn>) iwtlc.UnitCompletion.Instance);
      }

      internal static readonly iwtlc.UnitAsync Instance = new iwtlc.UnitAsync();
    }

    /// <summary>
    /// Captures a zuqoy value and forwards each ResetConfigurationOption with it to iqode.yhahu.
    /// The resulting async yields an optional string.
    /// </summary>
    [Serializable]
    internal sealed class hjoau : FSharpFunc<ResetConfigurationOption, FSharpAsync<FSharpOption<string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public zuqoy settings;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal hjoau(zuqoy p0)
      {
        this.settings = p0;
      }

      public override FSharpAsync<FSharpOption<string>> Invoke(ResetConfigurationOption option)
      {
        return iqode.yhahu(this.settings, option);
      }
    }

    /// <summary>
    /// Captures a validator for ServerConfigurationYaml and passes it with each YAML string to
    /// iqode.woiqz. The resulting async yields unit or an error message.
    /// </summary>
    [Serializable]
    internal sealed class pqpkv : FSharpFunc<string, FSharpAsync<FSharpResult<Unit, string>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public IValidator<ServerConfigurationYaml> validator;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal pqpkv(IValidator<ServerConfigurationYaml> p0)
      {
        this.validator = p0;
      }

      public override FSharpAsync<FSharpResult<Unit, string>> Invoke(string yaml)
      {
        return iqode.woiqz(this.validator, yaml);
      }
    }

    [Serializable]
    internal sealed class grlaj : FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>
    {
      /// <summary>
      /// Context used on each call to resolve the ajjqv service and passed on to the runner.
      /// </summary>
      public jmess ctx;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal grlaj(jmess p0)
      {
        this.ctx = p0;
      }

      public override FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>> Invoke(FtpSettingsModel model)
      {
        // The service is resolved again on every Invoke, so the endpoints reflect the service's
        // state at that call.
        ajjqv requiredService = this.ctx.slnjp<ajjqv>();
        // If cxevv.mswws returns null, an empty array is used instead, so the update always
        // receives an array and never null.
        System.Net.EndPoint[] ftp_endpoints = cxevv.mswws(requiredService) ?? Array.Empty<System.Net.EndPoint>();
        // InvokeFast applies three arguments in one call. The runner's two-argument Invoke takes
        // ctx and key_mapper and returns a function from kkrsz, which is then applied to model1.
        FSharpFunc<jmess, FSharpFunc<FSharpFunc<zuqoy, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>>, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>>> map = iwtlc.FtpUpdateRunner.Instance;
        jmess ctx = this.ctx;
        // The endpoints read above are stored in the update function, which receives the zuqoy
        // value later from kkrsz.
        FSharpFunc<zuqoy, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>> key_mapper = new iwtlc.FtpConfigurationUpdate(ftp_endpoints);
        FtpSettingsModel model1 = model;
        return FSharpFunc<jmess, FSharpFunc<zuqoy, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>>>.InvokeFast<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>(map, ctx, key_mapper, model1);
      }
    }

    /// <summary>
    /// Shared two-argument function that passes the context and the FTP update function to the
    /// generic kkrsz. The function kkrsz returns is applied to the model by the caller.
    /// </summary>
    [Serializable]
    internal sealed class FtpUpdateRunner : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<jmess, FSharpFunc<zuqoy, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>>, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal FtpUpdateRunner()
      {
      }

      public override FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>> Invoke(jmess a, FSharpFunc<zuqoy, FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>> b)
      {
        return iwtlc.kkrsz<FSharpFunc<FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>>(a, b);
      }

      internal static readonly iwtlc.FtpUpdateRunner Instance = new iwtlc.FtpUpdateRunner();
    }

    /// <summary>
    /// Takes the zuqoy value and the model as two arguments and forwards both, with the stored FTP
    /// endpoints, to iqode.vpeyp.
    /// </summary>
    [Serializable]
    internal sealed class FtpConfigurationUpdate : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<zuqoy, FtpSettingsModel, FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Net.EndPoint[] ftp_endpoints;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal FtpConfigurationUpdate(System.Net.EndPoint[] p0)
      {
        this.ftp_endpoints = p0;
      }

      public override FSharpAsync<FSharpResult<FtpSettingsModel, FtpSettingsModel>> Invoke(zuqoy configRepo, FtpSettingsModel m)
      {
        return iqode.vpeyp(this.ftp_endpoints, configRepo, m);
      }
    }

    /// <summary>
    /// Same flow as grlaj for SSH endpoint settings: the endpoints come from cxevv.qqdei, and the
    /// update goes through SshUpdateRunner and SshConfigurationUpdate.
    /// </summary>
    [Serializable]
    internal sealed class hdjcq : FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>
    {
      public jmess ctx;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal hdjcq(jmess p0)
      {
        this.ctx = p0;
      }

      public override FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>> Invoke(SshEndpointConfigurationModel model)
      {
        // The ajjqv service is resolved from ctx on each call, as in the FTP path.
        ajjqv requiredService = this.ctx.slnjp<ajjqv>();
        // If qqdei returns null, the update receives an empty endpoint array rather than null.
        System.Net.EndPoint[] ssh_endpoints = cxevv.qqdei(requiredService) ?? Array.Empty<System.Net.EndPoint>();
        FSharpFunc<jmess, FSharpFunc<FSharpFunc<zuqoy, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>>, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>>> map = iwtlc.SshUpdateRunner.Instance;
        jmess ctx = this.ctx;
        FSharpFunc<zuqoy, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>> key_mapper = new iwtlc.SshConfigurationUpdate(ssh_endpoints);
        SshEndpointConfigurationModel model1 = model;
        // The runner first receives ctx and the SSH update function, and the function it gets back
        // from kkrsz is then applied to the model.
        return FSharpFunc<jmess, FSharpFunc<zuqoy, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>>>.InvokeFast<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>(map, ctx, key_mapper, model1);
      }
    }

    /// <summary>
    /// SSH counterpart of FtpUpdateRunner: it hands both arguments to kkrsz with the SSH model's
    /// function type.
    /// </summary>
    [Serializable]
    internal sealed class SshUpdateRunner : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<jmess, FSharpFunc<zuqoy, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>>, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>>
    {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SshUpdateRunner()
      {
      }

      public override FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>> Invoke(jmess a, FSharpFunc<zuqoy, FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>> b)
      {
        return iwtlc.kkrsz<FSharpFunc<SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>>(a, b);
      }

      internal static readonly iwtlc.SshUpdateRunner Instance = new iwtlc.SshUpdateRunner();
    }

    /// <summary>
    /// Forwards the zuqoy value, the model and the stored SSH endpoints to iqode.kqmuz, which
    /// produces the update's async result.
    /// </summary>
    [Serializable]
    internal sealed class SshConfigurationUpdate : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<zuqoy, SshEndpointConfigurationModel, FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>>>
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Net.EndPoint[] ssh_endpoints;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      internal SshConfigurationUpdate(System.Net.EndPoint[] p0)
      {
        this.ssh_endpoints = p0;
      }

      public override FSharpAsync<FSharpResult<SshEndpointConfigurationModel, SshEndpointConfigurationModel>> Invoke(zuqoy configRepo, SshEndpointConfigurationModel m)
      {
        return iqode.kqmuz(this.ssh_endpoints, configRepo, m);
      }
    }
  }
}
