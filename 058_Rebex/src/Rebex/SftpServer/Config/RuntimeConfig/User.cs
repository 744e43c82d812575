using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Rebex.SftpServer.Authentication;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Config.RuntimeConfig;
using Path = System.IO.Path;

/// <summary>
/// A configured user: its sign-in methods, the Windows account it may run as, and the virtual
/// folder map used to resolve client paths.
/// </summary>
public class User
{
    private UserPublicKey[] _publicKeys = [];
    private IReadOnlyList<PathMapping> _map = [];
    private IReadOnlyList<string> _authorizedKeyFiles = [];

    public User()
    {
    }

    [SetsRequiredMembers]
    public User(string name) => Name = name;

    public bool? IsEnabled { get; set; }

    public bool Impersonate { get; set; }

    public UserPublicKey[] PublicKeys
    {
        get => _publicKeys;
        set => _publicKeys = value ?? throw new ArgumentNullException(nameof(value));
    }

    public Credentials.HashedPassword? Password { get; set; }

    public AuthenticationMode PasswordMode { get; set; } = AuthenticationMode.Disabled;

    public PasswordAuthMode PasswordAuth { get; set; } = PasswordAuthMode.Local;

    /// <summary>
    /// Local password sign-in needs a stored hash; without one the user cannot pass by password
    /// even when the mode is on.
    /// </summary>
    public bool IsPasswordEnabled =>
        PasswordMode != AuthenticationMode.Disabled &&
        PasswordAuth == PasswordAuthMode.Local && Password is not null;

    /// <summary>
    /// Windows and Agent modes check against a Windows account, so they need UserName instead of a
    /// stored hash.
    /// </summary>
    public bool IsAccountPasswordEnabled =>
        PasswordMode != AuthenticationMode.Disabled &&
        PasswordAuth is PasswordAuthMode.Windows or PasswordAuthMode.Agent &&
        UserName is not null;

    /// <summary>
    /// Null unless a Windows account sign-in is possible and impersonation is requested; a local
    /// password user is never impersonated.
    /// </summary>
    public string? ImpersonatedUserName => IsAccountPasswordEnabled && Impersonate ? UserName : null;

    public IReadOnlyList<PathMapping> Map
    {
        get => _map;
        set => _map = value ?? throw new ArgumentNullException(nameof(value));
    }

    public AuthenticationMode PublicKeyMode { get; set; } = AuthenticationMode.Disabled;

    /// <summary>
    /// An enabled mode with no keys is treated as disabled, because no key could ever match.
    /// </summary>
    public bool IsPublicKeyEnabled =>
        PublicKeyMode != AuthenticationMode.Disabled && null != PublicKeys &&
        PublicKeys.Length > 0;

    public IReadOnlyList<string> AuthorizedKeyFiles
    {
        get => _authorizedKeyFiles;
        set => _authorizedKeyFiles = value ?? throw new ArgumentNullException(nameof(value));
    }

    public UserOptions Options { get; set; } = new UserOptions();

    public required string Name { get; set; }

    public string? UserName { get; set; }

    public string? ClearPassword { get; set; }
    
    /// <summary>
    /// Check if the hashed password in the configuration matches the specified password.
    /// </summary>
    /// <param name="cleartext">The cleartext password to check.</param>
    public static bool IsPasswordMatching(User user, string cleartext)
    {
        var hashed = user.Password;
        if (hashed is null)
        {
            throw new InvalidOperationException("The user does not have a hashed password.");
        }

        // Rehashes with the stored salt, iteration count and length so the result is comparable
        // byte for byte with the stored hash.
        var actual = Credentials.Pbkdf2.HashPassword(cleartext, hashed.Salt, hashed.Iterations, hashed.Length);
        return hashed.Password.SequenceEqual(actual);
    }

    /// <summary>
    ///     Tries to translate the virtual path to a physical path using the rules of the user.
    /// </summary>
    /// <param name="virtualPath">Virtual path inside the user.</param>
    /// <returns>
    ///     Translated path. Or <see langword="null" /> if a mapping was not found.
    /// </returns>
    /// <exception cref="ArgumentNullException"><paramref name="virtualPath" /> is <see langword="null" />.</exception>
    /// <exception cref="ArgumentException">
    ///     <paramref name="virtualPath" />
    ///     is whitespace or <paramref name="virtualPath" /> is not rooted.
    /// </exception>
    public string? TryMapPath(string virtualPath)
    {
        if (null == virtualPath)
        {
            throw new ArgumentNullException(nameof(virtualPath));
        }
        if (string.IsNullOrWhiteSpace(virtualPath))
        {
            throw new ArgumentException("The virtual path must not be empty or whitespace.");
        }
        // Virtual paths are rooted with a backslash; anything else is rejected before mapping.
        if (!virtualPath.StartsWith($@"\"))
        {
            throw new ArgumentException("The virtual path is not rooted.");
        }
        if (Map.Count <= 0)
        {
            return null;
        }

        // The longest matching virtual prefix wins, so a mapping for \data\in takes precedence
        // over \data for \data\in\a.txt. Matching ignores case.
        var mapping = Map.Where(d => virtualPath.StartsWith(d.VirtualPath, StringComparison.InvariantCultureIgnoreCase) &&
                (virtualPath.Length == d.VirtualPath.Length || d.VirtualPath.EndsWith('\\') ||
                 virtualPath[d.VirtualPath.Length] is '\\' or '/'))
            .MaxBy(d => d.VirtualPath.Length);
        if (mapping is null)
        {
            return null;
        }
        // Remainder after the prefix; for \data\in\a.txt under \data it is \in\a.txt.
        var mappedRemainder = virtualPath[mapping.VirtualPath.Length..];

        // Leading slashes of either kind are trimmed and forward slashes converted, so the
        // remainder stays relative when passed to Path.Combine.
        return Path.Combine(mapping.PhysicalPath,
            mappedRemainder.TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar));
    }

    /// <summary>
    ///     Check if the user name is a valid Windows account name.
    /// </summary>
    /// <param name="userName">User name to test.</param>
    /// <returns>
    ///     An error message if the user name is not valid; otherwise, null for a valid user name.
    /// </returns>
    public static string? ValidateUserName(string userName)
    {
        if (!WindowsUserId.CanParseUserName(userName, out _))
        {
            return "The Windows account \"" + userName + "\" is in an invalid format.";
        }
        return null;
    }
}
