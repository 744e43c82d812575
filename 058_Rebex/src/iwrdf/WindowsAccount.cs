/*
 * Describes a Windows account by its full name, the domain and user name split from it, its SID,
 * and whether it runs without a password. Names are resolved by translating them to a SID and
 * back. Fixed instances for LocalSystem, a service account SID and the process's own identity are
 * each built once during type initialization. GetServiceCredentials turns an account into
 * Win32ServiceCredentials and asks for a password only when the account needs one.
 */
#pragma warning disable SA1202

namespace iwrdf;

using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

public sealed class WindowsAccount
{
	// https://docs.microsoft.com/en-us/windows-server/administration/windows-commands/sc-sidtype#sids-assigned-to-services
	private const string ServiceSidPrefix = "S-1-5-80-";

	/// <summary>
	/// Static fields initialize in textual order, so this SID exists before serviceAccount below is
	/// built from it.
	/// </summary>
	public static readonly System.Security.Principal.SecurityIdentifier ServiceAccountSid = new(global::ah.ax(222));

	public static WindowsAccount LocalSystem => localSystem;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly WindowsAccount localSystem = FromName(global::ah.ax(5293));

	public static WindowsAccount ServiceAccount => serviceAccount;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly WindowsAccount serviceAccount = new(global::ah.ax(41), ServiceAccountSid, true);

	public string UserName => userName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string userName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string? domain;

	public string? Domain => domain;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string fullName;

	public string FullName => fullName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly System.Security.Principal.SecurityIdentifier sid;

	public System.Security.Principal.SecurityIdentifier Sid => sid;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool isPasswordless;

	public bool IsPasswordless => isPasswordless;

	/// <summary>
	/// Splits at the first backslash: "HOST\svc" gives Domain "HOST" and UserName "svc", while a
	/// name without one gets a null Domain. FullName keeps the input unchanged.
	/// </summary>
	private WindowsAccount(string fullname, System.Security.Principal.SecurityIdentifier sid, bool passwordless)
	{
		{
			this.sid = sid;
			isPasswordless = passwordless;
			var backslash = fullname.IndexOf('\\');
			if (backslash == -1)
			{
				userName = fullname;
				domain = null;
			}
			else
			{
				domain = fullname.Substring(0, backslash);
				userName = fullname.Substring(backslash + 1);
			}
		}
		fullName = fullname;
	}

	/// <summary>
	/// Passwordless means the service account SID, LocalService, NetworkService, LocalSystem, or
	/// any SID whose text starts with the ah.ax(5) prefix.
	/// </summary>
	private static bool IsPasswordlessAccount(System.Security.Principal.SecurityIdentifier accountSid) => accountSid == ServiceAccountSid ||
																						 accountSid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalServiceSid) || accountSid.IsWellKnown(System.Security.Principal.WellKnownSidType.NetworkServiceSid) || accountSid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalSystemSid) ||
																						 accountSid.Value.StartsWith(global::ah.ax(5));

	public static WindowsAccount Current => current;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private static readonly iwrdf.WindowsAccount current = new System.Func<iwrdf.WindowsAccount>(static () =>
	{
		var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
		var sid = identity.User ?? throw new System.InvalidOperationException(global::ah.ax(36));
		return new iwrdf.WindowsAccount(identity.Name, sid, IsPasswordlessAccount(sid));
	})();

	public DasMulli.Win32.ServiceUtils.Win32ServiceCredentials GetServiceCredentials(string serviceName) => GetServiceCredentials(serviceName, static () => null);

	/// <summary>
	/// Only accounts needing a password call passwdFunc, and only once. Passwordless ones map, in
	/// this order, to a name built from serviceName, to the library's LocalSystem, NetworkService
	/// or LocalService credentials, or else to FullName with a null password.
	/// </summary>
	public DasMulli.Win32.ServiceUtils.Win32ServiceCredentials GetServiceCredentials(string serviceName, System.Func<string?> passwdFunc)
	{
		if (!IsPasswordless)
		{
			return new DasMulli.Win32.ServiceUtils.Win32ServiceCredentials(FullName, passwdFunc());
		}

		if (Sid == iwrdf.WindowsAccount.ServiceAccountSid)
		{
			return new DasMulli.Win32.ServiceUtils.Win32ServiceCredentials(global::ah.ax(31) + serviceName, null);
		}

		if (Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalSystemSid))
		{
			return DasMulli.Win32.ServiceUtils.Win32ServiceCredentials.LocalSystem;
		}

		if (Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.NetworkServiceSid))
		{
			return DasMulli.Win32.ServiceUtils.Win32ServiceCredentials.NetworkService;
		}

		if (Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalServiceSid))
		{
			return DasMulli.Win32.ServiceUtils.Win32ServiceCredentials.LocalService;
		}

		return new DasMulli.Win32.ServiceUtils.Win32ServiceCredentials(FullName, null);
	}

	public static WindowsAccount FromName(string username) => !TryFromName(username, out var account) ? throw new System.ArgumentException(global::ah.ax(107) + username + global::ah.ax(115)) : account;

	public static bool TryFromName(string username, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WindowsAccount? result)
	{
		// Null and empty names throw instead of returning false; only lookup failures give false.
		if (username is null)
		{
			throw new System.ArgumentNullException(global::ah.ax(118));
		}
		else if (username.Length == 0)
			throw new System.ArgumentException(global::ah.ax(79), global::ah.ax(118));

		if (string.Equals(username, global::ah.ax(425), System.StringComparison.InvariantCultureIgnoreCase))
		{
			username = global::ah.ax(5293);
		}
		// The ah.ax(41) name returns the ServiceAccount instance without a lookup; otherwise a
		// leading ah.ax(421) is removed by dropping the first two characters.
		if (string.Equals(username, global::ah.ax(41), System.StringComparison.InvariantCultureIgnoreCase))
		{
			result = iwrdf.WindowsAccount.ServiceAccount;
			return true;
		}
		else if (username.StartsWith(global::ah.ax(421)))
			username = username[2..];
		var account = new System.Security.Principal.NTAccount(username);
		try
		{
			// Translating to a SID and back yields the account name as Windows reports it, and
			// that name becomes FullName instead of the caller's text.
			var entry = account.Translate(typeof(System.Security.Principal.SecurityIdentifier));
			var sid = (System.Security.Principal.SecurityIdentifier)entry;
			entry = sid.Translate(typeof(System.Security.Principal.NTAccount));
			var foundUsername = (System.Security.Principal.NTAccount)entry;
			result = new iwrdf.WindowsAccount(foundUsername.Value, sid, IsPasswordlessAccount(sid));
			return true;
		}
		catch (System.Security.Principal.IdentityNotMappedException)
		{
			result = default;
			return false;
		}
		catch (System.SystemException)
		{
			// Any other SystemException during translation is also reported as false rather than
			// thrown.
			result = default;
			return false;
		}
	}
}
