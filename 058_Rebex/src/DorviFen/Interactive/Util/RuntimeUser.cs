/*
 * Describes one configured SFTP user: authentication settings, keys, groups, permissions and
 * virtual-to-physical path mappings. The derived flags combine the authentication mode, the chosen
 * password backend and whether a hash, Windows account or keys are present. MapPath resolves a
 * client path through the longest matching mapping and rejects results that escape that mapping's
 * physical root. VerifyPassword rehashes a candidate with the stored salt, iteration count and
 * length.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Users;

namespace DorviFen.Interactive.Util;

public class RuntimeUser
{
    /// <summary>
    /// These collections start empty and their setters reject null, so callers can enumerate them
    /// without null checks.
    /// </summary>
    private UserPublicKey[] _publicKey = Array.Empty<UserPublicKey>();
    private IReadOnlyList<PathMapping> _pathMappings = Array.Empty<PathMapping>();
    private IReadOnlyList<string> _groups = Array.Empty<string>();

    public RuntimeUser()
    {
    }

    [SetsRequiredMembers]
    public RuntimeUser(string username) => Username = username;

    public bool? IsEnabled
    {
        get;
        set;
    }

    public bool IncludeKeysFrom
    {
        get;
        set;
    }

    public UserPublicKey[] PublicKey
    {
        get => _publicKey;
        set => _publicKey = value ?? throw new ArgumentNullException(nameof(value));
    }

    public StoredPassword? PasswordHash
    {
        get;
        set;
    }

    public AuthenticationMode PasswordAuthenticationMode
    {
        get;
        set;
    } = AuthenticationMode.Disabled;

    public PasswordAuthMode PasswordAuth
    {
        get;
        set;
    } = PasswordAuthMode.Local;

    public bool IsLocalPasswordEnabled =>
        PasswordAuthenticationMode != AuthenticationMode.Disabled &&
        PasswordAuth == PasswordAuthMode.Local &&
        PasswordHash != null;

    public bool IsWindowsAccountEnabled =>
        PasswordAuthenticationMode != AuthenticationMode.Disabled &&
        PasswordAuth is PasswordAuthMode.Windows or PasswordAuthMode.ActiveDirectory &&
        WindowsAccount != null;

    public string? IncludeKeysFromAccount =>
        IsWindowsAccountEnabled && IncludeKeysFrom ? WindowsAccount : null;

    public IReadOnlyList<PathMapping> PathMappings
    {
        get => _pathMappings;
        set => _pathMappings = value ?? throw new ArgumentNullException(nameof(value));
    }

    public AuthenticationMode PublicKeyAuthenticationMode
    {
        get;
        set;
    } = AuthenticationMode.Disabled;

    public bool IsPublicKeyEnabled =>
        PublicKeyAuthenticationMode != AuthenticationMode.Disabled &&
        PublicKey != null &&
        PublicKey.Length != 0;

    public IReadOnlyList<string> Groups
    {
        get => _groups;
        set => _groups = value ?? throw new ArgumentNullException(nameof(value));
    }

    public UserPermissions Permissions
    {
        get;
        set;
    } = new UserPermissions();

    public required string Username
    {
        get;
        set;
    }

    public string? WindowsAccount
    {
        get;
        set;
    }

    public string? Description
    {
        get;
        set;
    }

    /// <summary>
    /// Throws InvalidOperationException when no hash is stored. Otherwise it hashes the candidate
    /// with the stored parameters and compares the result element by element with SequenceEqual.
    /// </summary>
    public static bool VerifyPassword(RuntimeUser user, string password)
    {
        var stored = user.PasswordHash;
        if (stored == null)
            throw new InvalidOperationException("User has no password hash.");

        var hash = PasswordHasher.HashPassword(password, stored.Salt, stored.Iterations,
            stored.HashLength);
        return stored.Hash.SequenceEqual(hash);
    }

    public string? MapPath(string virtualPath)
    {
        if (virtualPath is null)
            throw new ArgumentNullException(nameof(virtualPath));
        if (string.IsNullOrWhiteSpace(virtualPath))
            throw new ArgumentException("Path must not be empty.");
        if (!virtualPath.StartsWith("/"))
            throw new ArgumentException("Path must be absolute.");
        // Without mappings there is no physical location, so the method returns null rather than
        // throwing.
        if (PathMappings.Count == 0)
            return null;

        // A mapping matches when the path starts with its virtual path, ignoring case, and the
        // match ends on a segment boundary; the longest match wins. Example: with /data and
        // /data/in mapped, /data/in/a.txt uses /data/in, while /database matches neither because
        // the character after /data is not '/'.
        var mapping = PathMappings
            .Where(x => virtualPath.StartsWith(x.VirtualPath,
                StringComparison.InvariantCultureIgnoreCase) &&
                (virtualPath.Length == x.VirtualPath.Length || x.VirtualPath.EndsWith("/") ||
                 virtualPath[x.VirtualPath.Length] == '/'))
            .MaxBy(x => x.VirtualPath.Length);
        if (mapping is null)
            return null;

        // Example: with mapping /data to C:\srv, the path /data/x/y leaves rest /x/y. This is
        // trimmed to x\y on Windows and combined to C:\srv\x\y.
        var rest = virtualPath.Substring(mapping.VirtualPath.Length);
        var combined = Path.Combine(mapping.PhysicalPath,
            rest.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        // Segments such as .. can lead Combine outside the physical root; such paths yield null.
        return IsWithinRoot(mapping.PhysicalPath, combined) ? combined : null;
    }

    private static bool IsWithinRoot(string root, string path)
    {
        var comparison = OperatingSystem.IsWindows()
            ? StringComparison.OrdinalIgnoreCase
            : StringComparison.Ordinal;
        // Empty strings become "." so GetFullPath resolves them against the current directory
        // instead of throwing.
        var fullRoot = Path.GetFullPath(string.IsNullOrEmpty(root) ? "." : root);
        var fullPath = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
        if (string.Equals(Path.TrimEndingDirectorySeparator(fullPath),
                Path.TrimEndingDirectorySeparator(fullRoot), comparison))
            return true;
        // The trailing separator stops a sibling such as C:\srv2 from passing as being inside
        // C:\srv.
        if (!Path.EndsInDirectorySeparator(fullRoot))
            fullRoot += Path.DirectorySeparatorChar;
        return fullPath.StartsWith(fullRoot, comparison);
    }

    public static string? ValidateWindowsAccount(string account)
    {
        // Returns an error message when the account cannot be parsed as an AccountSid, and null
        // when it can.
        return !AccountSid.TryParse(account, out _)
            ? "Windows account '" + account + "' is not valid"
            : null;
    }
}
