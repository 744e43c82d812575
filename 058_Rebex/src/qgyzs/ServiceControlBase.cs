/*
 * Reads a service's configuration directly from the Service Control Manager through P/Invoke and
 * reports whether the service exists. QueryService opens the manager, then the service, queries
 * its configuration twice (first to get the size, then to fill a buffer), marshals the buffer into
 * ServiceConfig and builds a ServiceDefinition from it. Access denied at either open step yields a
 * "Trapped" status rather than an exception. A missing or invalid name yields ServiceDoesNotExist.
 * A missing native library is reported the same way. Every handle and the buffer are released in
 * the finally block. ExecuteAsync is the shared helper that derived classes use to run one action
 * against a disposable controller.
 */
using DasMulli.Win32.ServiceUtils;
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Context.WindowsService;
using ServiceAccount = przdo.ServiceAccount;

namespace qgyzs;

public class ServiceControlBase
{
  /// <summary>
  /// These are the SC_MANAGER_ENUMERATE_SERVICE and SERVICE_QUERY_CONFIG access rights, the least
  /// needed to open the manager and read one service's configuration.
  /// </summary>
  private const int ScManagerEnumerateService = 0x00000004;
  private const int ServiceQueryConfig = 0x1;

  protected ServiceControlBase()
  {
  }

  public static IServiceExistenceStatus QueryService(string name)
  {
    var scManagerHandle = IntPtr.Zero;
    var openedServiceHandle = IntPtr.Zero;
    var requiredBufferSize = IntPtr.Zero;

    try
    {
      scManagerHandle = ScmNative.OpenSCManager(null, null, ScManagerEnumerateService);
      if (scManagerHandle == IntPtr.Zero)
      {
        // GetLastError has to be read right after the failed call, before any other native call
        // can overwrite it.
        switch (ScmNative.GetLastError())
        {
          case ScmNative.ErrorAccessDenied:
            break;
          default:
            throw new System.ComponentModel.Win32Exception();
        }

        // Lack of rights does not prove the service is absent, so this returns an undetermined
        // existence status.
        return new ServiceExistsKindaBut(ServiceLookupStatus.Trapped);
      }

      openedServiceHandle = ScmNative.OpenService(scManagerHandle, name, ServiceQueryConfig);
      if (openedServiceHandle == IntPtr.Zero)
      {
        switch (ScmNative.GetLastError())
        {
          case ScmNative.ErrorInvalidName:
          case ScmNative.ErrorServiceDoesNotExist:
            return new ServiceDoesNotExist();
          case ScmNative.ErrorAccessDenied:
            return new ServiceExistsKindaBut(ServiceLookupStatus.Trapped);
          default:
            throw new System.ComponentModel.Win32Exception();
        }
      }

      // The probe call with a zero-length buffer is expected to fail with
      // ERROR_INSUFFICIENT_BUFFER and report the needed size. If it succeeds, nothing was sized,
      // so that is treated as unexpected.
      if (ScmNative.QueryServiceConfig(openedServiceHandle, IntPtr.Zero, 0, out uint requiredBufferSizeOut))
        throw new InvalidOperationException();
      if (ScmNative.GetLastError() != ScmNative.ErrorInsufficientBuffer) throw new System.ComponentModel.Win32Exception();
      // Allocates exactly the size the system reported, because the config struct's strings are
      // stored inside the same buffer.
      requiredBufferSize = Marshal.AllocHGlobal((int)requiredBufferSizeOut);

      if (!ScmNative.QueryServiceConfig(openedServiceHandle, requiredBufferSize, requiredBufferSizeOut, out _))
        throw new System.ComponentModel.Win32Exception();

      // PtrToStructure copies the LPWStr fields into managed strings, so they stay valid after the
      // buffer is freed in finally.
      var config = Marshal.PtrToStructure<ServiceConfig>(requiredBufferSize);

      var service = new ServiceDefinition(name, config.BinaryPathName)
      {
        Credentials = ServiceAccount.Parse(config.ServiceStartName).GetServiceCredentials(name),
        DisplayName = config.DisplayName
      };

      return new ServiceExists(service);
    }
    catch (DllNotFoundException)
    {
      // A missing native library means the SCM cannot be reached at all, and this is reported as
      // "no service" rather than as an error.
      return new ServiceDoesNotExist();
    }
    finally
    {
      if (scManagerHandle != IntPtr.Zero) ScmNative.CloseServiceHandle(scManagerHandle);
      if (openedServiceHandle != IntPtr.Zero) ScmNative.CloseServiceHandle(openedServiceHandle);
      // FreeHGlobal ignores IntPtr.Zero, so this is also safe when allocation was never reached.
      Marshal.FreeHGlobal(requiredBufferSize);
    }
  }

  public static ServiceStatus QueryStatus(string name)
  {
    using var wc = new Rebex.SftpServer.Service.ServiceController(name);
    return wc.GetStatus();
  }

  /// <summary>
  /// The controller is disposed only after the awaited action completes. ConfigureAwait(false)
  /// avoids resuming on a captured context, which matters because ServiceInstaller blocks on
  /// .Result.
  /// </summary>
  protected static async Task<T> ExecuteAsync<T>(string name, Func<Rebex.SftpServer.Service.ServiceController, Task<T>> action)
  {
    using var wc = new Rebex.SftpServer.Service.ServiceController(name);
    return await action(wc).ConfigureAwait(false);
  }

  /// <summary>
  /// The fields mirror the QUERY_SERVICE_CONFIG layout in native order. Reordering them would break
  /// marshalling.
  /// </summary>
  private struct ServiceConfig
  {
    public uint ServiceType;
    public uint StartType;
    public uint ErrorControl;

    [MarshalAs(UnmanagedType.LPWStr)] public string BinaryPathName;

    [MarshalAs(UnmanagedType.LPWStr)] public string LoadOrderGroup;
    public uint TagId;

    [MarshalAs(UnmanagedType.LPWStr)] public string Dependencies;

    [MarshalAs(UnmanagedType.LPWStr)] public string ServiceStartName;

    [MarshalAs(UnmanagedType.LPWStr)] public string DisplayName;
  }
}
