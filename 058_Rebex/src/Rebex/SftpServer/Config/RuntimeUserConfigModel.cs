/*
 * Holds one SFTP user's runtime settings: password and public-key authentication modes, Windows
 * account mapping, permissions, allowed ciphers and virtual-to-physical path mappings. The Has*
 * properties combine a mode with the presence of the credential it needs, so an enabled mode still
 * reports false when its hash, account or keys are missing. GetPhysicalPath resolves an SFTP path
 * against the custom mappings. The static helpers check a Windows account name and test a password
 * against the stored hash.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Config;
using Path = System.IO.Path;

public class RuntimeUserConfigModel
{
    /// <summary>
    /// These collection fields start empty and their setters reject null, so callers can read them
    /// without null checks.
    /// </summary>
    private UserPublicKey[] m_publicKeys = [];
    private IReadOnlyList<RuntimeConfig.PathMapping> m_customPathMappings = [];
    private IReadOnlyList<string> m_allowedCiphers = [];

    public RuntimeUserConfigModel()
    {
    }

    /// <summary>
    /// Sets the required Name, so callers using this constructor need no object initializer for it.
    /// </summary>
    [SetsRequiredMembers]
    public RuntimeUserConfigModel(string name)
    {
        Name = name;
    }

    public bool? ActiveDirectoryDomainJoined { get; set; }
    public bool UseUserImpersonation { get; set; }

    public UserPublicKey[] PublicKeys
    {
        get => m_publicKeys;
        set => m_publicKeys = value ?? throw new ArgumentNullException(nameof(value));
    }

    public string? PwHash { get; set; }
    public AuthenticationMode Auth { get; set; } = AuthenticationMode.Disabled;
    public PasswordAuthMode PwAuthMode { get; set; } = PasswordAuthMode.Local;

    public bool HasLocalPassword =>
        Auth != AuthenticationMode.Disabled && PwAuthMode == PasswordAuthMode.Local && PwHash != null;

    public bool HasWindowsAccount =>
        Auth != AuthenticationMode.Disabled
        && PwAuthMode is PasswordAuthMode.ActiveDirectory or PasswordAuthMode.WindowsLocal
        && WindowsAccount != null;

    /// <summary>
    /// Non-null only when a Windows account is active for password auth and impersonation is
    /// switched on.
    /// </summary>
    public string? ImpersonationAccount => HasWindowsAccount && UseUserImpersonation ? WindowsAccount : null;

    public IReadOnlyList<RuntimeConfig.PathMapping> CustomPathMappings
    {
        get => m_customPathMappings;
        set => m_customPathMappings = value ?? throw new ArgumentNullException(nameof(value));
    }

    public AuthenticationMode PkAuth { get; set; } = AuthenticationMode.Disabled;

    public bool HasPublicKeys =>
        PkAuth != AuthenticationMode.Disabled && PublicKeys != null && PublicKeys.Length != 0;

    public IReadOnlyList<string> AllowedCiphers
    {
        get => m_allowedCiphers;
        set => m_allowedCiphers = value ?? throw new ArgumentNullException(nameof(value));
    }

    public UserPermissions Permissions { get; set; } = new UserPermissions();

    public required string Name { get; set; }
    public string? WindowsAccount { get; set; }
    public string? Description { get; set; }

    public string? GetPhysicalPath(string virtualPath)
    {
        if (virtualPath == null) throw new ArgumentNullException(nameof(virtualPath));
        if (string.IsNullOrWhiteSpace(virtualPath))
            throw new ArgumentException("Virtual path cannot be empty.");
        if (!virtualPath.StartsWith("/")) throw new ArgumentException("Virtual path is not rooted.");
        if (CustomPathMappings.Count == 0) return null;

        // Picks the longest mapping that is a case-insensitive prefix ending on a path boundary.
        // For "/data/a/b.txt" with mappings "/data" and "/data/a", both match and "/data/a" wins;
        // "/database" would not match "/data" because the next character is 'b', not '/'.
        var match = CustomPathMappings.Where(m =>
                virtualPath.StartsWith(m.VirtualPath, StringComparison.InvariantCultureIgnoreCase) &&
                (virtualPath.Length == m.VirtualPath.Length || m.VirtualPath.EndsWith("/") ||
                 virtualPath[m.VirtualPath.Length] == '/'))
            .MaxBy(m => m.VirtualPath.Length);
        if (match == null) return null;

        // In that example rest is "/b.txt", which becomes "b.txt" with platform separators and is
        // joined to the mapping's physical path. An exact match leaves rest empty and returns the
        // physical path itself.
        var rest = virtualPath[match.VirtualPath.Length..];
        var physicalPath = Path.Combine(match.PhysicalPath,
            rest.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        return physicalPath;
    }

    public static string? ValidateWindowsAccount(string windowsAccount)
    {
        return !TargetUser.TryParse(windowsAccount, out _) ? "User '" + windowsAccount + "' cannot be found" : null;
    }

    public static bool VerifyPasswordHash(RuntimeUserConfigModel model, string password)
    {
        ArgumentNullException.ThrowIfNull(password);
        // Throws rather than returning false when no hash is stored, so callers must check PwHash
        // first, as the local check in PasswordAuthHandler does.
        var hash = model.PwHash ?? throw new InvalidOperationException("User has no local password");
        return PasswordHasher.Verify(password.AsSpan(), hash, out _);
    }
}
