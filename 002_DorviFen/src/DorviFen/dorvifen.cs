/*
 * Sets up SSH terminal shells and checks the server's configuration before it starts.
 * ShellSelector picks a shell from a user's merged settings; only the custom kind yields a
 * CustomShellProcess, which starts the command through ProcessLauncher and passes terminal input,
 * resizing and shutdown on to it. ConfigurationSetup copies any missing configuration files from
 * the defaults directory and loads them. It reports YAML errors with their line, builds a Windsor
 * container, and runs the file-system, user and startup checks as console steps.
 */
using Castle.MicroKernel;
using Castle.Windsor;
using FluentValidation;
using FluentValidation.Results;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.WebConfig;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Pipes;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using YamlDotNet.Core;

namespace DorviFen
{
  /// <summary>
  /// A struct, so it is boxed when returned as IShellSelection; its CreateProcess returns null
  /// rather than a process.
  /// </summary>
  public struct DefaultShellSelection : IShellSelection
  {
    public CustomShellProcess CreateProcess() => null;
  }

  public struct PowerShellSelection : IShellSelection
  {
    public CustomShellProcess CreateProcess() => null;
  }

  /// <summary>
  /// Built by ShellSelector only for ShellType.Custom, after the process policy has allowed the
  /// user.
  /// </summary>
  public class CustomShellSelection : IShellSelection
  {
    public string HomeDirectory { get; init; }

    public string ShellPath { get; init; }

    public ImpersonationData Impersonation { get; init; }

    /// <summary>
    /// Makes a new process on each call; the CustomShellProcess constructor throws
    /// ArgumentNullException if ShellPath or HomeDirectory is null, so a missing path only fails at
    /// this point.
    /// </summary>
    public CustomShellProcess CreateProcess() => new CustomShellProcess(this.Impersonation, this.ShellPath, this.HomeDirectory);
  }

  public class ShellSelector : IShellSelector
  {
    private readonly ShellSettings defaultSettings;
    private readonly IProcessPolicy processPolicy;

    public ShellSelector(
      [NotNull] ShellSettings defaultSettings,
      [NotNull] IProcessPolicy processPolicy)
    {
      // Both dependencies are required; a null argument throws at construction rather than at the
      // first Select.
      this.defaultSettings = defaultSettings ?? throw new ArgumentNullException(global::g.w(26671));
      this.processPolicy = processPolicy ?? throw new ArgumentNullException(global::g.w(26655));
    }

    public IShellSelection Select(UserConfig user, ImpersonationData impersonation)
    {
      // The user's shell settings are merged with the server defaults before the type is read, so
      // a type, path or home directory can come from either source.
      ShellSettings settings = user.Shell.MergeWith(this.defaultSettings);
      switch (settings.Type)
      {
        case ShellType.Default:
          return default(DefaultShellSelection);
        case ShellType.PowerShell:
          return default(PowerShellSelection);
        case ShellType.Custom:
          // Impersonation may be null, in which case the policy is asked with a null user name; a
          // refusal is logged and thrown, so no selection is returned.
          if (!this.processPolicy.IsAllowed(user, impersonation?.UserName))
            throw ErrorHandling.Logged(new InvalidOperationException(global::g.w(26637)));
          return new CustomShellSelection
          {
            HomeDirectory = settings.HomeDirectory,
            Impersonation = impersonation,
            ShellPath = settings.ShellPath
          };
        default:
          // Any ShellType value not handled above, including an undefined one, ends here.
          throw new NotSupportedException();
      }
    }
  }

  public class CustomShellProcess : ITerminalProcess
  {
    private TerminalChannel channel;
    private ProcessOutputPump outputPump;
    /// <summary>
    /// Stored as short; zero means no size has been set yet.
    /// </summary>
    private short columns;
    private short rows;
    private string command;
    private string terminalType;
    private readonly ImpersonationData impersonationData;
    private readonly string homeDirectory;
    private readonly string shellPath;
    private ILaunchedProcess process;
    private int terminated;
    private PipeStream input;

    public CustomShellProcess(ImpersonationData impersonationData, string shellPath, string homeDirectory)
    {
      this.shellPath = shellPath ?? throw new ArgumentNullException(global::g.w(26717));
      this.homeDirectory = homeDirectory ?? throw new ArgumentNullException(global::g.w(26695));
      this.impersonationData = impersonationData;
    }

    string ITerminalProcess.Name => global::g.w(26805);

    int ITerminalProcess.BufferSize => Math.Max(16384, 262144);

    void ITerminalProcess.SetTerminal(string terminalType, int columns, int rows)
    {
      this.terminalType = terminalType;
      // A non-positive size leaves the previously stored value unchanged.
      if (columns > 0)
        this.columns = (short) columns;
      if (rows > 0)
        this.rows = (short) rows;
      // Resizing happens only once Start has produced a process that supports it and both stored
      // dimensions are positive; before Start the size is only recorded for the launch.
      if (this.process is IResizableProcess resizable && this.columns > 0 && this.rows > 0)
        resizable.Resize((short) columns, (short) rows);
    }

    /// <summary>
    /// Must be called before Start, because the channel and command are handed to the launcher
    /// there.
    /// </summary>
    void ITerminalProcess.Attach(TerminalChannel channel, string command)
    {
      this.channel = channel ?? throw new ArgumentNullException(global::g.w(26811));
      this.command = command;
    }

    void ITerminalProcess.Start()
    {
      // A command sent by the client replaces the configured shell; with no command the shell
      // itself is run.
      string commandLine = this.command ?? this.shellPath;
      // Blocks on the asynchronous launch, so Start returns only once the process and its pipes
      // exist, and launch failures surface here.
      LaunchResult result = ProcessLauncher.LaunchAsync(this.terminalType, this.columns, this.rows, this.impersonationData, this.channel, commandLine, this.homeDirectory).Result;
      this.process = result.Process;
      this.input = result.Input;
      this.outputPump = result.Output;
    }

    /// <summary>
    /// The input pipe is set only by Start, so Write and CloseInput require Start to have run
    /// first.
    /// </summary>
    void ITerminalProcess.Write(byte[] buffer, int offset, int count) => this.input.Write(buffer, offset, count);

    void ITerminalProcess.CloseInput() => this.input.Close();

    void ITerminalProcess.Terminate()
    {
      // Exchange sets the flag and returns its old value, so only the first of any number of
      // concurrent or repeated calls goes on to stop the process.
      if (Interlocked.Exchange(ref this.terminated, 1) != 0)
        return;
      // Waits at most 1000 ms for termination, then disposes the process whether or not it has
      // exited; does nothing if Start never ran.
      this.process?.TerminateAsync().Wait(1000);
      (this.process as IDisposable)?.Dispose();
    }
  }

  public static class ConfigurationSetup
  {
    /// <summary>
    /// Captured once when the class is first used.
    /// </summary>
    private static readonly IAppConsole ConsoleUi = ConsoleHost.Current;
    private static readonly Regex SerializationErrorPattern = new Regex(global::g.w(27164), RegexOptions.Compiled);

    internal static bool HostKeysExist()
    {
      if (!Directory.Exists(Paths.KeysDirectory))
        return false;
      // The directory may exist but hold no usable keys; only a count of at least one parsed key
      // counts as present.
      return HostKeyFiles.FromFiles(Directory.GetFiles(Paths.KeysDirectory)).Keys.Count > 0;
    }

    internal static void WriteError(string message) =>
      ConsoleOutput.Instance.WriteError(message);

    /// <summary>
    /// Turns a YAML load failure into a one-line message carrying the YAML start line, chosen by
    /// the inner exception's type.
    /// </summary>
    private static void ReportYamlError(YamlException exception)
    {
      Exception inner = exception.InnerException;
      string message;
      switch (inner)
      {
        case SerializationException:
          // The message is built only when the pattern matches, using its first capture group;
          // otherwise the generic fallback below is used.
          message = SerializationErrorPattern.IsMatch(inner.Message)
            ? $"{(global::g.w(27051))}{SerializationErrorPattern.Match(inner.Message).Groups[1].Value}{(global::g.w(27019))}{exception.Start.Line}"
            : null;
          break;
        case InvalidCastException:
          message = $"{(global::g.w(27124))}{exception.Start.Line}{(global::g.w(27117))}";
          break;
        // ArgumentNullException and other subclasses also land here, but get a message only when
        // the text contains the expected fragment.
        case ArgumentException:
          message = inner.Message.Contains(global::g.w(27119))
            ? $"{(global::g.w(27124))}{exception.Start.Line}{(global::g.w(27074))}{inner.Message}{(global::g.w(27117))}"
            : null;
          break;
        case FormatException:
        case OverflowException:
          message = $"{(global::g.w(27079))}{exception.Start.Line}{(global::g.w(27074))}{inner.Message}{(global::g.w(27117))}";
          break;
        default:
          message = null;
          break;
      }

      // Unrecognised cases fall back to printing the full exception and then the inner message.
      if (message != null)
      {
        WriteError(message);
        return;
      }
      WriteError(exception.ToString());
      if (exception.InnerException != null)
        WriteError(exception.InnerException.Message);
    }

    public static void LoadServerConfiguration()
    {
      ConsoleSteps.RunStep(ConsoleUi, global::g.w(26787), () =>
      {
        try
        {
          ServerConfig.LoadFromString(File.ReadAllText(Paths.ConfigFile), true);
        }
        catch (YamlException ex)
        {
          ReportYamlError(ex);
          // Marked as reported before rethrowing, and the bare throw keeps the original stack;
          // exceptions other than YamlException pass through untouched.
          ErrorHandling.MarkReported(ex);
          throw;
        }
      });
    }

    public static void LoadWebConfiguration()
    {
      ConsoleSteps.RunStep(ConsoleUi, global::g.w(26774), () =>
      {
        try
        {
          WebConfiguration configuration = WebConfiguration.LoadOrDefault(Paths.WebConfigFile);
          // A file that loads but fails validation throws a FluentValidation exception, which is
          // not caught here.
          new WebConfigurationValidator().ValidateAndThrow(configuration);
        }
        catch (YamlException ex)
        {
          ReportYamlError(ex);
          ErrorHandling.MarkReported(ex);
          throw;
        }
      });
    }

    /// <summary>
    /// Only the kernel is returned; disposing it is left to the caller, as VerifyConfiguration
    /// does.
    /// </summary>
    public static IKernel CreateKernel() => ConsoleSteps.RunStep<IWindsorContainer>(
      ConsoleUi,
      global::g.w(27173),
      () => WindsorInstallation.Install(WindsorHelpers.Configure(new WindsorContainer()), new ServerInstaller()),
      null).Kernel;

    public static void RunStartupCheck(IKernel kernel)
    {
      ConsoleSteps.RunStep(ConsoleUi, global::g.w(26766), () => WindsorHelpers.ResolveRequired<IStartupCheck>(kernel).Run());
    }

    public static void VerifyConfiguration(bool interactive)
    {
      // Missing files are copied from the defaults before anything is loaded, so the load steps
      // find a file on a first run.
      EnsureServerConfiguration(interactive);
      EnsureAuxiliaryConfiguration();
      EnsureWebConfiguration();
      LoadServerConfiguration();
      LoadWebConfiguration();
      IKernel kernel = CreateKernel();
      try
      {
        IUserProvider users = kernel.Resolve<IUserProvider>();
        IVirtualFileSystem fileSystem = kernel.Resolve<IVirtualFileSystem>();
        IValidator<UserConfig> validator = kernel.Resolve<IValidator<UserConfig>>();
        CheckFileSystem(fileSystem);
        ValidateUsers(users.GetUsers(), validator);
        RunStartupCheck(kernel);
      }
      finally
      {
        // The finally block disposes the kernel even if a resolve or check throws.
        kernel?.Dispose();
      }
    }

    public static void EnsureServerConfiguration(bool interactive)
    {
      // Host keys are only considered when the server configuration is first created; an existing
      // file skips the key step entirely.
      if (File.Exists(Paths.ConfigFile))
        return;
      ConsoleSteps.RunStep(ConsoleUi, global::g.w(26940), () => File.Copy(Path.Join(Paths.DefaultsDirectory, global::g.w(27244)), Paths.ConfigFile));
      if (interactive)
      {
        // Interactively the user is asked, with yes as the default, and keys are generated without
        // checking for existing ones; non-interactively keys are made only when none are found.
        if (ConsoleUi.AskYesNo(global::g.w(26889), true))
          HostKeys.Generate(Paths.KeysDirectory, true);
      }
      else if (!HostKeysExist())
      {
        HostKeys.Generate(Paths.KeysDirectory, true);
      }
    }

    public static void EnsureAuxiliaryConfiguration()
    {
      if (!File.Exists(Paths.AuxiliaryConfigFile))
      {
        ConsoleSteps.RunStep(ConsoleUi, global::g.w(27002), () => File.Copy(Path.Join(Paths.DefaultsDirectory, global::g.w(27200)), Paths.AuxiliaryConfigFile));
      }
    }

    public static void EnsureWebConfiguration()
    {
      if (!File.Exists(Paths.WebConfigFile))
      {
        ConsoleSteps.RunStep(ConsoleUi, global::g.w(26972), () => File.Copy(Path.Join(Paths.DefaultsDirectory, global::g.w(27312)), Paths.WebConfigFile));
      }
    }

    public static void CheckFileSystem(IVirtualFileSystem fileSystem)
    {
      ConsoleSteps.RunStep(ConsoleUi, global::g.w(26849), () => StartupChecks.CheckFileSystem(fileSystem));
    }

    public static void ValidateUsers(
      IEnumerable<UserConfig> users,
      IValidator<UserConfig> validator)
    {
      (string, IList<ValidationFailure>)[] results = ConsoleSteps.RunStep<(string, IList<ValidationFailure>)[]>(
        ConsoleUi,
        global::g.w(26827),
        () => StartupChecks.ValidateUsers(users, validator),
        failures => failures.Length == 0);
      // Results are reported after the step, whether or not any failures were found.
      StartupChecks.ReportValidationResults(results);
    }
  }
}
