/*
 * Builds Serilog loggers for command runs, the server, the web app and audit capture, and provides
 * in-memory sinks and an async file write helper. The server path either loads a JSON logging
 * configuration or builds sub-loggers that route each event by the "TargethvyewStatus" property.
 * Events carrying that property go to the audit file, and all other events go to the main file and
 * the console. Every file destination is first checked by creating and deleting a probe file, so
 * permission problems throw during setup. CollectingSink and TextSink keep rendered messages in
 * memory for callers to inspect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Serilog;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Filters;
using Serilog.Formatting;
using Serilog.Settings.Configuration;
using Serilog.Sinks.EventLog;
using Serilog.Sinks.File;
using Serilog.Sinks.SystemConsole.Themes;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Config;

namespace selmeza;

public static class FileWriteExtensions
{
  #nullable enable
  /// <summary>Asynchronously writes a buffer to the target's file.
  /// </summary>
  /// <param name="target">The target to write to.</param><param name="buffer">The data to write.</param>
  /// <param name="cancellationToken">A token that may be used to cancel the operation.</param>
  public static async Task WriteToFileAsync(
    this jmvxy target,
    ReadOnlyMemory<byte> buffer,
    CancellationToken cancellationToken = default)
  {
    // FileMode.Create truncates any existing file, and FileShare.None keeps other openers out
    // until the stream is closed.
    FileStream destination = await jmvxy.svtxd(target.hvyew, FileMode.Create, FileAccess.Write, FileShare.None, cancellationToken).ConfigureAwait(false);
    Task pending;
    try
    {
      // The hzemx task starts before the write but is awaited only after the stream is disposed,
      // so the two run alongside each other. If the write throws, this task is never awaited.
      pending = target.hzemx(cancellationToken);
      await destination.WriteAsync(buffer, cancellationToken).ConfigureAwait(false);
    }
    finally
    {
      // Running in finally releases the exclusive handle even when the write fails or is
      // cancelled.
      destination.Close();
      await destination.DisposeAsync().ConfigureAwait(false);
    }
    await pending.ConfigureAwait(false);
  }
}

public static class LogSetup
{
  /// <summary>
  /// Renders a two-digit-year timestamp with milliseconds and a three-letter uppercase level, such
  /// as "WRN".
  /// </summary>
  private const string OutputTemplate = "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}";
  public const string ServerLogFileName = "dorvifen-server-{Date}.log";
  public const string WebLogFileName = "dorvifen-wa-{Date}.log";
  public const string AuditLogFileName = "dorvifen-audit-{Date}.log";
  public const string DatePlaceholder = "{Date}";
  public const string DateFormat = "yyyyMMdd";
  public const string AccessLogName = "Access";
  public const string ProductName = "Rebex Pritemex SFTP Server";
  public const string EventLogName = "Application";
  static LogSetup()
  {
    // Runs once, on the first use of a LogSetup method. When the default context cannot resolve an
    // assembly, this looks for "<Name>.dll" beside the executing assembly. It returns null if that
    // file is absent, so normal resolution failure still occurs.
    AssemblyLoadContext.Default.Resolving += new Func<AssemblyLoadContext, System.Reflection.AssemblyName, System.Reflection.Assembly?>((ctx, an) =>
    {
      string? directoryName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      string str = Path.Combine((directoryName != null ? directoryName : string.Empty), an.Name + ".dll");
      return !File.Exists(str) ? (System.Reflection.Assembly?) null : ctx.LoadFromAssemblyPath(str);
    });
  }

  /// <summary>
  /// Precedence is an explicit override first, then Verbose (Debug). Otherwise the level is Fatal
  /// when output is restricted and Warning when it is not.
  /// </summary>
  private static LogEventLevel GetConsoleLevel(VerbOptionsBase options)
  {
    LogEventLevel? y = options.LogLevelOverride;
    if (y.HasValue)
      return y.Value;
    if (options.Verbose)
      return LogEventLevel.Debug;
    return options.OutputRestricted ? LogEventLevel.Fatal : LogEventLevel.Warning;
  }

  public static Logger CreateCommandLogger(VerbOptionsBase options)
  {
    LoggerConfiguration c = new LoggerConfiguration();
    if (options.RunAsService)
    {
      // In service mode no minimum level is set, and only Error and above reach the event log,
      // each with event id 0.
      if (!zsyig.evnbh(rczse.mbtau))
        c.WriteTo.EventLog("DorviFen Server", (string?) null, ".", true, OutputTemplate, (IFormatProvider?) null, LogEventLevel.Error, (IEventIdProvider) new ZeroEventIdProvider());
    }
    else
    {
      LogEventLevel s = LogSetup.GetConsoleLevel(options);
      c.MinimumLevel.Is(s);
      if (options.LogLevelOverride.HasValue)
        c.WriteTo.Sink((ILogEventSink) new dkhcq(null), LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
      if ((object?) options.LogFileName != null)
        c.WriteTo.File(options.LogFileName, LogEventLevel.Verbose, "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}", (IFormatProvider?) null, 1073741824L, (LoggingLevelSwitch?) null, false, false, new TimeSpan?(), RollingInterval.Infinite, false, new int?(31), (Encoding?) null, (FileLifecycleHooks?) null, new TimeSpan?());
    }
    return c.CreateLogger();
  }

  public static Logger CreateAuditCaptureLogger(bool verbose, TextSink sink)
  {
    LoggerConfiguration loggerConfiguration = new LoggerConfiguration();
    if (verbose)
      loggerConfiguration.MinimumLevel.Verbose();
    // AuditTo makes sink exceptions propagate to the logging caller instead of being swallowed.
    // Without verbose, Serilog's default Information minimum applies.
    loggerConfiguration.AuditTo.Sink((ILogEventSink) sink, LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
    return loggerConfiguration.CreateLogger();
  }

  public static Logger CreateServerLogger(nezis config)
  {
    return LogSetup.CreateLogger(config, ServerLogFileName);
  }

  public static Logger CreateWebLogger(LogEventLevel? logLevel, WebLoggingSection? ws)
  {
    if (ws == null)
      throw new ArgumentNullException(nameof (ws));
    LoggerConfiguration c = new LoggerConfiguration();
    // An explicit level replaces both the general minimum and the "bipah" override. Otherwise each
    // falls back to Warning when unset.
    if (logLevel.HasValue)
      c.MinimumLevel.Is(logLevel.Value);
    else
    {
      c.MinimumLevel.Is(ws.MinLevel.GetValueOrDefault(LogEventLevel.Warning));
      c.MinimumLevel.Override("bipah", ws.AspNetMinLevel.GetValueOrDefault(LogEventLevel.Warning));
    }
    string normalizedLocation = ws.NormalizedLocation;
    if (!string.IsNullOrWhiteSpace(normalizedLocation))
    {
      // Throws if the directory cannot be created or written, so the rolling file sink is never
      // attached to an unusable location.
      LogSetup.EnsureWritableDirectory(normalizedLocation);
      string fileName = Path.Combine(normalizedLocation, "dorvifen-wa-{Date}.log");
      c.WriteTo.Logger((Action<LoggerConfiguration>) (lc => lc.WriteTo.RollingFile(fileName, LogEventLevel.Verbose, "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}", (IFormatProvider?) null, 1073741824L, new int?(31), (LoggingLevelSwitch?) null, false, false, new TimeSpan?())), LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
    }
    // The console sink is attached whether or not a file location is configured.
    c.WriteTo.Logger((Action<LoggerConfiguration>) (lc => lc.WriteTo.Console(LogEventLevel.Verbose, "[{Timestamp:HH:mm:ss} {Level:u3}] {Message}{NewLine}{Exception}", (IFormatProvider?) null, (LoggingLevelSwitch?) null, new LogEventLevel?(), (ConsoleTheme) SystemConsoleTheme.Colored, false, null)), LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
    return c.CreateLogger();
  }

  private static LoggerConfiguration ReadConfiguration(string configFile)
  {
    // A relative configFile is resolved against etrfn.xibvg.
    IConfigurationRoot configuration = new ConfigurationBuilder().SetBasePath(etrfn.xibvg).AddJsonFile(configFile).Build();
    StringBuilder errors = new StringBuilder();
    // SelfLog is process-wide. Capturing it here turns any internal Serilog complaint raised while
    // reading the configuration into the exception below.
    SelfLog.Enable((Action<string>) (s => errors.AppendLine(s)));
    LoggerConfiguration loggerConfiguration = new LoggerConfiguration();
    try
    {
      // AlwaysScanDllFiles lets sinks named in the JSON be found in any DLL, not only in
      // referenced assemblies.
      LoggerConfiguration c = loggerConfiguration.ReadFrom.Configuration((IConfiguration) configuration, ConfigurationAssemblySource.AlwaysScanDllFiles);
      if (errors.Length > 0)
      {
        string eo = errors.ToString();
        throw nxeaa.ppmrz<LoggingFailedException>(new LoggingFailedException("Logger startup failed due to error(s):\n" + eo));
      }
      return c;
    }
    finally
    {
      // Disabling in finally leaves SelfLog off afterwards, even if it had been enabled before
      // this call.
      SelfLog.Disable();
    }
  }

  public static void ValidateConfiguration(string configFile)
  {
    LoggerConfiguration eo = LogSetup.ReadConfiguration(configFile);
    // Building then disposing the logger surfaces configuration errors without keeping any sinks
    // open.
    eo.CreateLogger().Dispose();
  }

  private static Logger CreateLogger(nezis config, string fileName)
  {
    if (config == null)
      throw new ArgumentNullException(nameof (config));
    LoggerConfiguration e = new LoggerConfiguration();
    // A non-null nduqc is treated as a JSON config file path, and every other setting below is
    // ignored.
    if (config.nduqc != null)
      return LogSetup.ReadConfiguration(config.nduqc).CreateLogger();
    LogEventLevel level = config.uxdla.pmoya;
    // Levels above Information are not set on the root, which keeps Serilog's default Information
    // minimum. For example, with level Error the root passes Information and up, and the file and
    // console sub-loggers each cut to Error.
    if (level <= LogEventLevel.Information)
      e.MinimumLevel.Is(level);
    string? h = config.uxdla?.xrhpl;
    if (!string.IsNullOrWhiteSpace(h))
    {
      LogSetup.EnsureWritableDirectory(h);
      string logPath = Path.Combine(h, fileName);
      // Excluding "TargethvyewStatus" events here, and including only those events in the audit
      // branch, sends each event to exactly one of the two files. fvags is passed as the
      // retained-file count.
      e.WriteTo.Logger((Action<LoggerConfiguration>) (lc => lc.Filter.ByExcluding(Matching.WithProperty("TargethvyewStatus")).MinimumLevel.Is(level).WriteTo.RollingFile(logPath, LogEventLevel.Verbose, "{Timestamp:yyMMdd HH:mm:ss.fff} {Level:u3} {Message}{NewLine}{Exception}", (IFormatProvider?) null, 1073741824L, config.uxdla.fvags, (LoggingLevelSwitch?) null, false, false, new TimeSpan?())), LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
    }
    string? s = config.xkltu?.xrhpl;
    if (!string.IsNullOrWhiteSpace(s))
    {
      LogSetup.EnsureWritableDirectory(s);
      string auditPath = Path.Combine(s, "dorvifen-audit-{Date}.log");
      // Audit records use AuditFormatter instead of the text template and go through AuditTo, so
      // write failures reach the caller.
      e.AuditTo.Logger((Action<LoggerConfiguration>) (lc => lc.Filter.ByIncludingOnly(Matching.WithProperty("TargethvyewStatus")).WriteTo.RollingFile((ITextFormatter) new LogSetup.AuditFormatter(), auditPath, LogEventLevel.Verbose, 1073741824L, config.xkltu.fvags, (LoggingLevelSwitch?) null, false, false, new TimeSpan?())), LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
    }
    e.WriteTo.Logger((Action<LoggerConfiguration>) (lc =>
    {
      lc.MinimumLevel.Is(level);
      lc.WriteTo.Console(LogEventLevel.Verbose, "[{Timestamp:HH:mm:ss} {Level:u3}] {Message}{NewLine}{Exception}", (IFormatProvider?) null, (LoggingLevelSwitch?) null, new LogEventLevel?(), (ConsoleTheme) SystemConsoleTheme.Colored, false, null);
    }), LogEventLevel.Verbose, (LoggingLevelSwitch?) null);
    return e.CreateLogger();
  }

  public static void EnsureEventSource()
  {
    // Creating a source is skipped when zsyig.evnbh(rczse.mbtau) is true or when the source
    // already exists.
    bool flag = !zsyig.evnbh(rczse.mbtau) && !EventLog.SourceExists("DorviFen Server");
    if (flag)
    {
      EventSourceCreationData sourceData = new EventSourceCreationData("DorviFen Server", "Application");
      EventLog.CreateEventSource(sourceData);
    }
  }

  /// <summary>
  /// Example: "dorvifen-audit-{Date}.log" with 5 March 2024 becomes "dorvifen-audit-20240305.log".
  /// </summary>
  public static string ExpandDate(string fileName, DateTime date)
  {
    // Only the literal token is replaced, so names without "{Date}" come back unchanged.
    return fileName.Replace("{Date}", date.ToString("yyyyMMdd"));
  }

  private static void EnsureWritableDirectory(string path)
  {
    if ((object) path == null)
      throw new ArgumentNullException(nameof (path));
    if (string.IsNullOrWhiteSpace(path))
      throw new ArgumentException("value is null or empty or only white-space.", "path");
    // CreateDirectory does nothing if the directory exists. The GUID-named probe file proves that
    // write access works, and the probe is deleted right after.
    Directory.CreateDirectory(path);
    string testPath = Path.Combine(path, Guid.NewGuid().ToString());
    using (FileStream fileStream = File.OpenWrite(testPath))
    {
    }
    File.Delete(testPath);
  }

  private class AuditFormatter : ITextFormatter
  {
    public void Format(LogEvent logEvent, TextWriter output)
    {
      IReadOnlyDictionary<string, LogEventPropertyValue> properties = logEvent.Properties;
      // Timestamp, level and message are joined without separators, followed by two newlines and
      // the exception. A null exception formats as an empty string, and WriteLine then adds one
      // more newline.
      object[] objArray = new object[6]
      {
        (object) logEvent.Timestamp.ToString("yyMMdd HH:mm:ss.fff"),
        (object) logEvent.Level,
        (object) logEvent.RenderMessage(),
        (object) Environment.NewLine,
        (object) Environment.NewLine,
        (object?) logEvent.Exception
      };
      string str = string.Format("{0}{1}{2}{3}{4}{5}", objArray);
      output.WriteLine(str);
    }
  }

  private class ZeroEventIdProvider : IEventIdProvider
  {
    /// <summary>
    /// Every event gets id 0, whatever its level or content.
    /// </summary>
    public ushort ComputeEventId(LogEvent logEvent) => 0;
  }
}

public class CollectingSink : ILogEventSink
{
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly IList<string> errors = (IList<string>) new List<string>();
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly IList<string> warnings = (IList<string>) new List<string>();

  public IList<string> Errors => this.errors;

  public IList<string> Warnings => this.warnings;

  /// <summary>
  /// Error and Fatal go to Errors, and Warning goes to Warnings. Lower levels are dropped.
  /// </summary>
  public void Emit(LogEvent logEvent)
  {
    LogEventLevel l = logEvent.Level;
    if (l >= LogEventLevel.Error)
    {
      this.Errors.Add(logEvent.RenderMessage());
      return;
    }
    if (l >= LogEventLevel.Warning)
      this.Warnings.Add(logEvent.RenderMessage());
  }
}

public class TextSink : ILogEventSink
{
  private readonly StringBuilder text = new StringBuilder();

  public void Emit(LogEvent logEvent)
  {
    // Keeps only the rendered message text, one line per event, with no timestamp or level. Clear
    // empties the buffer, and ToString returns everything gathered since the last Clear.
    this.text.AppendLine(logEvent.RenderMessage());
  }

  public void Clear() => this.text.Clear();

  public override string ToString() => this.text.ToString();
}
