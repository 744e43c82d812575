using System;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Security;

/// <summary>
/// Represents a user account used by the service
/// </summary>
public sealed class WindowsUserPrincipal
{
	/// <summary>
	/// SIDs under this prefix belong to per-service virtual accounts.
	/// </summary>
	private const string ServiceSidPrefix = "S-1-5-80-";

	/// <summary>
	/// The SID used when service is installed as a service of a virtual account
	/// </summary>
	public static readonly System.Security.Principal.SecurityIdentifier VirtualServiceAccountSid = new System.Security.Principal.SecurityIdentifier("S-1-5-80-0");

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly WindowsUserPrincipal s_localSystem = Lookup("SYSTEM");

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly WindowsUserPrincipal s_virtualServiceAccount = new WindowsUserPrincipal("NT Service", WindowsUserPrincipal.VirtualServiceAccountSid, isSpecial: true);

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly string _userName;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly string _domain;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly string _fullName;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly System.Security.Principal.SecurityIdentifier _sid;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly bool _isSpecial;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly WindowsUserPrincipal s_current;

	static WindowsUserPrincipal()
	{
		WindowsIdentity identity = WindowsIdentity.GetCurrent();
		// Identity.User can be null, so that case is turned into a clear error instead of a later
		// null dereference.
		SecurityIdentifier sid = identity.User ?? throw new InvalidOperationException("Current process user has no SID.");
		s_current = new WindowsUserPrincipal(identity.Name, sid, IsSpecialAccount(sid));
	}

	public static WindowsUserPrincipal LocalSystem => s_localSystem;

	public static WindowsUserPrincipal VirtualServiceAccount => s_virtualServiceAccount;

	/// <summary>
	/// The name of the user without domain (e.g. Administrator)
	/// </summary>
	public string UserName => _userName;

	/// <summary>
	/// The domain name of the user (e.g. BUILTIN)
	/// </summary>
	public string Domain => _domain;

	/// <summary>
	/// Canonical name of the user including domain (e.g. BUILTIN\Administrator)
	/// </summary>
	public string FullName => _fullName;

	/// <summary>
	/// The SID.
	/// </summary>
	public System.Security.Principal.SecurityIdentifier Sid => _sid;

	/// <summary>
	/// Whether the user is well-known built-in service account or a virtual service account
	/// </summary>
	public bool IsSpecial => _isSpecial;

	private WindowsUserPrincipal(string fqn, System.Security.Principal.SecurityIdentifier sid, bool isSpecial)
	{
		_fullName = fqn;
		_sid = sid;
		_isSpecial = isSpecial;
		// A name without a backslash is taken as a bare user name, and Domain is then null.
		int separatorIndex = fqn.IndexOf('\\');
		if (separatorIndex == -1)
		{
			_userName = fqn;
			_domain = null;
		}
		else
		{
			_domain = fqn.Substring(0, separatorIndex);
			_userName = fqn.Substring(separatorIndex + 1);
		}
	}

	private static bool IsSpecialAccount(System.Security.Principal.SecurityIdentifier sid)
	{
		// A SID is special if it is the virtual service SID, LocalService, NetworkService or
		// LocalSystem, or if it falls under the service SID prefix.
		if (!(sid == VirtualServiceAccountSid) && !sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalServiceSid) && !sid.IsWellKnown(System.Security.Principal.WellKnownSidType.NetworkServiceSid) && !sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalSystemSid))
		{
			return sid.Value.StartsWith(ServiceSidPrefix);
		}
		return true;
	}

	/// <summary>
	/// <see cref="WindowsUserPrincipal" /> of the user running the current process.
	/// </summary>
	public static WindowsUserPrincipal Current => s_current;

    /// <summary>
    /// Get credentials to register and start the service as. <paramref name="serviceName"/> is only used if this instance
    /// refers to a virtual service account.
    /// </summary>
    public global::DasMulli.Win32.ServiceUtils.Win32ServiceCredentials GetServiceCredentials(string serviceName)
	{
		return GetServiceCredentials(serviceName, () => null);
	}

    /// <summary>
    /// Get credentials to register and start the service as. <paramref name="serviceName"/> is only used if this instance
    /// refers to a virtual service account.
    /// </summary>
    public global::DasMulli.Win32.ServiceUtils.Win32ServiceCredentials GetServiceCredentials(string serviceName, System.Func<string?> getPassword)
	{
		if (IsSpecial)
		{
			// The shared virtual account is bound to a given service as "NT
			// Service\<serviceName>", with no password.
			if (Sid == VirtualServiceAccountSid)
			{
				return new Win32ServiceCredentials("NT Service\\" + serviceName, null);
			}
			if (Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalSystemSid))
			{
				return Win32ServiceCredentials.LocalSystem;
			}
			if (Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.NetworkServiceSid))
			{
				return Win32ServiceCredentials.NetworkService;
			}
			if (Sid.IsWellKnown(System.Security.Principal.WellKnownSidType.LocalServiceSid))
			{
				return Win32ServiceCredentials.LocalService;
			}
			// Other special accounts, such as per-service SIDs, are run by name without a
			// password.
			return new Win32ServiceCredentials(FullName, null);
		}
		// Only ordinary accounts ask for a password, and getPassword is called only on this path.
		return new Win32ServiceCredentials(FullName, getPassword());
	}

	/// <summary>
	/// Look up an account by domain-qualified name.
	/// </summary>
	/// <param name="username">The explicitly qualified name of the user, optionally including domain name, e.g. ".\user" or "DOMAIN\user".</param>
	/// <exception cref="T:System.ArgumentException">Thrown when user can not be found.</exception>
	public static WindowsUserPrincipal Lookup(string username)
	{
		if (!TryLookup(username, out var principal))
		{
            throw new ArgumentException(
                "Unable to lookup user '" + username + "'.");
		}
		return principal;
	}
    
    /// <summary>
    /// Look up an account with the specified, possibly domain-qualified name.
    /// </summary>
    /// <param name="username">The explicitly qualified name of the user, optionally including domain name, e.g. ".\user" or "DOMAIN\user".</param>
    public static bool TryLookup(string username, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out WindowsUserPrincipal? principal)
	{
		if (username == null)
		{
			throw new ArgumentNullException("username");
		}
        if (username.Length == 0)
        {
            throw new ArgumentException(
                "Username cannot be empty.", nameof(username));
        }
		// "LocalSystem" is an alias here for the SYSTEM account.
		if (string.Equals(username, "localsystem", StringComparison.InvariantCultureIgnoreCase))
		{
			username = "SYSTEM";
		}
		// This is checked before any name translation because the bare "NT Service" name maps
		// straight to the shared virtual principal.
		if (string.Equals(username, "NT Service", StringComparison.InvariantCultureIgnoreCase))
		{
			principal = VirtualServiceAccount;
			return true;
		}
		// The ".\" prefix means the local machine, and it is removed before NTAccount translation.
		if (username.StartsWith(".\\"))
		{
			username = username.Substring(2);
		}
		NTAccount ntAccount = new NTAccount(username);
		try
		{
			SecurityIdentifier securityIdentifier = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
			NTAccount nTAccount = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
			principal = new WindowsUserPrincipal(nTAccount.Value, securityIdentifier, IsSpecialAccount(securityIdentifier));
			return true;
		}
		catch (IdentityNotMappedException)
		{
			principal = null;
			return false;
		}
		catch (SystemException)
		{
            principal = null;
			return false;
		}
	}
}
