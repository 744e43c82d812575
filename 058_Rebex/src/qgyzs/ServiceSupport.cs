// Written from its callers (qgyzs.ServiceInstaller, ServiceControl, ServiceControlBase; the same names are called by
// Context/WindowsService and Service/WindowsServiceInstallator): only the members they call. The service account and the
// password prompt are przdo.ServiceAccount and qdhhk.ConsolePrompt.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Helpers
{
  /// <summary>Marks an exception as the user's error (a state to fix) or a usage error (wrong options); both are thrown by the caller.</summary>
  public static class Errors
  {
    public static T UserError<T>(T ex) where T : Exception => ex;

    public static T UsageError<T>(T ex) where T : Exception => ex;
  }
}

namespace Rebex.SftpServer
{
  public enum RuntimeFlag
  {
    /// <summary>Service calls are skipped and reported as done.</summary>
    SkipServiceControl,
  }

  /// <summary>Flags that change how the service commands run.</summary>
  public static class RuntimeFlags
  {
    // No file sets these flags, so none is set.
    public static bool IsSet(RuntimeFlag flag) => false;
  }
}

namespace Rebex.SftpServer.Service
{
  /// <summary>Where the installer's steps are reported (markup text).</summary>
  public interface IConsoleOutput
  {
    void Write(string markup);

    void WriteLine(string markup);
  }

  /// <summary>Writes to the screen through zalbenor.Output, so nothing is shown in service mode.</summary>
  public class ScreenConsoleOutput : IConsoleOutput
  {
    public void Write(string markup) => zalbenor.Output.Screen.Markup(markup);

    public void WriteLine(string markup) => zalbenor.Output.Screen.MarkupLine(markup);
  }

  /// <summary>Runs one installer step and reports it on one line: its text, then how it ended.</summary>
  public static class ConsStatus
  {
    public static void Status(IConsoleOutput cons, string text, Action action)
    {
      cons.Write(text + "... ");
      try
      {
        action();
      }
      catch
      {
        cons.WriteLine("[red]failed[/]");
        throw;
      }
      cons.WriteLine("[green]done[/]");
    }

    public static bool StatusPair(IConsoleOutput cons, string text, Func<bool> check)
    {
      cons.Write(text + "... ");
      var result = check();
      cons.WriteLine(result ? "[green]yes[/]" : "[yellow]no[/]");
      return result;
    }
  }
}

namespace Rebex.SftpServer.Context.WindowsService
{
  /// <summary>What a look-up in the service control manager found.</summary>
  public interface IServiceExistenceStatus
  {
  }

  public enum ServiceLookupStatus
  {
    /// <summary>Access was denied, so whether the service exists is unknown.</summary>
    Trapped,
  }

  public class ServiceDoesNotExist : IServiceExistenceStatus
  {
  }

  public class ServiceExistsKindaBut : IServiceExistenceStatus
  {
    public ServiceExistsKindaBut(ServiceLookupStatus status) => Status = status;

    public ServiceLookupStatus Status { get; }
  }

  public class ServiceExists : IServiceExistenceStatus
  {
    public ServiceExists(ServiceDefinition definition) => Definition = definition;

    public ServiceDefinition Definition { get; }
  }
}

namespace qgyzs
{
  /// <summary>The service control manager's calls (advapi32) and the error codes read after them.</summary>
  internal static class ScmNative
  {
    public const uint ErrorAccessDenied = 5;
    public const uint ErrorInsufficientBuffer = 122;
    public const uint ErrorInvalidName = 123;
    public const uint ErrorServiceDoesNotExist = 1060;

    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern bool CloseServiceHandle(IntPtr hSCObject);

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern IntPtr OpenSCManager(string lpMachineName, string lpDatabaseName, uint dwDesiredAccess);

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

    [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
    public static extern bool QueryServiceConfig(IntPtr hService, IntPtr intPtrQueryConfig, uint cbBufSize, out uint pcbBytesNeeded);

    /// <summary>The error that the runtime kept from the last call above (SetLastError).</summary>
    public static uint GetLastError() => (uint)Marshal.GetLastWin32Error();
  }
}
