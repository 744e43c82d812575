using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.Terminal;
using Serilog.Events;

namespace Rebex.SftpServer.Config.YamlConfig;

/// <summary>
/// The server's configuration file as read from YAML. An absent section stays null.
/// </summary>
public class ServerConfigurationYaml
{
    public ServerConfigurationYaml()
    {
    }

    /// <summary>
    /// A copy of another configuration's sections (the web admin's section pages edit a copy before saving it).
    /// </summary>
    public ServerConfigurationYaml(ServerConfigurationYaml other)
    {
        (Ftp, SshBindings, IPFilter, Keys, Logging) = (other.Ftp, other.SshBindings, other.IPFilter, other.Keys, other.Logging);
        (Security, Ssh, SshShell, SshTunneling, Users) = (other.Security, other.Ssh, other.SshShell, other.SshTunneling, other.Users);
    }

    public FtpSectionYaml? Ftp { get; set; }
    public SshBindingSectionYaml[]? SshBindings { get; set; }
    public IPFilterYaml? IPFilter { get; set; }
    public string[]? Keys { get; set; }
    public LoggingSectionYaml? Logging { get; set; }
    public SecuritySectionYaml? Security { get; set; }
    public SshSectionYaml? Ssh { get; set; }
    public SshShellSectionYaml? SshShell { get; set; }
    public SshTunnelingSectionYaml? SshTunneling { get; set; }
    public UsersSectionYaml? Users { get; set; }
}

public class FtpSectionYaml
{
    public FtpBindingSectionYaml[]? Bindings { get; set; }
    public FtpCertificatesGroupYaml[]? CertificateGroups { get; set; }
    public bool? EnabledForUsersByDefault { get; set; }
}

public class FtpBindingSectionYaml
{
    public string? Address { get; set; }
    public string? CertificateGroup { get; set; }
    public int Port { get; set; }
    public FtpMode Mode { get; set; }
    public string? DataPortRange { get; set; }
    public string? ExternalAddress { get; set; }
}

public class FtpCertificatesGroupYaml
{
    public string? Name { get; set; }
    public string[]? Certificates { get; set; }
}

public class SshBindingSectionYaml
{
    public string? Address { get; set; }
    public int? Port { get; set; }
    public bool? Scp { get; set; }
    public bool? Sftp { get; set; }
    public bool? SshTunnel { get; set; }
}

public class IPFilterYaml
{
    public string[]? Allow { get; set; }
    public string[]? Deny { get; set; }
}

public class LoggingSectionYaml
{
    public LogSection? Access { get; set; }
    public LogSection? Server { get; set; }
    public bool? UseCustomConfig { get; set; }

    public class LogSection
    {
        public string? Location { get; set; }
        public LogEventLevel? MinLevel { get; set; }
        public int? MaxFileCount { get; set; }
    }
}

public class SecuritySectionYaml
{
    public AccountLockoutPolicyYaml? AccountLockoutPolicy { get; set; }
}

public class AccountLockoutPolicyYaml
{
    public int? LockoutDurationSeconds { get; set; }
    public int? ResetCounterPeriodSeconds { get; set; }
    public int? Threshold { get; set; }
}

public class SshSectionYaml
{
    public string? Banner { get; set; }
    public string? SoftwareVersion { get; set; }
    public string[]? EncryptionAlgorithms { get; set; }
    public string[]? HostKeyAlgorithms { get; set; }
    public string[]? KexAlgorithms { get; set; }
    public string[]? MacAlgorithms { get; set; }
    public string? ShellHostName { get; set; }
    public long? MaxSessionTransferredBytes { get; set; }
    public int? MaxSessionDurationSeconds { get; set; }
    public int? MaxIdleDurationSeconds { get; set; }
}

public class SshShellSectionYaml
{
    public bool? AllowSystemAccount { get; set; }
    public ShellType? DefaultShellType { get; set; }
    public string? DefaultShellPath { get; set; }
    public string? DefaultHomeDirectory { get; set; }
}

public class UsersSectionYaml
{
    public bool? PasswordHashAutoUpdate { get; set; }
    public IPasswordHashAlgorithm? PasswordHashAlgorithm { get; set; }
    public int? PasswordSaltSize { get; set; }
    public string? UsernamePattern { get; set; }
}
