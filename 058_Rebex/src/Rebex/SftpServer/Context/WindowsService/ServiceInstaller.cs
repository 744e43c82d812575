/*
 * Reads Windows service registrations through advapi32 and wraps controller commands for derived
 * classes. GetServiceStatus opens the Service Control Manager and the named service, reads its
 * configuration in two calls (first the size, then the fill), and maps the outcome to an existence
 * status: found with a ServiceDefinition, not found, or access denied. GetLocalServiceStatus and
 * OnServiceAsync each create an SFTPServiceCommand per call and dispose of it when done. The
 * protected constructor leaves only static use and subclassing.
 */
using DasMulli.Win32.ServiceUtils;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.Context.WindowsService
{
	public class ServiceInstaller
	{
		private const int scManagerEnumerateServiceAccess = 4;
		private const int serviceQueryConfigAccess = 1;

		#region P/INVOKE

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern bool CloseServiceHandle(IntPtr hSCObject);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern IntPtr OpenSCManager(string lpMachineName, string lpDatabaseName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern bool QueryServiceConfig(IntPtr hService, IntPtr intPtrQueryConfig, uint cbBufSize, out uint pcbBytesNeeded);
		#endregion

		protected ServiceInstaller()
		{
		}


		#region Public methods

		/// <summary>
		/// Expected cases return a status instead of throwing: access denied at either open yields
		/// Trapped, and an invalid or unknown name yields ServiceDoesNotExist. Any other Win32
		/// failure throws a parameterless Win32Exception, which reads the last error itself.
		/// </summary>
		public static IServiceExistenceStatus GetServiceStatus(string serviceName)
		{
			var svcHandle = IntPtr.Zero;
			var svcManagerHandle = IntPtr.Zero;
			var servDescriptionHandle = IntPtr.Zero;

			try
			{
				svcManagerHandle = OpenSCManager(null, null, scManagerEnumerateServiceAccess);

				if (svcManagerHandle == IntPtr.Zero)
				{
					int e = Marshal.GetLastWin32Error();

					if (e == 5) // ERROR_ACCESS_DENIED
					{
						return new ServiceExistsKindaBut(ServiceLookupStatus.Trapped);
					}

					throw new Win32Exception();
				}

				svcHandle = OpenService(svcManagerHandle, serviceName, serviceQueryConfigAccess);

				if (svcHandle == IntPtr.Zero)
				{
					int e = Marshal.GetLastWin32Error();

					switch (e)
					{
						case 123: // ERROR_INVALID_NAME
						case 1060: // ERROR_SERVICE_DOES_NOT_EXIST - indicates the service does not exist in the specified database
							return new ServiceDoesNotExist();
						case 5: // ERROR_ACCESS_DENIED
							return new ServiceExistsKindaBut(ServiceLookupStatus.Trapped);
					}

					throw new Win32Exception();
				}

				// The first call passes no buffer, so success is unexpected and throws. The
				// failure must be ERROR_INSUFFICIENT_BUFFER, with the needed byte count written to
				// currentSizeOfAllocSpace.
				var currentSizeOfAllocSpace = (uint)0;

				// querying the service config
				if (QueryServiceConfig(svcHandle, IntPtr.Zero, 0, out currentSizeOfAllocSpace))
					throw new InvalidOperationException();

				if (Marshal.GetLastWin32Error() != 122) // ERROR_INSUFFICIENT_BUFFER
					throw new Win32Exception();

				// The strings that the structure points at live inside this same block, so it must
				// stay allocated until PtrToStructure has copied them.
				servDescriptionHandle = Marshal.AllocHGlobal((int)currentSizeOfAllocSpace);

				if (!QueryServiceConfig(svcHandle, servDescriptionHandle, currentSizeOfAllocSpace, out currentSizeOfAllocSpace))
					throw new Win32Exception();

				// Only the binary path, start account and display name go into the
				// ServiceDefinition; the other fields just keep the native layout in step.
				var svcConfig = Marshal.PtrToStructure<_QUERY_SERVICE_CONFIG>(servDescriptionHandle);
				var win32SvcDefinition = new ServiceDefinition(serviceName, svcConfig.lpBinaryPathName)
				{
					Credentials = Users.WindowsUsers.Parse(svcConfig.lpServiceStartName).GetCredentials(),
					DisplayName = svcConfig.lpDisplayName
				};

				return new ServiceExists(win32SvcDefinition);
			}
			catch (DllNotFoundException)
			{
				// When advapi32 cannot be loaded, the service is reported as absent rather than as
				// an error.
				return new ServiceDoesNotExist();
			}
			finally
			{
				// Handles are closed only if they were opened, and FreeHGlobal on IntPtr.Zero does
				// nothing, so this cleanup works after an early return or a throw at any step.
				if (svcManagerHandle != IntPtr.Zero)
					CloseServiceHandle(svcManagerHandle);

				if (svcHandle != IntPtr.Zero)
					CloseServiceHandle(svcHandle);

				Marshal.FreeHGlobal(servDescriptionHandle);
			}
		}

		public static ServiceStatus GetLocalServiceStatus(string serviceName)
		{
			using (var controller = new SFTPServiceCommand(serviceName))
			{
				return controller.GetStatus();
			}
		}
		#endregion

		/// <summary>
		/// The command object stays alive until the awaited action completes, then it is disposed.
		/// ConfigureAwait(false) means a caller blocking on Result does not wait on its own
		/// context.
		/// </summary>
		protected static async Task<T> OnServiceAsync<T>(string serviceName, Func<SFTPServiceCommand, Task<T>> action)
		{
			using (var svc = new SFTPServiceCommand(serviceName))
			{
				return await action(svc).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Field order and types mirror the native QUERY_SERVICE_CONFIGW layout, and LPWStr
		/// marshalling copies each pointed-to UTF-16 string into a managed string.
		/// </summary>
		private struct _QUERY_SERVICE_CONFIG
		{
			public uint dwServiceType;
			public uint dwStartType;
			public uint dwErrorControl;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpBinaryPathName;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpLoadOrderGroup;
			public uint dwTagId;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpDependencies;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpServiceStartName;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpDisplayName;
		}
	}
}
