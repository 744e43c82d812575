/*
 * Starts native Windows processes, optionally as another user and optionally attached to a pseudo
 * console. ProcessImpersonationSupport enables the needed privileges on the current process token,
 * once and lazily, and reports which impersonation routes are possible.
 * ProcessFactory.StartProcess works under the shared ConsoleStateSync lock: it duplicates the
 * caller's pipe handles as inheritable and builds an extended startup info whose attribute list
 * carries the pseudo console. It then picks one of four creation calls from the strategy and
 * impersonation settings, and frees the list and the handle copies on every path.
 * SafeProcessWaitHandle makes a process handle waitable, and ProcessJobManagementFlags decides
 * support per session.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Rebex;
using Rebex.SftpServer;
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Native;
using Rebex.SftpServer.Processes;
using Rebex.SftpServer.Terminal;
using Serilog;

namespace Rebex.SftpServer.Shell
{
	public static class ProcessImpersonationSupport
	{
		/// <summary>
		/// All stops at the first privilege that fails, so a later privilege in this list is not
		/// attempted once an earlier one is refused.
		/// </summary>
		private static readonly string[] privilegesForProcessImpersonation = new string[]
		{
			"SeIncreaseQuotaPrivilege",
			"SeImpersonatePrivilege"
		};

		/// <summary>
		/// SeIncreaseQuotaPrivilege appears in both lists, so whichever check runs first enables it
		/// on the token for both.
		/// </summary>
		private static readonly string[] privilegesForUserImpersonation = new string[]
		{
			"SeIncreaseQuotaPrivilege",
			"SeAssignPrimaryTokenPrivilege"
		};

		/// <summary>
		/// True only if both privileges were enabled and the process is interactive; a service gets
		/// false even when it holds the privileges. The first read adjusts the process token
		/// through the Lazy.
		/// </summary>
		public static bool IsProcessImpersonationSupported => _isProcessImpersonationSupported.Value && Environment.UserInteractive;
		/// <summary>
		/// Returns Environment.UserInteractive alone, with no privilege check.
		/// </summary>
		public static bool IsProcessImpersonationNotSupported => Environment.UserInteractive;

		public static bool IsUserImpersonationSupported => _isUserImpersonationSupported.Value;

		/// <summary>
		/// In an interactive process this is always true through the last operand. In a service it
		/// depends only on the user impersonation privileges, whose Lazy is evaluated first in
		/// every case.
		/// </summary>
		public static bool IsProcessCreationSupported => IsUserImpersonationSupported || IsProcessImpersonationSupported || IsProcessImpersonationNotSupported;

		public static void EnsureUserImpersonationSupport()
		{
			if (!IsUserImpersonationSupported) throw new InvalidOperationException($"The current process does not have the necessary privileges to create a process as another user using CreateProcessAsUser.");
		}

		public static void EnsureProcessImpersonationSupport()
		{
			if (!IsProcessImpersonationSupported) throw new InvalidOperationException($"The current process does not have the necessary privileges to create a process as another user using CreateProcessWithToken.");
		}

		/// <summary>
		/// Returns null when the terminal may be used or the shell is not a terminal, otherwise a
		/// message. For example, a requested user whose SID equals the current user's yields null
		/// even without impersonation privileges.
		/// </summary>
		public static string? TryGetUnsupportedTerminalReason(SessionConfiguration sc)
		{
			// An unset shell type is treated as the enum's default value.
			if (sc.Shell.Type.GetValueOrDefault() != ShellType.Terminal) return null;
			else if (sc.RequestedTerminalUserName != null)
			{
				if (!LocalUser.TryGetUserInformation(sc.RequestedTerminalUserName, out var ui))
				{
					return $"Impersonation user {sc.RequestedTerminalUserName} cannot be found.";
				}
				else if (ui.Sid != LocalUser.CurrentUser.Sid && !IsProcessImpersonationSupported) return $"Current process does not have sufficient process impersonation privileges";
				else return null;
			}
			else
			{
				// With no requested user, the terminal would run as the current account, and that
				// is refused when it is LocalSystem.
				if (LocalUser.CurrentUser.Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalSystemSid)) return $"SYSTEM account cannot use terminal due to security restrictions.";
				else return null;
			}
		}

		/// <summary>
		/// Opens the current process token with adjust-privileges access and enables the one named
		/// privilege. Returns true if the privilege was enabled and false if the token lacks it;
		/// other errors throw. The token handle is closed in the finally block either way.
		/// </summary>
		private static bool SetPrivilege(string privilege)
		{
			var currentProcessHandle = NativeMethods.Kernel32.GetCurrentProcess();

			NativeUtils.ThrowLastWin32IfFalse(NativeMethods.AdvApi32.OpenProcessToken(
				currentProcessHandle,
				0x0020 /* TOKEN_ADJUST_PRIVILEGES */,
				out var processTokenHandle));

			try
			{
				var priv = LookupPrivilegeValues(privilege);

				NativeUtils.ThrowLastWin32IfFalse(
					NativeMethods.AdvApi32.AdjustTokenPrivileges(processTokenHandle, false, ref priv, 0, IntPtr.Zero, IntPtr.Zero));

				// AdjustTokenPrivileges reports success even when it assigned nothing, so the last
				// error has to be read to tell Success from NotAllAssigned.
				var ret = NativeMethods.Kernel32.GetLastError();

				switch (ret)
				{
					case NativeMethods.ErrorCodes.Success:
						Log.Debug("Attempt to set {PrivilegeName:l} privilege succeeded.", privilege);
						return true;

					case NativeMethods.ErrorCodes.NotAllAssigned:
						Log.Debug("Attempt to set {PrivilegeName:l} privilege failed.", privilege);
						return false;

					// Win32Exception built from the last Win32 error.
					default: throw new Win32Exception();
				}
			}
			finally
			{
				NativeMethods.Kernel32.CloseHandle(processTokenHandle);
			}
		}

		/// <summary>
		/// Builds one LUID entry per name, each marked enabled, with the count equal to the array
		/// length; SetPrivilege passes a single name, so the count is 1.
		/// </summary>
		private static NativeMethods.PRIVILEGE LookupPrivilegeValues(params string[] privileges)
		{
			var privilegeValue = new NativeMethods.PRIVILEGE
			{
				Privileges = new NativeMethods.LUID_AND_ATTRIBUTES[privileges.Length],
				PrivilegeCount = (uint)privileges.Length,
			};

			for (int i = 0; i < privileges.Length; i++)
			{
				// A null system name looks the privilege up on the local machine.
				if (!NativeMethods.AdvApi32.LookupPrivilegeValue(null, privileges[i], ref privilegeValue.Privileges[i].Luid))
				{
					switch ((NativeMethods.ErrorCodes)Marshal.GetLastWin32Error())
					{
						case NativeMethods.ErrorCodes.PrivilegeNoExist:
							// This case gives a message that names the missing privilege; every
							// other lookup failure falls through to a generic Win32Exception.
							throw new Win32Exception(1313, $"Privilege '{privileges[i]}' does not exist.");
					}

					throw new Win32Exception();
				}

				privilegeValue.Privileges[i].Attributes = 2u /* SE_PRIVILEGE_ENABLED */;
			}

			return privilegeValue;
		}

		/// <summary>
		/// Lazy runs the factory at most once, even with concurrent readers, and caches the result
		/// for the life of the process.
		/// </summary>
		private static readonly Lazy<bool> _isProcessImpersonationSupported =
			new Lazy<bool>(() =>
				privilegesForProcessImpersonation.All(SetPrivilege));

		private static readonly Lazy<bool> _isUserImpersonationSupported =
			new Lazy<bool>(() =>
				privilegesForUserImpersonation.All(SetPrivilege)
			);
	}

	/// <summary>
	/// The command line is mandatory and fixed; every other option is settable before the info is
	/// passed to ProcessFactory.StartProcess.
	/// </summary>
	public sealed class ProcessStartInfo
	{
		private readonly string _commandLine;

		public ProcessStartInfo(string commandLine)
		{
			_commandLine = commandLine ?? throw new ArgumentNullException(nameof(commandLine));
		}

		public string CommandLine => _commandLine;

		public string? WorkingDirectory { get; set; }

		public SafePipeHandle? StandardInput { get; set; }

		public SafePipeHandle? StandardOutput { get; set; }

		public SafePipeHandle? StandardError { get; set; }

		public SafeAccessTokenHandle? ImpersonationToken { get; set; }

		public LocalUser? ImpersonateUser { get; set; }

		/// <summary>
		/// Setting any one of user, token or password selects an impersonating route in
		/// GetStartProcessDelegate; for example, a Password alone makes this true.
		/// </summary>
		public bool WillImpersonate => ImpersonateUser != null || ImpersonationToken != null || Password != null;

		public string? Password { get; set; }

		public PseudoConsoleHandle? PseudoConsole { get; set; }

		public ProcessStartStrategy Strategy { get; set; } = ProcessStartStrategy.None;

		/// <summary>
		/// MemberwiseClone copies references, so the copy shares the same pipe, token and pseudo
		/// console handle objects.
		/// </summary>
		public ProcessStartInfo ShallowCopy() => (ProcessStartInfo)MemberwiseClone();
	}

	/// <summary>
	/// Provides methods to start processes, optionally with User Account impersonation and optionally with
	/// standard streams redirected to a pipe. The pseudoconsole version creates all three streams as the
	/// pseudo console and we do not have independent control of input, output and error streams.
	/// </summary>
	public static class ProcessFactory
	{
		/// <summary>
		/// Fills a STARTUPINFOEX whose cb is the size of the extended struct and whose std handles
		/// are used by the child. The attribute list stays zero unless a pseudo console handle is
		/// given.
		/// </summary>
		private static void CreateProcThreadAttributeLists(
			IntPtr stdInHandle, IntPtr stdOutHandle, IntPtr stdErrHandle, IntPtr pcHandle,
			out NativeMethods.STARTUPINFOEX startupInfo)
		{
			startupInfo = default;
			startupInfo.StartupInfo.cb = Marshal.SizeOf<NativeMethods.STARTUPINFOEX>();
			startupInfo.StartupInfo.dwFlags |= NativeMethods.StartupInfoFlags.STARTF_USESTDHANDLES;

			startupInfo.StartupInfo.hStdInput = stdInHandle;
			startupInfo.StartupInfo.hStdOutput = stdOutHandle;
			startupInfo.StartupInfo.hStdError = stdErrHandle;
			try
			{
				startupInfo.lpAttributeList = SetupProcThreadAttributes(pcHandle);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// A service must use CreateProcessAsUser or fail with NotSupportedException. An
		/// interactive process uses the token route when it holds the privileges and falls back to
		/// logon with credentials otherwise.
		/// </summary>
		public static ProcessStartStrategy GetDefaultStrategy()
		{
			if (!Environment.UserInteractive)
			{
				if (ProcessImpersonationSupport.IsUserImpersonationSupported)
				{
					Log.Debug("Using CreateProcessAsUser as impersonation strategy because we are running in a service and we have nececessary privileges (probably).");
					return ProcessStartStrategy.ForceCreateProcessAsUser;
				}
				else throw new NotSupportedException($"Cannot create a process as a service because we do not have the necessary privileges.");
			}

			if (ProcessImpersonationSupport.IsProcessImpersonationSupported)
			{
				Log.Debug("Using CreateProcessWithToken as impersonation strategy because we have the necessary privileges.");
				return ProcessStartStrategy.ForceCreateProcessWithToken;
			}
			else
			{
				Log.Debug("Using CreateProcessWithLogon as impersonation strategy because we do not have the necessary privileges for token impersonation.");
				return ProcessStartStrategy.ForceCreateProcessWithLogon;
			}
		}

		/// <summary>
		/// Creates a new process using the specified command line and optionally impersonating a user.
		/// </summary>
		/// <param name="requestedStartInfo">The entire process start information.</param>
		/// <returns>Process information of the new process.</returns>
		/// <exception cref="Win32Exception">Error during process creation.</exception>
		public static NativeMethods.PROCESS_INFORMATION StartProcess(ProcessStartInfo requestedStartInfo)
		{
			// Serializes process creation; the lock is public, so other code can take the same
			// object.
			lock (ConsoleStateSync)
			{
				// Each stream is duplicated as an inheritable handle so the child can receive it;
				// a missing stream gives IntPtr.Zero.
				var stdInHandle = GetOrDuplicateForCurrentProcessHandle(requestedStartInfo.StandardInput);
				var stdOutHandle = GetOrDuplicateForCurrentProcessHandle(requestedStartInfo.StandardOutput);
				var stdErrHandle = GetOrDuplicateForCurrentProcessHandle(requestedStartInfo.StandardError);
				var pcHandle = requestedStartInfo.PseudoConsole?.DangerousGetHandle() ?? IntPtr.Zero;

				try
				{
					// create the proc thread attribute list
					CreateProcThreadAttributeLists(stdInHandle, stdOutHandle, stdErrHandle, pcHandle, out NativeMethods.STARTUPINFOEX startupInfo);

					try
					{
						// create the process
						NativeMethods.ProcessCreationFlags creationFlags = 0;

						// The extended flag is needed only when an attribute list exists, that is,
						// only with a pseudo console.
						if (startupInfo.lpAttributeList != IntPtr.Zero)
						{
							creationFlags |= NativeMethods.ProcessCreationFlags.EXTENDED_STARTUPINFO_PRESENT;
						}

						// Without a pseudo console the child gets no console window.
						if (pcHandle == IntPtr.Zero)
						{
							creationFlags |= NativeMethods.ProcessCreationFlags.CREATE_NO_WINDOW;
						}

						// For example, no impersonation with strategy None gives
						// CreateProcessAsNonImpersonated. A forced strategy together with a pseudo
						// console throws.
						var startProcess = GetStartProcessDelegate(requestedStartInfo.WillImpersonate, pcHandle != IntPtr.Zero, requestedStartInfo.Strategy);
						var piProcessInfo = startProcess(startupInfo, requestedStartInfo, creationFlags);
						return piProcessInfo;
					}
					finally { if (startupInfo.lpAttributeList != IntPtr.Zero) { try { NativeUtils.ThrowLastWin32IfFalse(NativeMethods.Kernel32.DeleteProcThreadAttributeList(startupInfo.lpAttributeList)); } finally { Marshal.FreeHGlobal(startupInfo.lpAttributeList); } } }
				}
				finally
				{
					// Closes the client application's copies of the child end of the pipes.  Note that the caller still has copies
					// of the parent end of the pipes, and they will have to close them when they are finished with them.  We don't
					// do that here because the caller may want to make additional calls that use those handles.  It is not enough
					// to close the child handles after the last call, because the PseudoConsole exists in the shared console
					// window owned by conhost.exe.  conhost will not release those handles until the PseudoConsole is destroyed.

					NativeMethods.Kernel32.CloseHandle(stdInHandle);
					NativeMethods.Kernel32.CloseHandle(stdOutHandle);
					NativeMethods.Kernel32.CloseHandle(stdErrHandle);
				}
			}
		}

		/// <summary>
		/// Zero in gives zero out; otherwise the handle returned is a new inheritable duplicate,
		/// and the source is closed only when disposeOriginal is true.
		/// </summary>
		public static IntPtr GetOrDuplicateForCurrentProcessHandle(IntPtr handle, bool disposeOriginal = false)
		{
			if (handle == IntPtr.Zero) return IntPtr.Zero;
			var handleCopy = NativeMethods.Kernel32.DuplicateHandle(handle, inheritHandle: true);
			if (disposeOriginal) NativeMethods.Kernel32.CloseHandle(handle);
			return handleCopy;
		}

		public static IntPtr GetOrDuplicateForCurrentProcessHandle(SafeHandle? handle, bool disposeOriginal = false)
		{
			return GetOrDuplicateForCurrentProcessHandle(handle?.DangerousGetHandle() ?? IntPtr.Zero, disposeOriginal);
		}

		/// <summary>
		/// Returns IntPtr.Zero when there is no pseudo console. Otherwise it returns an initialized
		/// list holding the pseudo console attribute, which the caller must delete and free.
		/// </summary>
		private static IntPtr SetupProcThreadAttributes(IntPtr pcHandle)
		{
			int attributeCount /* Maximum number of attributes we're going to apply */ = pcHandle != IntPtr.Zero ? 1 : 0;

			if (attributeCount == 0)
				return IntPtr.Zero;

			//  Get length of attribute list to allocate.
			IntPtr bytesRequired = IntPtr.Zero;
			// The sizing call with a null list is expected to fail and write the needed size into
			// bytesRequired; a success here is treated as an error.
			if (NativeMethods.Kernel32.InitializeProcThreadAttributeList(IntPtr.Zero, attributeCount, 0, ref bytesRequired))
			{
				throw new InvalidOperationException("This unexpectedly returned without error.");
			}

			if (bytesRequired == IntPtr.Zero)
			{
				throw new InvalidOperationException("Could not calculate the number of bytes for the attribute list.");
			}

			// allocate a list of the specified size
			IntPtr startupInfoAttributeListPtr = Marshal.AllocHGlobal(bytesRequired);
			if (!NativeMethods.Kernel32.InitializeProcThreadAttributeList(startupInfoAttributeListPtr, attributeCount, 0, ref bytesRequired))
			{
				Marshal.FreeHGlobal(startupInfoAttributeListPtr);
				throw new Win32Exception();
			}

			// set the pseudo console into the attribute list
			try
			{
				if (pcHandle != IntPtr.Zero)
				{
					// The handle value itself is passed with size IntPtr.Size, as the pseudo
					// console attribute takes it.
					NativeUtils.ThrowLastWin32IfFalse(NativeMethods.Kernel32.UpdateProcThreadAttribute(
						startupInfoAttributeListPtr,
						0,
						NativeMethods.ProcThreadAttribute.PseudoConsole,
						pcHandle,
						IntPtr.Size,
						IntPtr.Zero,
						IntPtr.Zero));
				}
			}
			catch
			{
				// On failure the list is deleted and freed here, so the caller never receives a
				// list it would have to release.
				NativeMethods.Kernel32.DeleteProcThreadAttributeList(startupInfoAttributeListPtr);
				Marshal.FreeHGlobal(startupInfoAttributeListPtr);
				throw;
			}

			return startupInfoAttributeListPtr;
		}

		/// <summary>
		/// Uses the supplied token directly, passing 0 for the logon flags and a null environment,
		/// and requires the privileges checked by EnsureProcessImpersonationSupport.
		/// </summary>
		private static NativeMethods.PROCESS_INFORMATION CreateProcessAsTokenImpersonation(
			in NativeMethods.STARTUPINFOEX startupInfo,
			ProcessStartInfo startInfo,
			NativeMethods.ProcessCreationFlags creationFlags)
		{
			ProcessImpersonationSupport.EnsureProcessImpersonationSupport();

			ThrowLastWin32IfFalse(NativeMethods.AdvApi32.CreateProcessWithTokenW(
				startInfo.ImpersonationToken,
				0,
				null,
				startInfo.CommandLine,
				creationFlags,
				IntPtr.Zero,
				startInfo.WorkingDirectory,
				startupInfo,
				out var processInformation), startInfo);

			return processInformation;
		}

		private static NativeMethods.PROCESS_INFORMATION CreateProcessAsNonImpersonated(
			in NativeMethods.STARTUPINFOEX startupInfo,
			ProcessStartInfo startInfo,
			NativeMethods.ProcessCreationFlags creationFlags)
		{
			// Handle inheritance is true so the duplicated std handles reach the child, and the
			// null environment makes the child inherit the parent's environment.
			ThrowLastWin32IfFalse(NativeMethods.Kernel32.CreateProcess(
			null,
			startInfo.CommandLine,
			IntPtr.Zero,
			IntPtr.Zero,
			true,
			creationFlags,
			IntPtr.Zero,
			startInfo.WorkingDirectory,
			startupInfo,
			out var processInformation), startInfo);

			return processInformation;
		}

		private static NativeMethods.PROCESS_INFORMATION CreateProcessAsUserImpersonation(
			in NativeMethods.STARTUPINFOEX startupInfo,
			ProcessStartInfo startInfo,
			NativeMethods.ProcessCreationFlags creationFlags)
		{
			if (startInfo.ImpersonationToken == null) throw new InvalidOperationException("Impersonation token cannot be null.");

			ProcessImpersonationSupport.EnsureUserImpersonationSupport();

			// CreateProcessAsUser needs a primary token, so the supplied token is duplicated as
			// one; access 0 requests the same access as the source token.
			NativeUtils.ThrowLastWin32IfFalse(NativeMethods.AdvApi32.DuplicateTokenEx(
				startInfo.ImpersonationToken,
				0,
				IntPtr.Zero,
				NativeMethods.SECURITY_IMPERSONATION_LEVEL.SecurityImpersonation,
				NativeMethods.TOKEN_TYPE.TokenPrimary,
				out var hDuplicatedToken));

			var duplicatedTokenHandle = new SafeAccessTokenHandle(hDuplicatedToken);
			try
			{
				ThrowLastWin32IfFalse(NativeMethods.AdvApi32.CreateProcessAsUser(
					duplicatedTokenHandle,
					null,
					startInfo.CommandLine,
					IntPtr.Zero,
					IntPtr.Zero,
					true,
					creationFlags,
					IntPtr.Zero,
					startInfo.WorkingDirectory,
					startupInfo,
					out var processInformation), startInfo);
				return processInformation;
			}
			finally { duplicatedTokenHandle.Dispose(); }
		}

		private static NativeMethods.PROCESS_INFORMATION CreateProcessAsUserWithLogon(
			in NativeMethods.STARTUPINFOEX startupInfo,
			 ProcessStartInfo startInfo,
			 NativeMethods.ProcessCreationFlags creationFlags)
		{
			// Logon needs both credentials; the user's name and domain come from ImpersonateUser.
			if (startInfo.Password == null) throw new ArgumentException("Password is required for logon.");
			else if (startInfo.ImpersonateUser == null) throw new ArgumentException("User is required for logon.");

			ThrowLastWin32IfFalse(NativeMethods.AdvApi32.CreateProcessWithLogonW(
				startInfo.ImpersonateUser.UserName,
				startInfo.ImpersonateUser.DomainName,
				startInfo.Password,
				NativeMethods.LogonFlags.None,
				null,
				startInfo.CommandLine,
				creationFlags,
				IntPtr.Zero,
				startInfo.WorkingDirectory,
				startupInfo,
				out var processInformation), startInfo);

			return processInformation;
		}

		/// <summary>
		/// Maps a missing directory to a message naming WorkingDirectory; every other error keeps
		/// the plain Win32 message.
		/// </summary>
		private static void ThrowLastWin32IfFalse(this bool retVal, ProcessStartInfo startInfo)
		{
			if (!retVal)
			{
				int lastError = Marshal.GetLastWin32Error();
				switch ((NativeMethods.ErrorCodes)lastError)
				{
					case NativeMethods.ErrorCodes.DirectoryNotExist:
						throw new Win32Exception(lastError, $"The directory '{startInfo.WorkingDirectory}' is invalid.");
				}

				throw new Win32Exception(lastError);
			}
		}

		public static readonly object ConsoleStateSync = new object();

		private delegate NativeMethods.PROCESS_INFORMATION StartProcessDelegate(in NativeMethods.STARTUPINFOEX si, ProcessStartInfo psi, NativeMethods.ProcessCreationFlags flags);

		/// <summary>
		/// Strategy None without impersonation starts the process directly. With impersonation it
		/// recurses once with the default strategy, which is never None. The forced strategies
		/// require impersonation and reject ConPTY.
		/// </summary>
		private static StartProcessDelegate GetStartProcessDelegate(bool willImpersonate, bool useConPty, ProcessStartStrategy strategy)
		{
			switch (strategy)
			{
				case ProcessStartStrategy.None:
					if (!willImpersonate) return CreateProcessAsNonImpersonated;
					else
					{
						var defaultStrategy = GetDefaultStrategy();
						return GetStartProcessDelegate(true, useConPty, defaultStrategy);
					}
				case ProcessStartStrategy.ForceCreateProcessAsUser:
					EnsureUserImpersonationDirect();
					return CreateProcessAsUserImpersonation;
				case ProcessStartStrategy.ForceCreateProcessWithLogon:
					EnsureUserImpersonationDirect();
					return CreateProcessAsUserWithLogon;
				case ProcessStartStrategy.ForceCreateProcessWithToken:
					EnsureUserImpersonationDirect();
					return CreateProcessAsTokenImpersonation;
				default: throw new NotSupportedException();
			}

			void EnsureUserImpersonationDirect()
			{
				if (!willImpersonate) throw new InvalidOperationException("Strategy expects impersonation.");
				if (useConPty) throw new InvalidOperationException("Cannot impersonate when using ConPTY");
			}
		}
	}

	internal class SafeProcessWaitHandle : System.Threading.WaitHandle
	{
		/// <summary>
		/// Duplicates the given handle with the same access into the current process, so the wait
		/// handle owns its own copy and disposing it leaves the caller's handle open.
		/// </summary>
		internal SafeProcessWaitHandle(SafeProcessHandle processHandle)
		{
			NativeUtils.ThrowLastWin32IfFalse(NativeMethods.Kernel32.DuplicateHandle(Process.GetCurrentProcess().SafeHandle, processHandle, Process.GetCurrentProcess().SafeHandle, out var nativeWaitHandle, 0, false, NativeMethods.DUPLICATE_HANDLE_OPTIONS.DUPLICATE_SAME_ACCESS));
			SafeWaitHandle = nativeWaitHandle;
		}

		public SafeProcessWaitHandle(IntPtr processHandle)
		{
			NativeUtils.ThrowLastWin32IfFalse(NativeMethods.Kernel32.DuplicateHandle(Process.GetCurrentProcess().Handle, processHandle, Process.GetCurrentProcess().Handle, out var nativeWaitHandle, 0, false, NativeMethods.DUPLICATE_HANDLE_OPTIONS.DUPLICATE_SAME_ACCESS));
			SafeWaitHandle = nativeWaitHandle;
		}
	}

	public class ProcessJobManagementFlags : ISubsystemProvider
	{
		private readonly bool _useRestrictedToken;
		private readonly LocalUser _session;

		public ProcessJobManagementFlags(bool useRestrictedToken, LocalUser session)
		{
			_useRestrictedToken = useRestrictedToken;
			_session = session;
		}

		/// <summary>
		/// True when a session is passed, when restricted tokens are used, or when the stored user
		/// is not the anonymous user. With a null session, no restricted token and an anonymous
		/// stored user, it returns false.
		/// </summary>
		public bool IsSupported(LocalUser? session) => session != null || _useRestrictedToken || _session.Sid != LocalUser.AnonymousUser.Sid;
	}
}
