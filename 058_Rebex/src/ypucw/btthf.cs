using static DasMulli.Win32.ServiceUtils.Win32ServiceCredentials;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;
namespace ypucw;

/// <summary>
/// Represents a Windows user account.
/// </summary>
public sealed class btthf
{
    /// <summary>
    /// Virtual service accounts, whose SIDs start with S-1-5-80-, count as built-in.
    /// </summary>
    private const string ServiceSidPrefix = @"S-1-5-80-";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string name;

    /// <summary>
    /// Holds null or the computer or domain name.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string? domain;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string fullName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly SecurityIdentifier sid;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool isBuiltIn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly btthf current;

    /// <summary>
    /// The security identifier of the top-level authority.
    /// </summary>
    public static readonly SecurityIdentifier evyzy =
        new(WellKnownSidType.WorldSid, null);

    /// <summary>
    /// A name without a backslash has a null domain, for example "Everyone"; "PC\bob" gives domain
    /// "PC" and name "bob".
    /// </summary>
    private btthf( string fullUserName, SecurityIdentifier userSid, bool builtIn )
    {
        fullName = fullUserName;
        sid = userSid;
        isBuiltIn = builtIn;
        var backslash = fullUserName.IndexOf('\\');
        if (backslash == -1)
        {
            name = fullUserName;
            return;
        }
        domain = fullUserName[..backslash];
        name = fullUserName[(backslash + 1)..];
    }

    /// <summary>
    /// Gets the well-known user that is used for running
    /// Local System Account windows services.
    /// </summary>
    public static btthf rshyj { get => localSystem; }

    /// <summary>
    /// Static fields are set in the order they appear, before the static constructor runs;
    /// resolving SYSTEM throws if it cannot be looked up, and then this type cannot be used at all.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly btthf localSystem = qgbvh(@"NT AUTHORITY\SYSTEM");

    /// <summary>
    /// Gets an instance that represents the top-level authority.
    /// </summary>
    public static btthf sbnvc { get => everyone; }

    /// <summary>
    /// Made directly rather than looked up, so it does not depend on translating the account name.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly btthf everyone =
        new( @"Everyone", evyzy, true );

    /// <summary>
    /// Gets the name of the user.
    /// </summary>
    public string abzdl => name;

    /// <summary>
    /// Gets the computer or domain name that precedes the user name,
    /// or <c>null</c> if the name has none.
    /// </summary>
    public string? yfyie => domain;

    /// <summary>
    /// Gets the fully qualified user name as &lt;computer name&gt;\&lt;user name&gt;
    /// except for top-level authority, where the name is always <c>@"Everyone"</c>.
    /// </summary>
    public string bfwqw => fullName;

    /// <summary>
    /// Gets this user's security identifier.
    /// </summary>
    public SecurityIdentifier mcppp => sid;

    /// <summary>
    /// Gets <c>true</c> if this user is a built-in user
    /// or an account typical for services.
    /// </summary>
    public bool khkao => isBuiltIn;

    /// <summary>
    /// Fails with InvalidOperationException when the process token has no user SID.
    /// </summary>
    static btthf()
    {
        var identity = WindowsIdentity.GetCurrent();
        var currentSid = identity
            .User ?? throw new InvalidOperationException(@"Can't get current user");
        current = new( identity.Name, currentSid, IsBuiltInSid( currentSid ) );
    }

    private static bool IsBuiltInSid( SecurityIdentifier userSid ) =>
        userSid == btthf.evyzy || userSid.IsWellKnown(WellKnownSidType.LocalServiceSid) || userSid.IsWellKnown(WellKnownSidType.NetworkServiceSid) ||
            userSid.IsWellKnown(WellKnownSidType.LocalSystemSid) || userSid.Value.StartsWith(btthf.ServiceSidPrefix);

    /// <summary>
    /// Gets the single instance that represents the user
    /// the current process runs as.
    /// </summary>
    public static btthf ftsdu => current;

    /// <summary>
    /// Gets the <see cref="SecurityIdentifier"/> &quot;translated&quot;
    /// to <see cref="DasMulli.Win32.ServiceUtils.Win32ServiceCredentials"/>.
    /// </summary>
    /// <param name="userName"> Account name used only if this user is
    /// the top-level authority. </param>
    /// <returns>The credentials related to this instance of user.</returns>
    public DasMulli.Win32.ServiceUtils.Win32ServiceCredentials gwyep(string userName) =>
        svopx( userName, () => null );

    /// <summary>
    /// Gets the <see cref="SecurityIdentifier"/> &quot;translated&quot;
    /// to <see cref="DasMulli.Win32.ServiceUtils.Win32ServiceCredentials"/>.
    /// </summary>
    /// <param name="userName"> Account name used only if this user is
    /// the top-level authority. </param>
    /// <param name="getPassword"> Gets a password that can be used to run
    /// a service. Used only if this user is not a built-in user or typical for services. </param>
    /// <returns>The credentials related to this instance of user.</returns>
    public DasMulli.Win32.ServiceUtils.Win32ServiceCredentials svopx(string userName, Func<string?> getPassword)
    {
        // Ordinary accounts are the only ones given a password.
        if (!khkao)
            return new DasMulli.Win32.ServiceUtils.Win32ServiceCredentials(bfwqw, getPassword());
        // For evyzy the caller's userName is used as a local account, ".\name", without a
        // password.
        if (mcppp == evyzy)
            return new DasMulli.Win32.ServiceUtils.Win32ServiceCredentials(@".\" + userName, null);
        if (mcppp.IsWellKnown(WellKnownSidType.LocalSystemSid))
            return LocalSystem;
        if (mcppp.IsWellKnown(WellKnownSidType.NetworkServiceSid))
            return NetworkService;
        if (mcppp.IsWellKnown(WellKnownSidType.LocalServiceSid)) return LocalService;
        // Any other built-in or service SID is passed on by its full name without a password.
        return new DasMulli.Win32.ServiceUtils.Win32ServiceCredentials(bfwqw, null);
    }

    /// <summary>
    /// Gets an instance of this class or throws
    /// an exception if <see cref="spvod"/> returns
    /// <c>false</c>.
    /// </summary>
    /// <exception cref="ArgumentException">
    /// <paramref name="userName"/> doesn't exist
    /// as a user and SID translation thus
    /// can't be done.
    /// </exception>
    public static btthf qgbvh( string userName )
    {
        if (!spvod(userName, out var user))
        {
            throw new ArgumentException(@"Can't find user """ + userName + @""" to translate.");
        }
        return user;
    }

    /// <summary>
    /// Gets the instance or returns <c>false</c>
    /// if the user doesn't exist as a user.
    /// </summary>
    /// <param name="user">
    /// If the function returns <c>false</c>, the output
    /// is <c>null</c>.
    /// </param>
    public static bool spvod( string userName, [NotNullWhen(true)] out btthf? user )
    {
        if (userName is null) throw new ArgumentNullException(nameof(userName));
        if (userName.Length == 0) throw new ArgumentException(@"Username can't be empty.", nameof(userName));
        // A lone "." means the local system account.
        if (string.Equals(userName, @".", StringComparison.InvariantCultureIgnoreCase))
            userName = @"NT AUTHORITY\SYSTEM";
        if (string.Equals(userName, @"Everyone", StringComparison.InvariantCultureIgnoreCase))
        {
            user = btthf.sbnvc;
            return true;
        }
        // Only the ".\" prefix is removed; "." is not turned into the machine name.
        if (userName.StartsWith(@".\")) userName = userName[2..];
        var nt = new NTAccount(userName);
        try
        {
            var userSid = (SecurityIdentifier)nt.Translate(typeof(SecurityIdentifier));
            // Translating back gives the name the system uses, so different spellings of one
            // account end up with the same bfwqw.
            var trueUser = (NTAccount)userSid.Translate(typeof(NTAccount));
            user = new(trueUser.Value, userSid, IsBuiltInSid( userSid ));
            return true;
        }
        catch (IdentityNotMappedException)
        {
            user = null;
            return false;
        }
        catch (SystemException)
        {
            user = null;
            return false;
        }
    }
}
