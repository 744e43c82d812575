using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer;

/// <summary>
/// Identifies an user account.
/// </summary>
public sealed class WindowsAccount
{
    /// <summary>
    /// Any SID with this prefix is treated as a per-service virtual account.
    /// </summary>
    const string ServiceSidPrefix = "S-1-5-80-";

    public static readonly SecurityIdentifier ServiceAccountsSid = new("S-1-5-80-0");

    /// <summary>
    /// Account with Domain of <c>NT AUTHORITY</c> and Username of <c>SYSTEM</c>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly WindowsAccount localSystem = Lookup("SYSTEM");

    /// <summary>
    /// Virtual account under which NT Services run. Returns account with Sid of <c>S-1-5-80-0</c> and FullName of 'NT Service'.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly WindowsAccount ntService = new(
        fullName: "NT Service",
        sid: ServiceAccountsSid,
        isService: true);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string userName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string? domain;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string fullName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly SecurityIdentifier sid;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool isService;

    /// <summary>
    /// Set once in the static constructor from the identity of the running process.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly WindowsAccount current;

    static WindowsAccount()
    {
        // A process identity without a user SID cannot be described by this type, so type
        // initialization fails instead.
        var process = WindowsIdentity.GetCurrent();
        var sid = process.User ?? throw new InvalidOperationException("Current process user has no SID.");

        current = new WindowsAccount(
            fullName: process.Name,
            sid: sid,
            isService: IsServiceSid(sid));
    }

    private WindowsAccount(string fullName, SecurityIdentifier sid, bool isService)
    {
        this.fullName = fullName;
        this.sid = sid;
        this.isService = isService;

        var split = fullName.IndexOf('\\');
        if (split == -1)
        {
            userName = fullName;
            domain = null;
        }
        else
        {
            domain = fullName[..split];
            userName = fullName[(split + 1)..];
        }
    }

    /// <summary>
    /// Local system account. Returns <see cref="localSystem"/>.
    /// </summary>
    public static WindowsAccount LocalSystem => localSystem;

    /// <summary>
    /// Returns <see cref="ntService"/>.
    /// </summary>
    public static WindowsAccount NtService => ntService;

    /// <summary>
    /// User account name.
    /// </summary>
    public string UserName => userName;

    /// <summary>
    /// Local domain name.
    /// </summary>
    public string? Domain => domain;

    /// <summary>
    /// Full user account name (including domain if any).
    /// </summary>
    public string FullName => fullName;

    /// <summary>
    /// Account SID (Security Identifier).
    /// </summary>
    public SecurityIdentifier Sid => sid;

    /// <summary>
    /// Gets a value indicating whether this is a service account
    /// (<see href="https://learn.microsoft.com/en-us/previous-versions/windows/it-pro/windows-xp/bb726981(v=technet.10)#default-local-accounts:~:text=be%20permitted%20administrative%20access)">
    /// Local System</see>, 
    /// <see href="https://learn.microsoft.com/en-us/windows/win32/services/localservice-account#:~:text=Network%20Service-,Network%20Service%20logon%20account,-NT%20AUTHORITY%5CNETWORK">
    /// Local Service</see>,
    /// <see href="https://learn.microsoft.com/en-us/windows/win32/services/localservice-account#:~:text=Network%20Service-,Network%20Service%20logon%20account,-NT%20AUTHORITY%5CNETWORK">
    /// Network Service</see>, or a Virtual Account such as
    /// <see href="https://learn.microsoft.com/en-us/windows/application-management/per-user-services-in-windows#hostprocess:~:text=load%20your%20service-,ServiceName,-as%20defined%20in%20the">
    /// ServiceName$</see>).
    /// </summary>
    /// <remarks>
    /// Virtual Accounts are named of format <c>SERVICENAME$</c>, and have domain of <c>NT Service</c>. Reliably
    /// detecting Virtual Accounts can be quite difficult. This class deploys similar strategy as the .NET framework,
    /// and identifies a service as any of these categories:
    /// <list type="bullet">
    /// <item><description>SID of <c>S-1-5-80-0</c>, <c>S-1-5-18</c>, <c>S-1-5-19</c>, <c>S-1-5-20</c> or anything starting with <c>S-1-5-80-</c>; or</description></item>
    /// <item><description>Any account name in <c>NT Service</c> domain, in the sense of <see cref="NtService"/>.</description></item>
    /// </list>
    /// </remarks>
    public bool IsService => isService;

    /// <summary>
    /// Covers the generic NT Service SID, LocalService, NetworkService, LocalSystem and any SID
    /// under the S-1-5-80- prefix.
    /// </summary>
    private static bool IsServiceSid(SecurityIdentifier sid)
    {
        return sid == ServiceAccountsSid ||
               sid.IsWellKnown(WellKnownSidType.LocalServiceSid) ||
               sid.IsWellKnown(WellKnownSidType.NetworkServiceSid) ||
               sid.IsWellKnown(WellKnownSidType.LocalSystemSid) ||
               sid.Value.StartsWith(ServiceSidPrefix);
    }

    /// <summary>
    /// Gets an account of the currently running process.
    /// </summary>
    public static WindowsAccount Current => current;

    /// <summary>
    /// Returns an object to be used with DasMulli Win32ServiceDefinition, which identifies this account, using the specified service name.
    /// </summary>
    public Win32ServiceCredentials GetServiceCredentials(string serviceName)
    {
        // Accounts that are not services get a null password with this overload.
        return GetServiceCredentials(serviceName, password: () => null);
    }

    /// <summary>
    /// Returns an object to be used with DasMulli Win32ServiceDefinition, which identifies this account, using the specified service name
    /// and specified password to give to the service constructor for service accounts.
    /// </summary>
    public Win32ServiceCredentials GetServiceCredentials(string serviceName,
        Func<string?> password)
    {
        // Service accounts never take a password, so the password delegate is called only for
        // ordinary accounts.
        if (IsService)
        {
            // service user by name
            if (Sid == ServiceAccountsSid) return new Win32ServiceCredentials($"NT Service\\{serviceName}", null);
            // built-in system accounts by enum, this will make Win32Service behave slightly differently
            if (Sid.IsWellKnown(WellKnownSidType.LocalSystemSid)) return Win32ServiceCredentials.LocalSystem;
            // Built-in accounts are returned as the library's predefined values rather than by
            // name.
            if (Sid.IsWellKnown(WellKnownSidType.NetworkServiceSid)) return Win32ServiceCredentials.NetworkService;
            if (Sid.IsWellKnown(WellKnownSidType.LocalServiceSid)) return Win32ServiceCredentials.LocalService;

            // Other virtual accounts, such as those under the S-1-5-80- prefix, are passed by full
            // name with no password.
            return new Win32ServiceCredentials(FullName, null);
        }

        return new Win32ServiceCredentials(FullName, password());
    }

    /// <summary>
    /// Resolves a specific account name.
    /// </summary>
    /// <param name="username">Username to resolve. Leave the domain part empty for local users. Mapping some special
    /// system users is supported: <c>NT Service</c> is mapped to <see cref="NtService"/>; <c>localsystem</c> or <c>system</c> are mapped to
    /// <see cref="localSystem"/>.</param>
    /// <exception cref="ArgumentException">The account could not be resolved.</exception>
    public static WindowsAccount Lookup(string username)
    {
        if (!TryLookup(username, out var result))
            throw new ArgumentException($"Unable to lookup user '{username}'.");

        return result;
    }

    /// <summary>
    /// Throws for null or empty names; names that cannot be resolved give false with a null
    /// account.
    /// </summary>
    public static bool TryLookup(string username, [NotNullWhen(true)] out WindowsAccount? account)
    {
        if (username == null) throw new ArgumentNullException(nameof(username));
        if (username.Length == 0) throw new ArgumentException("Username cannot be empty.", nameof(username));

        // localsystem is an alias of SYSTEM
        if (string.Equals(username, "localsystem", StringComparison.InvariantCultureIgnoreCase)) username = "SYSTEM";

        // Service accounts are not accounts, and are not translatable by NTAccount
        if (string.Equals(username, "NT Service", StringComparison.InvariantCultureIgnoreCase))
        {
            account = NtService;
            return true;
        }

        // Local accounts don't have domains and can be named .\
        if (username.StartsWith(@".\"))
            username = username[2..];

        // The name is translated to a SID and back so the stored full name has the canonical form
        // Windows reports, whatever spelling was passed in.
        var ntAccount = new NTAccount(username);
        try
        {
            var sid = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
            var actualAccount = (NTAccount)sid.Translate(typeof(NTAccount));

            account = new WindowsAccount(actualAccount.Value,
                sid,
                IsServiceSid(sid));
            return true;
        }
        catch (IdentityNotMappedException)
        {
            account = null;

            return false;
        }
        catch (SystemException)
        {
            account = null;
            return false;
        }
    }
}
