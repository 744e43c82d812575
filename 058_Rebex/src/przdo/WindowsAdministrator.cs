using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;

namespace przdo;

public static class WindowsAdministrator
{
	/// <summary>
	/// Returns true if the current user is Windows administrator.
	/// </summary>
	public static bool IsAdministrator
	{
		get
		{
			// Owner is the token's owner SID. A null owner throws instead of being treated as
			// non-administrator.
			SecurityIdentifier owner = WindowsIdentity.GetCurrent().Owner;
			if (owner == null)
			{
				throw new InvalidOperationException();
			}
			return owner.IsWellKnown(WellKnownSidType.BuiltinAdministratorsSid);
		}
	}

	/// <summary>
	/// Throws InvalidOperation exception when user is not Windows Administrator.
	/// </summary>
	public static void EnsureAdministrator()
	{
		if (!IsAdministrator)
		{
			throw new InvalidOperationException(af.av(15725));
		}
	}

	/// <summary>
	/// Checks if the user is Administrator; if he is not, the application closes
	/// and restarts with the uac privileges so the user is prompted to grant admin rights.
	/// </summary>
	/// <param name="keepWindowOpen">Determins whether the spawned window should stay open by passing an optional parameter.</param>
	public static void RestartAsAdministrator(string keepWindowOpen = "--wait-for-keypress")
	{
		// Returns without relaunching when already elevated or when that check holds.
		if (IsAdministrator || lqzik.hxftf(cqbrv.vappg))
		{
			return;
		}
		string text = Process.GetCurrentProcess().MainModule?.FileName;
		if (text == null)
		{
			throw new InvalidOperationException(af.av(15675));
		}
		string fileName = text;
		IEnumerable<string> source = Environment.GetCommandLineArgs();
		// Unless the file name ends in that suffix, the first argument, the program path, is
		// dropped so it is not passed twice.
		if (!fileName.EndsWith(af.av(15507)))
		{
			source = source.Skip(1);
		}
		// Each argument is wrapped in the same delimiter before joining. An argument that already
		// contains that delimiter is not escaped.
		string text2 = string.Join(af.av(15644), source.Select((string f) => af.av(15446) + f + af.av(15446)));
		if (!string.IsNullOrWhiteSpace(keepWindowOpen))
		{
			text2 = text2 + af.av(15644) + keepWindowOpen;
		}
		// UseShellExecute is needed for the Verb to take effect when launching the new process.
		ProcessStartInfo startInfo = new ProcessStartInfo(fileName, text2)
		{
			Verb = af.av(15646),
			UseShellExecute = true
		};
		Process.Start(startInfo);
		// The current unelevated process exits right after launch and does not wait for the new
		// one.
		Environment.Exit(0);
	}
}
