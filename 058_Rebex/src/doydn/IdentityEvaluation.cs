using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using ebjxs;
using Rebex.SftpServer.Terminal;
using static ebjxs.dkyct;
using static ebjxs.qvfzx;

namespace doydn
{
	/// <summary>
	/// Provides utilities for the evaluation of whether the local user fulfils
	/// requirements needed to use some session and shell functionality.
	/// </summary>
	public static class IdentityEvaluation
	{
		private const uint TokenAdjustPrivileges = 0x20;
		private const uint SePrivilegeEnabled = 2;
		private const int ErrorNotAllAssigned = 1300;
		private const int ErrorNoSuchPrivilege = 1313;

		/// <summary>
		/// Evaluated once on first use; the result is then cached for the life of the process.
		/// </summary>
		private static readonly Lazy<bool> _hasSepPrivilege =
			new(() => _sepPrivilegeNames.All(PrivilegeCheck));

		private static readonly string[] _sepPrivilegeNames =
		[
			"SeAssignPrimaryTokenPrivilege",
			"SeTcbPrivilege",
		];

		/// <summary>
		/// Gets a value indicating whether the current application's host has the privileges necessary
		/// to logon users and set profile directories (SeAssignPrimaryTokenPrivilege and SeTcbPrivilege).
		/// </summary>
		public static bool RunningPrivileged => _hasSepPrivilege.Value;

		/// <summary>
		/// Returns a value indicating whether the
		/// <see cref="RunningPrivileged">current application's host is privileged</see>.
		/// </summary>
		public static bool EnsurePrivileged() => _hasSepPrivilege.Value;

		/// <summary>
		/// Checks if <see cref="RunningPrivileged">current application's host is privileged</see>.
		/// Throws <see cref="InvalidOperationException"/> if that's not the case.
		/// </summary>
		/// <exception cref="InvalidOperationException">Host is not privileged.</exception>
		public static void CheckIsPrivileged()
		{
			if (!RunningPrivileged)
				throw new InvalidOperationException(global::u.al(17104));
		}

		/// <summary>
		/// Evaluates whether user account conforms to the configuration given shell type and requirements.
		/// </summary>
		public static string? IdentityEvaluate(psedb userAuth)
		{
			if (userAuth.bubiz.cnhad != ShellType.Shell)
				return null;

			qtiwc.buram();

			if (userAuth.jzkcm is { } sidstr)
			{
				if (!zjqlb.ajeer(sidstr, out var sid))
					return global::u.al(17178) + sidstr + global::u.al(17166);

				// A SID other than the current process identity can only be used when the host
				// holds both privileges.
				if (sid.hueai != zjqlb.laiiq.hueai && !RunningPrivileged)
					return global::u.al(17276);

				return null;
			}

			// Without a configured SID, a session under LocalSystem is turned away with a message.
			if (zjqlb.laiiq.hueai.IsWellKnown(WellKnownSidType.LocalSystemSid))
				return global::u.al(17322);

			return null;
		}

		private static bool PrivilegeCheck(string privilege)
		{
			var pi = GetCurrentProcess();
			nnjct.bkpik(OpenProcessToken(pi, TokenAdjustPrivileges, out var phToken));

			try
			{
				var tp = CreatePrivilegeArray(privilege);
				// AdjustTokenPrivileges can succeed yet enable nothing, so the last error must be
				// read right after it.
				nnjct.bkpik(AdjustTokenPrivileges(phToken, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero));

				switch (GetLastError())
				{
					case 0:
						// Error 0 means the privilege was held and is now enabled in the process
						// token.
						return true;

					case ErrorNotAllAssigned:
						// ErrorNotAllAssigned means the token lacks the privilege; this is
						// reported as false, not thrown.
						return false;

					default:
						throw new Win32Exception();
				}
			}
			finally
			{
				// Closes the token handle on every path, including the throw above.
				CloseHandle(phToken);
			}
		}

		private static wzuew CreatePrivilegeArray(params string[] privileges)
		{
			wzuew tp = default;
			tp.agqgw = (uint)privileges.Length;
			tp.lwmnj = new odowq[privileges.Length];

			for (var i = 0; i < privileges.Length; i++)
			{
				// A name unknown to the system gets its own message naming that privilege.
				if (!LookupPrivilegeValue(null, privileges[i], ref tp.lwmnj[i].yjhoc))
				{
					if (Marshal.GetLastWin32Error() == ErrorNoSuchPrivilege)
						throw new Win32Exception(ErrorNoSuchPrivilege, global::u.al(17385) + privileges[i] + global::u.al(17365));

					throw new Win32Exception();
				}

				tp.lwmnj[i].vdmwc = SePrivilegeEnabled;
			}

			return tp;
		}
	}
}
