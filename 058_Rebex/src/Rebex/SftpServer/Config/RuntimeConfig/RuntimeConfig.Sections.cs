/*
 * Holds firewall and user-account settings as plain mutable properties, with defaults set by
 * initializers.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using JetBrains.Annotations;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer.Config.RuntimeConfig;

[PublicAPI]
public class FirewallConfig
{
    public bool DenyUnconfigured { get; set; }
    public IPEndPoint[] Whitelist { get; set; } = Array.Empty<IPEndPoint>();
}

/// <summary>
/// Settings of user accounts and their passwords.
/// </summary>
[PublicAPI]
public class UsersConfig
{
    public bool AllowPlainTextPasswords { get; set; }

    /// <summary>
    /// Without a configured value, passwords are hashed with SHA-512 and a salt size of 20.
    /// </summary>
    public HashingAlgorithmId PasswordHashAlgorithm { get; set; } = HashingAlgorithmId.SHA512;

    public int PasswordSaltSize { get; set; } = 20;

    public Regex? UserNamePattern { get; set; }
}
