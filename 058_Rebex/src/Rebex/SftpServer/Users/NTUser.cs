using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Represents a Windows user account.
/// </summary>
#pragma warning disable CA1720
public sealed class NTUser
{
	/// <summary>
	/// S-1-1-0 doubles as a marker: IsServiceAccountSecurityIdentifier treats it as a service
	/// account, and GetServiceCredentials maps it to the per-service virtual account.
	/// </summary>
	public static readonly SecurityIdentifier EverybodyGroupSid = new("S-1-1-0");
	const string serviceCapabilityPrefix = "S-1-5-80-";

	/// <summary>
	/// This field is set before the static constructor body runs, through GetByName. If the "NT
	/// SERVICE" lookup fails, type initialization fails.
	/// </summary>
	static readonly NTUser servicesAccount = GetByName("NT SERVICE");

	static readonly NTUser everyone;

	static readonly NTUser currentUser;

	static NTUser()
	{
		everyone = new NTUser("Everyone", EverybodyGroupSid, true);

		var windowsIdentity = WindowsIdentity.GetCurrent();
		var user = windowsIdentity.User;

		if (user is null)
		{
			throw new InvalidOperationException("Unable to determine the current user.");
		}

		currentUser = new NTUser(windowsIdentity.Name, user, IsServiceAccountSecurityIdentifier(user));
	}

	readonly string userName;
	readonly string? domainName;
	readonly string fullUserName;
	readonly SecurityIdentifier userSid;
	readonly bool isServiceAccount;

	NTUser(string fullUserName, SecurityIdentifier userSid, bool isServiceAccount)
	{
		if (fullUserName.IndexOf('\\') is var separatorIndex and not -1)
		{
			this.userName = fullUserName[(separatorIndex + 1)..];
			this.domainName = fullUserName[..separatorIndex];
		}
		else
		{
			this.domainName = null;
			this.userName = fullUserName;
		}

		this.fullUserName = fullUserName;
		this.userSid = userSid;
		this.isServiceAccount = isServiceAccount;
	}

	/// <summary>
	/// Names starting with S-1-5-80- are per-service virtual account SIDs. Like the well-known
	/// system accounts, they are treated as needing no password.
	/// </summary>
	static bool IsServiceAccountSecurityIdentifier(SecurityIdentifier sid)
		=> sid == EverybodyGroupSid ||
			 sid.IsWellKnown(WellKnownSidType.LocalServiceSid) ||
			 sid.IsWellKnown(WellKnownSidType.NetworkServiceSid) ||
			 sid.IsWellKnown(WellKnownSidType.LocalSystemSid) ||
			 sid.Value.StartsWith(serviceCapabilityPrefix);

	/// <summary>
	/// Gets a reference <see cref="NTUser"/> that represents a <c>Everyone</c> groups.
	/// </summary>
	/// <seealso cref="EverybodyGroupSid"/>
	public static NTUser Everyone => everyone;

	/// <summary>
	/// Gets a reference <see cref="NTUser"/> that represents the account in which the service is running.
	/// </summary>
	public static NTUser ServicesAccount => servicesAccount;

	/// <summary>
	/// Gets the NTUser part of the account name of this instance.
	/// </summary>
	/// <value>The user part of the account associated with this instance.</value>
	public string UserName => this.userName;

	/// <summary>
	/// Gets the domain part of the account name of this instance.
	/// </summary>
	/// <value>The domain part of the account associated with this instance.</value>
	public string? DomainName => this.domainName;

	/// <summary>
	/// Gets the full name (domain and user) of the account name of this instance.
	/// </summary>
	/// <value>The user name associated with this instance.</value>
	public string FullUserName => this.fullUserName;

	/// <summary>
	/// Gets the security identifier (SID) of this instance.
	/// </summary>
	/// <value>The <see cref="SecurityIdentifier"/> that represents the SID for this instance.</value>
	public SecurityIdentifier UserSid => this.userSid;

	/// <summary>
	/// Gets a value indicating whether the account is a serivce account.
	/// </summary>
	/// <value><c>true</c> if the account is a service account; otherwise, <c>false</c>.</value>
	public bool IsServiceAccount => this.isServiceAccount;

	/// <summary>
	/// Gets the user that is currently logged in.
	/// </summary>
	/// <value><c>NTUser</c> associated with currently logged in user.</value>
	public static NTUser CurrentUser => currentUser;

	/// <summary>
	/// Creates <see cref="Win32ServiceCredentials"/> appropriate for running the Win32 Service with this account.
	/// </summary>
	/// <param name="serviceName">Win32 service name.</param>
	/// <returns><see cref="Win32ServiceCredentials"/> for running the service under this account; no password is supplied.</returns>
	/// <seealso cref="Win32ServiceCredentials.LocalSystem"/>
	/// <seealso cref="Win32ServiceCredentials.NetworkService"/>
	/// <seealso cref="Win32ServiceCredentials.LocalService"/>
	public Win32ServiceCredentials GetServiceCredentials(string serviceName)
	{
		return this.GetServiceCredentials(serviceName, static () => null);
	}

	/// <summary>
	/// Creates <see cref="Win32ServiceCredentials"/> appropriate for running the Win32 Service with this account.
	/// </summary>
	/// <param name="serviceName">Win32 service name.</param>
	/// <param name="passwordProvider">A function that provides account password if required.</param>
	/// <returns><see cref="Win32ServiceCredentials"/> for running the service under this account.</returns>
	/// <seealso cref="Win32ServiceCredentials.LocalSystem"/>
	/// <seealso cref="Win32ServiceCredentials.NetworkService"/>
	/// <seealso cref="Win32ServiceCredentials.LocalService"/>
	public Win32ServiceCredentials GetServiceCredentials(string serviceName, Func<string?> passwordProvider)
	{
		if (this.isServiceAccount)
		{
			if (this.userSid == EverybodyGroupSid)
			{// use the virtual service account
				// The virtual account name is built from the service name, for example "NT
				// SERVICE\\MySftp". The password is null because Windows manages that account.
				return new Win32ServiceCredentials("NT SERVICE\\" + serviceName, null);
			}

			if (this.userSid.IsWellKnown(WellKnownSidType.LocalSystemSid))
			{
				return Win32ServiceCredentials.LocalSystem;
			}
			else if (this.userSid.IsWellKnown(WellKnownSidType.NetworkServiceSid))
			{
				return Win32ServiceCredentials.NetworkService;
			}
			else if (this.userSid.IsWellKnown(WellKnownSidType.LocalServiceSid))
			{
				return Win32ServiceCredentials.LocalService;
			}
			else
			{
				// Other service-type SIDs, such as a specific NT SERVICE account, run under their
				// full name without a password.
				return new Win32ServiceCredentials(this.fullUserName, null);
			}
		}
		else
		{
			// ordinary account + password
			return new Win32ServiceCredentials(this.fullUserName, passwordProvider());
		}
	}

	/// <summary>
	/// Gets an instance of <see cref="NTUser"/> based on its name.
	/// </summary>
	/// <param name="name">The name.</param>
	/// <returns>A reference to an <see cref="NTUser"/> of the designated name.</returns>
	/// <exception cref="ArgumentException"><paramref name="name"/> did not match to any existing account.</exception>
	/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
	public static NTUser GetByName(string name) => TryGetByName(name, out var ntUser) ? ntUser : throw new ArgumentException($"Account {name} was not found.");

	/// <summary>
	/// Tries to get an instance of <see cref="NTUser"/> based on its name.
	/// </summary>
	/// <remarks>
	/// Example:
	/// <code>
	/// <see cref="TryGetByName"/>("NETWORK SERVICE", out var ntUser);
	/// </code>
	/// </remarks>
	/// <param name="name">The name.</param>
	/// <param name="ntUser"><b>out param</b> - will contain reference to an <see cref="NTUser"/> of the designated name or <see langword="null"/> if not found.</param>
	/// <returns><see langword="true"/> if <paramref name="name"/> matches an existing account, otherwise <see langword="false"/>.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="name"/> is <see langword="null"/>.</exception>
	/// <exception cref="ArgumentException"><paramref name="name"/> is an empty string.</exception>
	public static bool TryGetByName(string name, [NotNullWhen(true)] out NTUser? ntUser)
	{
		ArgumentNullException.ThrowIfNull(name, nameof(name));

		if (name.Length == 0)
		{
			throw new ArgumentException("Empty string is invalid value.", nameof(name));
		}

		// "." is an alias for "NT SERVICE". It is resolved before the Everyone check, so it is
		// also looked up as an account.
		if (string.Equals(name, ".", StringComparison.InvariantCultureIgnoreCase))
		{
			name = "NT SERVICE";
		}

		// Everyone is returned as the shared instance without any name translation.
		if (string.Equals(name, "Everyone", StringComparison.InvariantCultureIgnoreCase))
		{
			ntUser = Everyone;
			return true;
		}

		// remove the identity prefix
		if (name.StartsWith(Identity.RebexPrefix))
		{
			name = name[Identity.RebexPrefix.Length..];
		}

		var ntAccount = new NTAccount(name);

		try
		{
			// The name is translated to a SID and back, so the stored name is in the form Windows
			// uses. For example, "network service" becomes "NT AUTHORITY\\NETWORK SERVICE".
			var sid = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
			var referencedNTAccount = (NTAccount)sid.Translate(typeof(NTAccount));

			ntUser = new NTUser(referencedNTAccount.Value, sid, IsServiceAccountSecurityIdentifier(sid));
			return true;
		}
		catch (IdentityNotMappedException)
		{
		}
		catch (SystemException)
		{
		}

		// An unknown name or any system error during translation leaves ntUser null and returns
		// false rather than throwing.
		ntUser = null;
		return false;
	}
}
