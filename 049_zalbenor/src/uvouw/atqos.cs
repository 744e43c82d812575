/*
 * Converts configuration between three forms: YAML section objects, runtime server types, and
 * immutable F# models for editing. Each nested static class covers one area, such as keys,
 * tunnelling, shell, logging, lockout, SSH algorithms, bindings, IP filters, service status or
 * licenses. Reading YAML replaces absent sections with fresh default objects, turns arrays into F#
 * lists element by element, and sets error fields to None. Writing back either builds new YAML
 * objects or sets the sections on the passed `ServerConfigurationYaml` in place. Validators return
 * a copy of the model with its error options recomputed, and property-only classes forward
 * defaults from `pdnpf`.
 */
using System;
using System.Net;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Shared;
using Rebex.SftpServer.Config.YamlConfig;
using Rebex.SftpServer.Licensing;
using ServerConfiguration = Rebex.DorviFen.WA.Shared.ServerConfiguration;

namespace uvouw;
public static partial class atqos
{
  /// <summary>
  /// Converts public keys between the runtime key type `yvtni` and the `PublicKeyModel` row shown
  /// for editing, in both directions.
  /// </summary>
  public static class mxzbc
  {
    /// <summary>
    /// Every field comes from the key: the algorithm as text, the comment as an option, a short
    /// fingerprint from `jsxab.ywqgv` with true, the `bkwpq` bytes in Base64, and the length
    /// `fgpmo`. The last option is always None.
    /// </summary>
    public static PublicKeyModel iqwsj(yvtni key)
    {
      if(key == null)
        throw new ArgumentNullException(nameof (key));
      string keyAlgorithm = key.bviun.ToString();
      string comment = key.lqhpx;
      FSharpOption<string> comment1;
      // F# represents None as null. A null comment therefore becomes None instead of Some(null),
      // which keeps a missing comment distinguishable from an empty one.
      if(comment == null)
        comment1 = (FSharpOption<string>) null;
      else
        comment1 = FSharpOption<string>.Some(comment);
      string shortMd5Fingerprint = jsxab.ywqgv(key, true);
      string serializedKey = Convert.ToBase64String(key.bkwpq());
      int keyLength = key.fgpmo;
      // A fresh Guid is created on every call, so converting the same key twice produces two
      // models with different row keys.
      Guid rowKey = Guid.NewGuid();
      return new PublicKeyModel(keyAlgorithm, comment1, shortMd5Fingerprint, serializedKey, keyLength, rowKey, (FSharpOption<string>) null);
    }

    /// <summary>
    /// Only `serializedKey` and `comment` are read. Fingerprint, length and row key are ignored,
    /// because the key is rebuilt from its Base64 bytes. Text that is not valid Base64 makes
    /// `Convert.FromBase64String` throw `FormatException`.
    /// </summary>
    public static yvtni pvspv(PublicKeyModel key)
    {
      yvtni publicKey = new yvtni(Convert.FromBase64String(key.serializedKey));
      FSharpOption<string> comment = key.comment;
      // Casting to object tests the option against null, which is how None is represented. A None
      // comment sets `lqhpx` to null.
      publicKey.lqhpx = (object) comment != null ? comment.Value : (string) null;
      return publicKey;
    }
  }

  public static partial class tubcf
  {
    /// <summary>
    /// Chooses the output by the runtime type of `result`, tested in the order `oyecd`, `zebyt`,
    /// `ecbfm`, and the first match wins. `oyecd` gives its `pghgm` text as the error with an empty
    /// key list. `zebyt` converts every key in `jildi`, and a single `ecbfm` gives a one-element
    /// list. Any other type throws "Not supported".
    /// </summary>
    public static ServerConfiguration.PrivateKeyLoadResult xqgie(FSharpFunc<iwgro, FSharpOption<string>> parseError, string fileName, edspe result)
    {
      if(result is oyecd)
      {
        oyecd failed = (oyecd) result;
        FSharpList<ServerConfiguration.PrivateKeyLoadResultKey> keys = FSharpList<ServerConfiguration.PrivateKeyLoadResultKey>.Empty;
        string ex = failed.pghgm;
        return new ServerConfiguration.PrivateKeyLoadResult(fileName, FSharpOption<string>.Some(ex), keys);
      }
      if(result is zebyt)
      {
        zebyt loaded = (zebyt) result;
        ecbfm[] keys = loaded.jildi;
        // A null key array throws `ArgumentNullException` named "array" instead of producing an
        // empty list.
        if(keys == null)
          throw new ArgumentNullException("array");
        ServerConfiguration.PrivateKeyLoadResultKey[] array = new ServerConfiguration.PrivateKeyLoadResultKey[keys.Length];
        FSharpOption<string> error = (FSharpOption<string>) null;
        // Each key goes through `tisjq` with the same `parseError` function, and the list keeps
        // the array order.
        for(int index = 0; index < array.Length; ++index)
          array[index] = tisjq(parseError, keys[index]);
        FSharpList<ServerConfiguration.PrivateKeyLoadResultKey> list = ArrayModule.ToList<ServerConfiguration.PrivateKeyLoadResultKey>(array);
        return new ServerConfiguration.PrivateKeyLoadResult(fileName, error, list);
      }
      else
      {
        if(!(result is ecbfm))
          throw new Exception("Not supported");
        ServerConfiguration.PrivateKeyLoadResultKey key = tisjq(parseError, (ecbfm) result);
        FSharpList<ServerConfiguration.PrivateKeyLoadResultKey> keys = FSharpList<ServerConfiguration.PrivateKeyLoadResultKey>.Cons(key, FSharpList<ServerConfiguration.PrivateKeyLoadResultKey>.Empty);
        return new ServerConfiguration.PrivateKeyLoadResult(fileName, (FSharpOption<string>) null, keys);
      }
    }
  }

  public static class qulov
  {
    /// <summary>
    /// Missing `Bindings` become an empty array, so the model always holds a list, possibly empty,
    /// never null. Each binding is converted by `mepfy.jlvdx` in order.
    /// </summary>
    public static ServerConfiguration.SshTunellingSectionModel psirf(SshTunnellingSectionYaml y)
    {
      if(y == null)
        throw new ArgumentNullException(nameof (y));
      bool enabled = y.Enabled;
      FSharpList<ServerConfiguration.SshTunellingBindingSectionModel> bindings;
      SshTunnellingSectionYaml.BindingSectionYaml[] bindingsYaml = Rebex.DorviFen.WA.Shared.Nullable.defaultValue<SshTunnellingSectionYaml.BindingSectionYaml[]>(Array.Empty<SshTunnellingSectionYaml.BindingSectionYaml>(), y.Bindings);
      if(bindingsYaml == null)
        throw new ArgumentNullException("array");
      ServerConfiguration.SshTunellingBindingSectionModel[] array1 = new ServerConfiguration.SshTunellingBindingSectionModel[bindingsYaml.Length];
      for(int index = 0; index < array1.Length; ++index)
        array1[index] = atqos.mepfy.jlvdx(bindingsYaml[index]);
      bindings = ArrayModule.ToList<ServerConfiguration.SshTunellingBindingSectionModel>(array1);
      return new ServerConfiguration.SshTunellingSectionModel(enabled, bindings);
    }

    /// <summary>
    /// Always writes an array, even for an empty list, so `psirf` reads the result back as an empty
    /// list. Bindings are converted back by `mepfy.ythzi`.
    /// </summary>
    public static SshTunnellingSectionYaml zawjj(ServerConfiguration.SshTunellingSectionModel m)
    {
      SshTunnellingSectionYaml tunnellingSectionYaml = new SshTunnellingSectionYaml();
      tunnellingSectionYaml.Bindings = ListModule.ToArray<SshTunnellingSectionYaml.BindingSectionYaml>(ListModule.Map<ServerConfiguration.SshTunellingBindingSectionModel, SshTunnellingSectionYaml.BindingSectionYaml>(FSharpFunc<ServerConfiguration.SshTunellingBindingSectionModel, SshTunnellingSectionYaml.BindingSectionYaml>.FromConverter(atqos.mepfy.ythzi), m.bindings));
      tunnellingSectionYaml.Enabled = m.enabled;
      return tunnellingSectionYaml;
    }
  }

  public static class wnyvv
  {
    /// <summary>
    /// Each property reads the matching member of `pdnpf` on every access, and nothing is cached
    /// here.
    /// </summary>
    public static ServerConfiguration.SshShellSectionModel dvssk => pdnpf.oixdw;
    internal static FSharpOption<bool> vikps => pdnpf.gjihx;
    internal static FSharpOption<string> mgrkl => pdnpf.osqeq;
    internal static string dccoq => pdnpf.nplir;
    internal static FSharpOption<string> efngb => pdnpf.oqkem;
    internal static string jgmhp => pdnpf.cgjwl;
  }

  public static class vziis
  {
    /// <summary>
    /// Maps values with the same names. A value outside the three named cases, such as an integer
    /// cast to the enum, throws "Unknown shell type".
    /// </summary>
    public static Rebex.DorviFen.WA.Shared.ShellType zgfip(Rebex.SftpServer.Terminal.ShellType shellType)
    {
      switch(shellType)
      {
        case Rebex.SftpServer.Terminal.ShellType.NoShell:
          return Rebex.DorviFen.WA.Shared.ShellType.NoShell;
        case Rebex.SftpServer.Terminal.ShellType.Legacy:
          return Rebex.DorviFen.WA.Shared.ShellType.Legacy;
        case Rebex.SftpServer.Terminal.ShellType.Terminal:
          return Rebex.DorviFen.WA.Shared.ShellType.Terminal;
        default:
          throw new Exception("Unknown shell type");
      }
    }

    /// <summary>
    /// Works on the union tag: 1 gives Legacy, 2 gives Terminal, and tag 0 or any other tag falls
    /// through to NoShell. Unlike `zgfip`, this method never throws on an unexpected value.
    /// </summary>
    public static Rebex.SftpServer.Terminal.ShellType aekqe(Rebex.DorviFen.WA.Shared.ShellType model)
    {
      switch(model.Tag)
      {
        case 0:
          break;
        case 1:
          return Rebex.SftpServer.Terminal.ShellType.Legacy;
        case 2:
          return Rebex.SftpServer.Terminal.ShellType.Terminal;
      }
      return Rebex.SftpServer.Terminal.ShellType.NoShell;
    }
  }

  public static class ugooa
  {
    /// <summary>
    /// A missing Logging section is replaced by a new `LoggingSectionYaml`, and missing Access or
    /// Server sections by a new `LogSection`, created lazily only when needed. Each section then
    /// goes through `zarai.cnaxi`. A null `UseCustomConfig` reads as false, and the error is None.
    /// </summary>
    public static ServerConfiguration.LoggingSectionModel ukehw(ServerConfigurationYaml y)
    {
      LoggingSectionYaml loggingSectionYaml = Rebex.DorviFen.WA.Shared.Nullable.defaultValue<LoggingSectionYaml>(new LoggingSectionYaml(), y.Logging);
      return new ServerConfiguration.LoggingSectionModel(atqos.zarai.cnaxi(Rebex.DorviFen.WA.Shared.Nullable.defaultWith<LoggingSectionYaml.LogSection>(FSharpFunc<Unit, LoggingSectionYaml.LogSection>.FromConverter(_ => new LoggingSectionYaml.LogSection()), loggingSectionYaml.Access)), atqos.zarai.cnaxi(Rebex.DorviFen.WA.Shared.Nullable.defaultWith<LoggingSectionYaml.LogSection>(FSharpFunc<Unit, LoggingSectionYaml.LogSection>.FromConverter(_ => new LoggingSectionYaml.LogSection()), loggingSectionYaml.Server)), loggingSectionYaml.UseCustomConfig.GetValueOrDefault(), (FSharpOption<string>) null);
    }

    /// <summary>
    /// Each log section model goes through `zarai.mjrwx`, and a None result leaves that YAML
    /// property null.
    /// </summary>
    public static LoggingSectionYaml dqfkc(ServerConfiguration.LoggingSectionModel m)
    {
      bool? nullable1 = new bool?();
      LoggingSectionYaml loggingSectionYaml = new LoggingSectionYaml();
      FSharpOption<LoggingSectionYaml.LogSection> logSectionYamlOption1 = atqos.zarai.mjrwx(m.access);
      LoggingSectionYaml.LogSection logSectionYaml1;
      if(logSectionYamlOption1 == null)
        logSectionYaml1 = (LoggingSectionYaml.LogSection) null;
      else
        logSectionYaml1 = logSectionYamlOption1.Value;
      loggingSectionYaml.Access = logSectionYaml1;
      logSectionYamlOption1 = atqos.zarai.mjrwx(m.server);
      LoggingSectionYaml.LogSection logSectionYaml2;
      if(logSectionYamlOption1 == null)
        logSectionYaml2 = (LoggingSectionYaml.LogSection) null;
      else
        logSectionYaml2 = logSectionYamlOption1.Value;
      loggingSectionYaml.Server = logSectionYaml2;
      bool? nullable2;
      // True is stored as true, while false is stored as null (`nullable1` is empty). Either way
      // `ukehw` reads it back as false.
      if(m.useCustomConfig)
        nullable2 = new bool?(m.useCustomConfig);
      else
        nullable2 = nullable1;
      loggingSectionYaml.UseCustomConfig = nullable2;
      return loggingSectionYaml;
    }
  }

  public static partial class zarai
  {
    /// <summary>
    /// Forwards the default log section model and two nullable integers from `pdnpf`, reading them
    /// on each access.
    /// </summary>
    public static ServerConfiguration.LogSectionModel noykf => pdnpf.uwwlj;
    internal static int? kmhzo => pdnpf.qwkmf;
    internal static int? mbicd => pdnpf.whinm;
  }

  public static class vgvzs
  {
    /// <summary>
    /// Maps each logging library level to the level with the same name, except Error, which becomes
    /// ErrorLevel. An undefined numeric level throws "unknown log level".
    /// </summary>
    public static ServerConfiguration.LogEventLevel rhipw(Serilog.Events.LogEventLevel level)
    {
      switch(level)
      {
        case Serilog.Events.LogEventLevel.Verbose:
          return ServerConfiguration.LogEventLevel.Verbose;
        case Serilog.Events.LogEventLevel.Debug:
          return ServerConfiguration.LogEventLevel.Debug;
        case Serilog.Events.LogEventLevel.Information:
          return ServerConfiguration.LogEventLevel.Information;
        case Serilog.Events.LogEventLevel.Warning:
          return ServerConfiguration.LogEventLevel.Warning;
        case Serilog.Events.LogEventLevel.Error:
          return ServerConfiguration.LogEventLevel.ErrorLevel;
        case Serilog.Events.LogEventLevel.Fatal:
          return ServerConfiguration.LogEventLevel.Fatal;
        default:
          throw new Exception("unknown log level");
      }
    }

    /// <summary>
    /// Tags 0 to 5 map in order to Verbose, Debug, Information, Warning, Error and Fatal. Tag 1 and
    /// any tag outside that range reach the final return and give Debug.
    /// </summary>
    public static Serilog.Events.LogEventLevel sjcbd(ServerConfiguration.LogEventLevel v)
    {
      switch(v.Tag)
      {
        case 0:
          return Serilog.Events.LogEventLevel.Verbose;
        case 1:
          break;
        case 2:
          return Serilog.Events.LogEventLevel.Information;
        case 3:
          return Serilog.Events.LogEventLevel.Warning;
        case 4:
          return Serilog.Events.LogEventLevel.Error;
        case 5:
          return Serilog.Events.LogEventLevel.Fatal;
      }
      return Serilog.Events.LogEventLevel.Debug;
    }
  }

  public static class soekk
  {
  }

  public static class gatth
  {
    /// <summary>
    /// Forwards the default lockout policy from `pdnpf` on each access.
    /// </summary>
    public static ServerConfiguration.AccountLockoutPolicyModel dbvsg => pdnpf.oyztq;

    /// <summary>
    /// Returns a copy with three error fields recomputed and every value and default copied
    /// unchanged. The threshold is checked with `noneOrGreaterOrEqual` against 0, and both
    /// durations with `noneOrGreater` against `TimeSpan.Zero`.
    /// </summary>
    public static ServerConfiguration.AccountLockoutPolicyModel wotyd(ServerConfiguration.AccountLockoutPolicyModel m)
    {
      FSharpOption<string> option1 = Validation.noneOrGreaterOrEqual<int, string>(0, "Threshold", m.threshold);
      FSharpOption<TimeSpan> lockoutDuration1 = m.lockoutDuration;
      TimeSpan lockoutDurationDefault = m.lockoutDurationDefault;
      TimeSpan zero = TimeSpan.Zero;
      FSharpOption<string> option2 = Validation.noneOrGreater<TimeSpan, string>(zero, "Lockout duration", m.lockoutDuration);
      FSharpOption<TimeSpan> resetCounterPeriod1 = m.resetCounterPeriod;
      TimeSpan resetCounterPeriodDefault = m.resetCounterPeriodDefault;
      zero = TimeSpan.Zero;
      FSharpOption<string> option3 = Validation.noneOrGreater<TimeSpan, string>(zero, "Reset counter period", m.resetCounterPeriod);
      FSharpOption<string> error;
      // The ordering check runs only when the reset period passed its own check, so that field
      // shows either its range error or the ordering error, never both. The check does not depend
      // on whether the lockout duration was valid.
      if(option3 == null)
      {
        FSharpOption<TimeSpan> lockoutDuration2 = m.lockoutDuration;
        TimeSpan defaultValue1 = alndm.vhkin;
        TimeSpan left;
        // A None value is replaced by `alndm.vhkin` or `alndm.rglzq`, not by the model's own
        // default fields, so the ordering is always checked on two concrete durations.
        if(lockoutDuration2 == null)
          left = defaultValue1;
        else
          left = lockoutDuration2.Value;
        FSharpOption<TimeSpan> resetCounterPeriod2 = m.resetCounterPeriod;
        TimeSpan defaultValue2 = alndm.rglzq;
        TimeSpan right;
        if(resetCounterPeriod2 == null)
          right = defaultValue2;
        else
          right = resetCounterPeriod2.Value;
        // Example: a lockout of 30 minutes with a reset period of 10 minutes sets the error. Equal
        // durations, or a longer reset period, set None.
        error = LanguagePrimitives.HashCompare.GenericGreaterThanIntrinsic<TimeSpan>(left, right) ? FSharpOption<string>.Some("Reset counter period must be same or greater than lockout duration.") : (FSharpOption<string>) null;
      }
      else
        error = option3;
      return new ServerConfiguration.AccountLockoutPolicyModel(lockoutDuration1, lockoutDurationDefault, option2, resetCounterPeriod1, resetCounterPeriodDefault, error, m.threshold, m.thresholdDefault, option1);
    }
  }

  public static class ewfyn
  {
    /// <summary>
    /// Forwards the default SSH section and four `TimeSpan` defaults from `pdnpf`.
    /// </summary>
    public static ServerConfiguration.SshSectionModel fitug => pdnpf.tuuyo;
    internal static TimeSpan jtnpx => pdnpf.lqxhf;
    internal static TimeSpan wpany => pdnpf.bykhp;
    internal static TimeSpan sndsr => pdnpf.utqyw;
    internal static TimeSpan uvche => pdnpf.dsboj;

    /// <summary>
    /// Validates an SSH section and returns it in an async: the software version, idle and session
    /// durations, and the transferred-bytes limit each get an error option. All other fields are
    /// copied unchanged.
    /// </summary>
    public static FSharpAsync<ServerConfiguration.SshSectionModel> lqekh(ServerConfiguration.SshSectionModel m)
    {
      FSharpOption<string> error;
      FSharpOption<string> softwareVersion1 = m.softwareVersion;
      if(softwareVersion1 == null)
      {
        error = (FSharpOption<string>) null;
      }
      else
      {
        string str = softwareVersion1.Value;
        // None is null, so `??` moves on to the regex check only when the range check returned
        // None. Only the first failing check's message is kept, and a missing version produces no
        // error.
        error = Validation.inRange(1, 240, "Software version", str) ?? Validation.regex(alndm.unfry, "Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)").Invoke(str);
      }
      FSharpOption<string> option1 = error;
      FSharpOption<string> banner = m.banner;
      FSharpOption<int> maxIdleDurationSeconds1 = m.maxIdleDurationSeconds;
      int maxIdleDurationSecondsDefault1 = m.maxIdleDurationSecondsDefault;
      TimeSpan timeSpan1 = alndm.axcti;
      // The cast truncates fractional seconds, so a minimum of 90.7 seconds becomes 90. That
      // number is the threshold passed to `noneOrZeroOrGreaterOrEqual` for the idle duration.
      int totalSeconds = (int) timeSpan1.TotalSeconds;
      FSharpOption<string> option2 = Validation.noneOrZeroOrGreaterOrEqual<int, string>(totalSeconds, "Max idle duration", m.maxIdleDurationSeconds);
      FSharpOption<int> maxSessionDurationSeconds1 = m.maxSessionDurationSeconds;
      // The session duration check uses the same truncation, with `alndm.xoseh` as its minimum.
      timeSpan1 = alndm.xoseh;
      totalSeconds = (int) timeSpan1.TotalSeconds;
      FSharpOption<string> option3 = Validation.noneOrZeroOrGreaterOrEqual<int, string>(totalSeconds, "Max session duration", m.maxSessionDurationSeconds);
      int maxSessionDurationSecondsDefault1 = m.maxSessionDurationSecondsDefault;
      FSharpOption<long> maxSessionTransferredBytes1 = m.maxSessionTransferredBytes;
      long transferredBytesDefault = m.maxSessionTransferredBytesDefault;
      // 16777216 / 1024 / 1024 = 16, so the message reads "Minimal allowed value is 16 MB",
      // matching the 16777216-byte threshold passed below.
      string format = $"Minimal allowed value is {16777216L / 1024L / 1024L} MB";
      FSharpOption<string> maxSessionTransferredBytesError = Validation.noneOrZeroOrGreaterOrEqualMsg<long, string>(16777216L, format, m.maxSessionTransferredBytes);
      string shellHostName = m.shellHostName;
      FSharpOption<string> softwareVersion2 = m.softwareVersion;
      FSharpOption<string> softwareVersionError = option1;
      ServerConfiguration.SshSectionModel m1 = new ServerConfiguration.SshSectionModel(banner, maxIdleDurationSeconds1, maxIdleDurationSecondsDefault1, option2, maxSessionDurationSeconds1, option3, maxSessionDurationSecondsDefault1, maxSessionTransferredBytes1, transferredBytesDefault, maxSessionTransferredBytesError, shellHostName, softwareVersion2, softwareVersionError);
      // All checks run synchronously before the async is built. Running the async only returns the
      // prepared `m1`, and every run returns that same instance.
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<ServerConfiguration.SshSectionModel>(FSharpFunc<Unit, FSharpAsync<ServerConfiguration.SshSectionModel>>.FromConverter(_ => ExtraTopLevelOperators.DefaultAsyncBuilder.Return<ServerConfiguration.SshSectionModel>(m1)));
    }
  }

  public static partial class jttxr
  {
    /// <summary>
    /// Maps the family tag to its algorithm suite: 1 is Mac, 2 is Kex, 3 is HostKey, and tag 0 or
    /// any other tag gives Encryption. `nsyce.dcgwk` uses the same mapping.
    /// </summary>
    public static dkyes qwnul(ServerConfiguration.SshAlgorithmFamily family)
    {
      switch(family.Tag)
      {
        case 0:
          break;
        case 1:
          return AlgorithmSuites.Mac;
        case 2:
          return AlgorithmSuites.Kex;
        case 3:
          return AlgorithmSuites.HostKey;
      }
      return AlgorithmSuites.Encryption;
    }

    /// <summary>
    /// A missing Ssh section is read as an empty `SshSectionYaml`. The array is chosen with the
    /// same tag numbering as `qwnul`, and an absent array reaches `vutuy.aucwx` as null, which
    /// selects ModernIntermediate. The description is None.
    /// </summary>
    public static ServerConfiguration.SshAlgorithmsModel vftpo(ServerConfigurationYaml y, ServerConfiguration.SshAlgorithmFamily family)
    {
      SshSectionYaml sshSectionYaml = Rebex.DorviFen.WA.Shared.Nullable.defaultValue<SshSectionYaml>(new SshSectionYaml(), y.Ssh);
      string[] algos;
      switch(family.Tag)
      {
        case 1:
          algos = sshSectionYaml.MacAlgorithms;
          break;
        case 2:
          algos = sshSectionYaml.KexAlgorithms;
          break;
        case 3:
          algos = sshSectionYaml.HostKeyAlgorithms;
          break;
        default:
          algos = sshSectionYaml.EncryptionAlgorithms;
          break;
      }
      ServerConfiguration.SelectedSshAlgorithms selectedAlgos = vutuy.aucwx(family, algos);
      return new ServerConfiguration.SshAlgorithmsModel(family, selectedAlgos, (FSharpOption<string>) null);
    }

    /// <summary>
    /// Changes `y` in place, writing only the array for the model's family, so the other families'
    /// arrays stay as they were.
    /// </summary>
    public static void eteub(ServerConfigurationYaml y, ServerConfiguration.SshAlgorithmsModel m)
    {
      // F# structural equality against null acts here as a null test, so an Ssh section is created
      // before one of its arrays is assigned.
      if(LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<SshSectionYaml>(y.Ssh, (SshSectionYaml) null))
        y.Ssh = new SshSectionYaml();
      string[] strArray = vutuy.jknid(m.selectedAlgos);
      switch(m.family.Tag)
      {
        case 1:
          y.Ssh.MacAlgorithms = strArray;
          break;
        case 2:
          y.Ssh.KexAlgorithms = strArray;
          break;
        case 3:
          y.Ssh.HostKeyAlgorithms = strArray;
          break;
        default:
          y.Ssh.EncryptionAlgorithms = strArray;
          break;
      }
    }

    /// <summary>
    /// Chooses a `vnfty` function for the family and applies it to each entry from `vutuy.jknid`.
    /// Each result goes through `ejyde`, and `Choose` keeps only the Some values. Any survivors are
    /// joined with ", " into the description, and none leaves it None.
    /// </summary>
    public static FSharpAsync<ServerConfiguration.SshAlgorithmsModel> yxeoi(ServerConfiguration.SshAlgorithmsModel m)
    {
      Func<string, string> func;
      switch(m.family.Tag)
      {
        case 1:
          func = vnfty.dzmgz;
          break;
        case 2:
          func = vnfty.tppnl;
          break;
        case 3:
          func = vnfty.dwdgs;
          break;
        default:
          func = vnfty.biyde;
          break;
      }
      Func<string, string> selector = func;
      // For a preset selection, `jknid` returns a single marker such as "__MODERN", so the
      // selector sees that marker instead of algorithm names.
      string[] array = ArrayModule.Choose<string, string>(FSharpFunc<string, FSharpOption<string>>.FromConverter(alg => ejyde(selector(alg))), vutuy.jknid(m.selectedAlgos));
      ServerConfiguration.SshAlgorithmFamily family = m.family;
      ServerConfiguration.SelectedSshAlgorithms selectedAlgos = m.selectedAlgos;
      FSharpOption<string> description = array.Length == 0 ? (FSharpOption<string>) null : FSharpOption<string>.Some(string.Join(", ", array));
      ServerConfiguration.SshAlgorithmsModel m1 = new ServerConfiguration.SshAlgorithmsModel(family, selectedAlgos, description);
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<ServerConfiguration.SshAlgorithmsModel>(FSharpFunc<Unit, FSharpAsync<ServerConfiguration.SshAlgorithmsModel>>.FromConverter(_ => ExtraTopLevelOperators.DefaultAsyncBuilder.Return<ServerConfiguration.SshAlgorithmsModel>(m1)));
    }
  }

  [RequireQualifiedAccess]
  public static class vutuy
  {
    /// <summary>
    /// Markers are compared exactly and in order with ordinal, case-sensitive `string.Equals`. Null
    /// gives ModernIntermediate. ["__MODERN"] gives Modern. ["__INTERMEDIATE"] or
    /// ["__MODERN","__INTERMEDIATE"] give ModernIntermediate. ["__ALL"] or all three markers in
    /// order give ModernIntermediateWeak.
    /// </summary>
    public static ServerConfiguration.SelectedSshAlgorithms aucwx(ServerConfiguration.SshAlgorithmFamily family, string[] algos)
    {
      if(algos == null)
        return ServerConfiguration.SelectedSshAlgorithms.ModernIntermediate;
      if(algos.Length == 1 && string.Equals(algos[0], "__MODERN"))
        return ServerConfiguration.SelectedSshAlgorithms.Modern;
      if(algos.Length == 1 && string.Equals(algos[0], "__INTERMEDIATE") || algos.Length == 2 && string.Equals(algos[0], "__MODERN") && string.Equals(algos[1], "__INTERMEDIATE"))
        return ServerConfiguration.SelectedSshAlgorithms.ModernIntermediate;
      if(algos.Length == 1 && string.Equals(algos[0], "__ALL") || algos.Length == 3 && string.Equals(algos[0], "__MODERN") && string.Equals(algos[1], "__INTERMEDIATE") && string.Equals(algos[2], "__ALL"))
        return ServerConfiguration.SelectedSshAlgorithms.ModernIntermediateWeak;
      // Anything else becomes Custom, built from the family suite's `jzipv` result. This includes
      // an empty array and markers in another order; for example, ["__INTERMEDIATE","__MODERN"]
      // becomes Custom.
      dkyes suite = atqos.nsyce.dcgwk(family);
      return ServerConfiguration.SelectedSshAlgorithms.NewCustom(ArrayModule.ToList<string>(suite.jzipv(algos)));
    }

    /// <summary>
    /// Writes presets in their single-marker form: tag 1 gives ["__INTERMEDIATE"], tag 2 gives
    /// ["__ALL"], tag 3 gives the custom list as an array, and any other tag gives ["__MODERN"].
    /// Each marker reads back through `aucwx` to a preset, but a two- or three-marker input is not
    /// written back in its original form.
    /// </summary>
    public static string[] jknid(ServerConfiguration.SelectedSshAlgorithms m)
    {
      switch(m.Tag)
      {
        case 1:
          return new string[1]{ "__INTERMEDIATE" };
        case 2:
          return new string[1]{ "__ALL" };
        case 3:
          return ArrayModule.OfList<string>(((ServerConfiguration.SelectedSshAlgorithms.Custom) m).Item);
        default:
          return new string[1]{ "__MODERN" };
      }
    }
  }

  [RequireQualifiedAccess]
  public static class nsyce
  {
    /// <summary>
    /// Uses the same tag-to-suite mapping as `jttxr.qwnul`: 1 is Mac, 2 is Kex, 3 is HostKey, and
    /// anything else is Encryption. `aucwx` relies on this method to pick the suite for custom
    /// lists.
    /// </summary>
    public static dkyes dcgwk(ServerConfiguration.SshAlgorithmFamily family)
    {
      switch(family.Tag)
      {
        case 0:
          break;
        case 1:
          return AlgorithmSuites.Mac;
        case 2:
          return AlgorithmSuites.Kex;
        case 3:
          return AlgorithmSuites.HostKey;
      }
      return AlgorithmSuites.Encryption;
    }
  }

  public static class ftfum
  {
  }

  public static class xkrzi
  {
    /// <summary>
    /// Maps each service status to the shared status with the same name. An undefined numeric value
    /// throws "unknown status".
    /// </summary>
    public static ServiceStatus cvxnl(Rebex.SftpServer.Service.ServiceStatus status)
    {
      switch(status)
      {
        case Rebex.SftpServer.Service.ServiceStatus.Unknown:
          return ServiceStatus.Unknown;
        case Rebex.SftpServer.Service.ServiceStatus.Stopping:
          return ServiceStatus.Stopping;
        case Rebex.SftpServer.Service.ServiceStatus.Starting:
          return ServiceStatus.Starting;
        case Rebex.SftpServer.Service.ServiceStatus.Running:
          return ServiceStatus.Running;
        case Rebex.SftpServer.Service.ServiceStatus.NotInstalled:
          return ServiceStatus.NotInstalled;
        case Rebex.SftpServer.Service.ServiceStatus.Stopped:
          return ServiceStatus.Stopped;
        default:
          throw new Exception("unknown status");
      }
    }
  }

  public static class mzmwy
  {
    /// <summary>
    /// Only null `Bindings` fall back to the default bindings in `alndm.whkws`, converted by
    /// `eqxak`. An empty non-null array gives an empty list, and YAML bindings are converted by
    /// `dvjlu.nagrr`. A missing IPFilter is replaced by a new `IPFilterYaml` before `agrho.mxweq`
    /// converts it.
    /// </summary>
    public static ServerConfiguration.EndpointConfigurationModel lzrin(ServerConfigurationYaml y)
    {
      if(y == null)
        throw new ArgumentNullException(nameof (y));
      SftpBindingSectionModel[] array1;
      SftpBindingSectionYaml[] bindings1 = y.Bindings;
      if(bindings1 == null)
      {
        maayv[] array2 = alndm.whkws;
        if(array2 == null)
          throw new ArgumentNullException("array");
        array1 = new SftpBindingSectionModel[array2.Length];
        for(int index = 0; index < array1.Length; ++index)
          array1[index] = atqos.dvjlu.eqxak(array2[index]);
      }
      else
      {
        array1 = new SftpBindingSectionModel[bindings1.Length];
        for(int index = 0; index < array1.Length; ++index)
          array1[index] = atqos.dvjlu.nagrr(bindings1[index]);
      }
      FSharpList<SftpBindingSectionModel> bindings = ArrayModule.ToList<SftpBindingSectionModel>(array1);
      IPFilterYaml ipFilter = y.IPFilter;
      IPFilterYaml ipFilterYaml = Rebex.DorviFen.WA.Shared.Nullable.defaultWith<IPFilterYaml>(FSharpFunc<Unit, IPFilterYaml>.FromConverter(_ => new IPFilterYaml()), ipFilter);
      ServerConfiguration.IPFilterModel ipFilterModel = atqos.agrho.mxweq(ipFilterYaml);
      return new ServerConfiguration.EndpointConfigurationModel(bindings, ipFilterModel, (FSharpOption<string>) null);
    }

    /// <summary>
    /// Changes `y` in place and always writes an array. After saving, an empty binding list is
    /// therefore read back as empty instead of falling back to the defaults.
    /// </summary>
    public static void dvzle(ServerConfigurationYaml y, ServerConfiguration.EndpointConfigurationModel m)
    {
      y.Bindings = ListModule.ToArray<SftpBindingSectionYaml>(ListModule.Map<SftpBindingSectionModel, SftpBindingSectionYaml>(FSharpFunc<SftpBindingSectionModel, SftpBindingSectionYaml>.FromConverter(atqos.dvjlu.nbkas), m.bindings));
      y.IPFilter = atqos.agrho.psowe(m.ipFilter);
    }
  }

  public static partial class agrho
  {
    /// <summary>
    /// Collects the errors that `parse` returns for the addresses, in list order, and returns None
    /// when there are none. The fold puts "\r\n" before every message, so errors e1 and e2 give
    /// "\r\ne1\r\ne2".
    /// </summary>
    internal static FSharpOption<string> rfsrv(FSharpFunc<string, FSharpOption<string>> parse, FSharpList<string> addresses)
    {
      string errors = ListModule.Fold<string, string>(FSharpFunc<string, FSharpFunc<string, string>>.FromConverter(acc => FSharpFunc<string, string>.FromConverter(error => acc + "\r\n" + error)), "", ListModule.Choose<string, string>(parse, addresses));
      return string.Equals(errors, "") ? (FSharpOption<string>) null : FSharpOption<string>.Some(errors);
    }

    /// <summary>
    /// Copies the allow and deny lists and recomputes each list's error with `ValidateAddress`.
    /// </summary>
    public static ServerConfiguration.IPFilterModel mkgxj(ServerConfiguration.IPFilterModel m)
    {
      FSharpFunc<string, FSharpOption<string>> func = FSharpFunc<string, FSharpOption<string>>.FromConverter(ValidateAddress);
      return new ServerConfiguration.IPFilterModel(m.allow, atqos.agrho.rfsrv(func, m.allow), m.deny, atqos.agrho.rfsrv(func, m.deny));
    }

    /// <summary>
    /// Null, empty or whitespace-only entries fail before parsing. Other entries go to
    /// `llglk.cdphd`, whose error text is included in the message together with the quoted input
    /// when it returns false.
    /// </summary>
    private static FSharpOption<string> ValidateAddress(string s)
    {
      if(string.IsNullOrWhiteSpace(s))
        return FSharpOption<string>.Some("Address must not be empty");
      llglk range = default;
      string error = default;
      if(llglk.cdphd(s, ref range, ref error))
        return (FSharpOption<string>) null;
      return FSharpOption<string>.Some($"Cannot parse IP address range \"{s}\": {error}");
    }
  }

  public static partial class dvjlu
  {
    /// <summary>
    /// Builds the runtime endpoint: a missing address uses `alndm.xhmgf` and a missing port uses
    /// 22, the standard SSH port. `zbqlj.kqufk` then combines host and port.
    /// </summary>
    public static EndPoint vgfhq(SftpBindingSectionModel m)
    {
      FSharpOption<string> address = m.address;
      zbqlj host = (object) address != null ? new zbqlj(address.Value) : new zbqlj(alndm.xhmgf);
      int port = m.port == null ? 22 : m.port.Value;
      return host.kqufk(port);
    }

    /// <summary>
    /// Returns a copy with the defaults made explicit. For example, a None address and a None port
    /// become Some of the default address text and Some 22, while the error fields, scp, sftp and
    /// row key are copied unchanged.
    /// </summary>
    public static SftpBindingSectionModel fxdnz(SftpBindingSectionModel m1)
    {
      FSharpOption<string> address = m1.address;
      string invariant = ((object) alndm.xhmgf).ToString();
      string defaultValue = (object) address != null ? address.Value : invariant;
      FSharpOption<string> address1 = FSharpOption<string>.Some(defaultValue);
      FSharpOption<string> addressError = m1.addressError;
      FSharpOption<string> addressOverlapError = m1.addressOverlapError;
      int port1 = m1.port == null ? 22 : m1.port.Value;
      FSharpOption<int> port3 = FSharpOption<int>.Some(port1);
      FSharpOption<string> portError = m1.portError;
      FSharpOption<string> scp = m1.scp;
      FSharpOption<string> sftp = m1.sftp;
      Guid rowKey = m1.rowKey;
      return new SftpBindingSectionModel(address1, addressError, addressOverlapError, port3, portError, scp, sftp, rowKey);
    }

    /// <summary>
    /// IP endpoints give their address text and port, DNS endpoints give their host name and port,
    /// and any other endpoint type throws `NotSupportedException`. All three error fields are None,
    /// and each call creates a new row key.
    /// </summary>
    public static SftpBindingSectionModel eqxak(maayv model)
    {
      if(LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<maayv>(model, (maayv) null))
        throw new ArgumentNullException(nameof (model));
      Tuple<string, int> hostAndPort;
      EndPoint endPoint = model.zeliz;
      if(endPoint is IPEndPoint ipEndPoint)
        hostAndPort = new Tuple<string, int>(ipEndPoint.Address.ToString(), ipEndPoint.Port);
      else if(endPoint is DnsEndPoint dnsEndPoint)
        hostAndPort = new Tuple<string, int>(dnsEndPoint.Host, dnsEndPoint.Port);
      else
        throw new NotSupportedException();
      // `cugsq` and `ilztg` fill the model's scp and sftp positions, in that order.
      return new SftpBindingSectionModel(FSharpOption<string>.Some(hostAndPort.Item1), (FSharpOption<string>) null, (FSharpOption<string>) null, FSharpOption<int>.Some(hostAndPort.Item2), (FSharpOption<string>) null, model.cugsq, model.ilztg, Guid.NewGuid());
    }

    /// <summary>
    /// None means no error. Values from 1 to 65535 (`ushort.MaxValue`) pass, while 0, negative
    /// values or 65536 produce the range message.
    /// </summary>
    internal static FSharpOption<string> vkphm(FSharpOption<int> port)
    {
      if(port == null)
        return (FSharpOption<string>) null;
      int port1 = port.Value;
      return port1 < 1 || port1 > (int) ushort.MaxValue ? FSharpOption<string>.Some("Port must be between 1 and 65535") : (FSharpOption<string>) null;
    }
  }

  public static class ttzed
  {
    /// <summary>
    /// None gives MissingLicense. Pro, trial and free licenses are matched in that order, and any
    /// other `LicenseData` subtype gives InvalidLicense. A pro license is marked active only when
    /// `ValidateGetStatus(ufuip.kkuut)` equals `default(ofrbx)`.
    /// </summary>
    public static LicenseModel zfglo(FSharpOption<LicenseData> data)
    {
      if(data == null)
        return LicenseModel.MissingLicense;
      LicenseData licenseData1 = data.Value;
      switch(licenseData1)
      {
        case ProLicense _:
          ProLicense proLicense = (ProLicense) licenseData1;
          bool isActive = licenseData1.ValidateGetStatus(ufuip.kkuut) == default(ofrbx);
          return LicenseModel.NewProLicense(new ProLicenseModel(jgroc.bhpkp((cyrna) proLicense), proLicense.EndOfSupport, ((LicenseData) proLicense).Issued, proLicense.MachineCount, isActive));
        case TrialLicense _:
          TrialLicense trialLicense = (TrialLicense) licenseData1;
          return LicenseModel.NewTrialLicense(new TrialLicenseModel(trialLicense.ValidUntil));
        case FreeLicense _:
          FreeLicense freeLicense = (FreeLicense) licenseData1;
          DateTime issued = ((LicenseData) freeLicense).Issued;
          string displayName = freeLicense.DisplayName;
          // A null display name becomes None, so the model never holds Some(null).
          FSharpOption<string> option = displayName != null ? FSharpOption<string>.Some(displayName) : (FSharpOption<string>) null;
          return LicenseModel.NewFreeLicense(new FreeLicenseModel(issued, option));
        default:
          return LicenseModel.NewInvalidLicense(new InvalidLicenseModel("Unknown license type"));
      }
    }

    /// <summary>
    /// Parses with `xoifn.mkivb` and validates with `ufuip.kkuut`. A non-null validation message
    /// gives Error with that text, and otherwise the parsed license goes through `zfglo` into Ok.
    /// </summary>
    public static FSharpResult<LicenseModel, string> jnnxh(string s)
    {
      FSharpResult<LicenseModel, string> fsharpResult;
      try
      {
        LicenseData licenseData = LicenseData.Parse(s, xoifn.mkivb);
        FSharpOption<string> option;
        string msg = licenseData.Validate(ufuip.kkuut);
        if(msg != null)
          option = FSharpOption<string>.Some(msg);
        else
          option = (FSharpOption<string>) null;
        FSharpOption<string> errorMsg = option;
        fsharpResult = errorMsg != null ? FSharpResult<LicenseModel, string>.NewError(errorMsg.Value) : FSharpResult<LicenseModel, string>.NewOk(atqos.ttzed.zfglo(FSharpOption<LicenseData>.Some(licenseData)));
      }
      catch(Exception ex)
      {
        // Any exception from parsing, validating or converting is returned as Error with the
        // exception's message instead of being propagated.
        fsharpResult = FSharpResult<LicenseModel, string>.NewError(ex.Message);
      }
      return fsharpResult;
    }
  }

  public static class adilp
  {
    /// <summary>
    /// Turns an `iaoqb` into an error option: None when `ocxte` is true, otherwise Some of
    /// `hnykm()`, which is called only in that case.
    /// </summary>
    public static FSharpOption<string> ixzpl<a>(iaoqb<a> vr) => vr.ocxte ? (FSharpOption<string>) null : FSharpOption<string>.Some(vr.hnykm());
  }

  public static class eqher
  {
    /// <summary>
    /// Applies the same `ocxte` test to build a Result: `cgfjy()` for Ok, `hnykm()` for Error. Only
    /// the getter for the chosen branch is called.
    /// </summary>
    public static FSharpResult<a, string> lluru<a>(iaoqb<a> vr) => vr.ocxte ? FSharpResult<a, string>.NewOk(vr.cgfjy()) : FSharpResult<a, string>.NewError(vr.hnykm());
  }
}
