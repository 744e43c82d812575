using System;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Rebex.SftpServer.Service;

using DasMulli.Win32.ServiceUtils;

namespace przdo;
public class hejtg
{
	/// <summary>
	/// Field order and LPWStr marshalling follow the native query-config layout; reordering breaks
	/// PtrToStructure.
	/// </summary>
	private struct ServiceConfigInfo
	{
		/// <summary>
		/// The service type. (`dwServiceType`)
		/// </summary>
		public UInt32 ServiceType;
		/// <summary>
		/// The service starup type. (`dwStartType`)
		/// </summary>
		public UInt32 StartType;
		/// <summary>
		/// The sercie error control type. (`dwErrorControl`)
		/// </summary>
		public UInt32 ErrorControl;
		/// <summary>
		/// The service's path to the binary executable file with optional arguments. (`lpBinaryPathName`)
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string BinaryPathName;
		/// <summary>
		/// The service load order group name. (`lpLoadOrderGroup`)
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string LoadOrderGroup;
		/// <summary>
		/// The service's unique identifier on the sytem. (`dwTagId`)
		/// </summary>
		public UInt32 TagId;
		/// <summary>
		/// The service dependencies. (`lpDependencies`)
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string Dependencies;
		/// <summary>
		/// The user account name under which the service runs. (`lpServiceStartName`)
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string ServiceStartName;
		/// <summary>
		/// The user-friendly service name. (`lpDisplayName`)
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string DisplayName;
	}

	private const int ScManagerEnumerateService = 4;
	private const int ServiceQueryConfig = 1;

	protected hejtg()
	{
	}

	public static kicfo ypvgd(string svc)
	{
		IntPtr hSCManager = System.IntPtr.Zero;
		IntPtr hService = System.IntPtr.Zero;
		IntPtr lpServiceConfig = System.IntPtr.Zero;

		System.UInt32 pcbBytesNeeded;
		try
		{
			// Opens the manager with enumerate access only; this one error code yields a status
			// result instead of an exception.
			hSCManager = pmgae.hlclc.OpenSCManager(null, null, 4U);
			if (hSCManager == System.IntPtr.Zero)
			{
				if (pmgae.fqkwl.GetLastError() == pmgae.tahnt.zoqyk) return new tcygn(pviwb.mtccq);
				throw new System.ComponentModel.Win32Exception();
			}

			// Not-found style errors mean no installed service and return an empty result rather
			// than throwing.
			hService = pmgae.hlclc.OpenService(hSCManager, svc, 1U);
			if (hService == System.IntPtr.Zero)
				switch (pmgae.fqkwl.GetLastError())
				{
					case pmgae.tahnt.mewfa:
					case pmgae.tahnt.mgqzt:
						return new secdi();
					case pmgae.tahnt.zoqyk:
						return new tcygn(pviwb.mtccq);
					default:
						throw new System.ComponentModel.Win32Exception();
				}

			// First call with a zero buffer is expected to fail and report the required size;
			// success here is unexpected.
			bool flag = pmgae.hlclc.QueryServiceConfig(hService, System.IntPtr.Zero, 0U, out pcbBytesNeeded);
			if (flag)
				throw new System.InvalidOperationException();
			if (pmgae.fqkwl.GetLastError() != pmgae.tahnt.ockrc)
				throw new System.ComponentModel.Win32Exception();

			// The second call uses the exact size returned, which also covers the strings stored
			// after the fixed fields.
			lpServiceConfig = System.Runtime.InteropServices.Marshal.AllocHGlobal((System.Int32) pcbBytesNeeded);
			if (!pmgae.hlclc.QueryServiceConfig(hService, lpServiceConfig, pcbBytesNeeded, out pcbBytesNeeded))
				throw new System.ComponentModel.Win32Exception();

			ServiceConfigInfo win32ServiceConfig = System.Runtime.InteropServices.Marshal.PtrToStructure
				<ServiceConfigInfo>(lpServiceConfig);
			var service = new ServiceDefinition(svc, win32ServiceConfig.BinaryPathName)
			{
				Credentials = pyxrq.pmzma(win32ServiceConfig.ServiceStartName).zvoej(svc), DisplayName = win32ServiceConfig.DisplayName,
			};

			return new rscqi(service);
		}
		catch (System.DllNotFoundException)
		{
			return new secdi();
		}
		finally
		{
			// Handles are released in the finally block so every early return and exception closes
			// them.
			if (hSCManager != System.IntPtr.Zero) pmgae.hlclc.CloseServiceHandle(hSCManager);
			if (hService != System.IntPtr.Zero) pmgae.hlclc.CloseServiceHandle(hService);

			// Runs even when allocation never happened; the pointer then stays zero.
			System.Runtime.InteropServices.Marshal.FreeHGlobal(lpServiceConfig);
		}
	}

	public static ServiceStatus kvkmz(string svc)
	{
		using var controller = new bjyrc(svc);

		return controller.nqcpe();
	}

	protected static async Task<T> sqqdz<T>(string     serviceName,
		Func<bjyrc, Task<T>> action)
	{
		// The controller is disposed after the awaited action completes, not when the task is
		// first returned.
		using var controller = new bjyrc(serviceName);

		return await action(controller).ConfigureAwait(false);
	}
}
