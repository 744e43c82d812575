namespace Rebex.SftpServer.ServiceInstallation;

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Service;

/// <summary>
/// Class contains wrappers for Windows service manager calls.
/// </summary>
public class ServiceManager
{
    /// <summary>
    /// These are the SC_MANAGER_ENUMERATE_SERVICE and SERVICE_QUERY_CONFIG rights. They are the
    /// least needed to read a configuration.
    /// </summary>
    private const int ScManagerEnumerateService = 4;
    private const int ServiceQueryConfig = 1;

    protected ServiceManager()
    {
    }

    /// <summary>
    /// Queries the service manager for a service's definition.
    /// </summary>
    /// <param name="serviceName"></param>
    /// <returns>
    /// <list type="bullet">
    ///     <item><term><see cref="nhabc"/></term><description> if service was not found.</description></item>
    ///     <item><term><see cref="hgpjy"/></term><description> if access to the service manager or the service was denied.</description></item>
    ///     <item><term><see cref="hakye"/></term><description> with the service's definition otherwise.</description></item>
    /// </list>
    /// </returns>
    public static nbaao QueryServiceDefinition(string serviceName)
    {
        IntPtr hScManager = IntPtr.Zero;
        IntPtr hService = IntPtr.Zero;
        IntPtr pService = IntPtr.Zero;

        try
        {
            // Access denied here becomes a result instead of an exception. Other errors are
            // thrown.
            hScManager = dpipq.wtpel.OpenSCManager(null, null, (uint)ScManagerEnumerateService);

            if (hScManager == IntPtr.Zero)
            {
                var lastErr = dpipq.xlkxf.GetLastError();
                switch (lastErr)
                {
                    case dpipq.sfdgd.mambd:
                        return new hgpjy(mjmsj.wyoxb);
                }

                throw new Win32Exception();
            }
            
            hService = dpipq.wtpel.OpenService(hScManager, serviceName, (uint)ServiceQueryConfig);
            if (hService == IntPtr.Zero)
            {
                var lastErr = dpipq.xlkxf.GetLastError();
                
                switch (lastErr)
                {
                    // Both codes mean the service cannot be resolved, so both report not found.
                    case dpipq.sfdgd.zwxxr:
                    case dpipq.sfdgd.dqgqz:
                        return new nhabc();
                    
                    case dpipq.sfdgd.mambd:
                        return new hgpjy(mjmsj.wyoxb);
                }

                throw new Win32Exception();
            }

            //
            // First ask about how much memory we'll need to store the service's definition.
            //
            var bufSize = (uint) 0;
            // The zero-size call must fail and report the size needed. Success here is unexpected
            // and treated as an error.
            if (dpipq.wtpel.QueryServiceConfig(hService, IntPtr.Zero, 0, out bufSize))
            {
                throw new InvalidOperationException();
            }

            var lastError = dpipq.xlkxf.GetLastError();
            // Only an insufficient-buffer error is expected. Any other code is a real failure.
            if (lastError != dpipq.sfdgd.zbdts)
            {
                throw new Win32Exception();
            }

            //
            // Allocate the memory & actually query the service.
            //
            pService = Marshal.AllocHGlobal((int) bufSize);
            // bufSize is the size reported by the first call. The buffer holds the struct plus the
            // strings it points to.
            if (!dpipq.wtpel.QueryServiceConfig(hService, pService, bufSize, out bufSize))
            {
                throw new Win32Exception();
            }

            // PtrToStructure copies the strings to managed memory before the buffer is freed in
            // finally.
            var serviceConfig = Marshal.PtrToStructure<QueryServiceConfigData>(pService);
            var serviceDefinition = new ServiceDefinition(
                    serviceName: serviceName,
                    executablePath: serviceConfig.BinaryPathName
                )
                {
                    Credentials = nbsga.jvkey(serviceConfig.ServiceStartName).bebdr(serviceName),
                    DisplayName = serviceConfig.DisplayName,
                };

            return new hakye(serviceDefinition);
        }
        catch (DllNotFoundException)
        {
            return new nhabc();
        }
        finally
        {
            // Only handles that were opened are closed. FreeHGlobal accepts IntPtr.Zero, so a
            // failed early step is covered.
            if (hScManager != IntPtr.Zero)
                dpipq.wtpel.CloseServiceHandle(hScManager);

            if (hService != IntPtr.Zero)
                dpipq.wtpel.CloseServiceHandle(hService);

            Marshal.FreeHGlobal(pService);
        }
    }

    /// <summary>
    /// Gets the status of the Windows service.
    /// </summary>
    /// <param name="serviceName"></param>
    /// <returns></returns>
    /// <exception cref="Exception">When an error occurs when interfacing with Windows</exception>
    public static ServiceStatus GetServiceStatus(string serviceName)
    {
        using var serviceController = new lvxhk(serviceName);
        return serviceController.fkoeu();
    }

    /// <summary>
    /// The controller is disposed only after the awaited task completes.
    /// </summary>
    protected static async Task<T> RunAsync<T>(string serviceName, Func<lvxhk, Task<T>> func)
    {
        //
        // Dispose synchonrous ServiceController when async function completes.
        //
        using var serviceControlerAsync = new lvxhk(serviceName);

        // ConfigureAwait(false) avoids a deadlock when callers block with .Result on a thread that
        // has a synchronization context.
        return await func(serviceControlerAsync)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Field order and types must match QUERY_SERVICE_CONFIGW. Reordering or removing a field
    /// breaks the marshalled values.
    /// </summary>
    private struct QueryServiceConfigData
    {
        public uint ServiceType;
        public uint StartType;
        public uint ErrorControl;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string BinaryPathName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string LoadOrderGroup;
        public uint TagId;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Dependencies;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string ServiceStartName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string DisplayName;
    }
}
