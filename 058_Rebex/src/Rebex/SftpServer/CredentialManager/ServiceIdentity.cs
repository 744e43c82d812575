using System;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.CredentialManager;

/// <summary>
/// Represents the identity of a Windows service.
/// </summary>
public abstract class ServiceIdentity
{
    /// <summary>
    /// Name of the local system account.
    /// </summary>
    public const string LocalSystemAccountName = "SYSTEM";

    /// <summary>
    /// Full name of the NT service SID.
    /// </summary>
    public const string NtServiceDomain = "NT Service";
}

/// <summary>
/// Represents the local system account.
/// </summary>
public sealed class SystemAccount : ServiceIdentity;

/// <summary>
/// Represents an NT service SID.
/// </summary>
public sealed class NtServiceAccount : ServiceIdentity
{
    /// <summary>
    /// Service SID.
    /// </summary>
    public ServiceSidInfo ServiceSid { get; }

    /// <summary>
    /// Constructor
    /// </summary>
    public NtServiceAccount(ServiceSidInfo serviceSid) =>ServiceSid = serviceSid;
}

/// <summary>
/// Represents an arbitrary service account.
/// </summary>
public sealed class ServiceAccount : ServiceIdentity
{
    /// <summary>
    /// Service account definition.
    /// </summary>
    public ServiceDefinition Definition { get; }

    /// <summary>
    /// Constructor
    /// </summary>
    public ServiceAccount(ServiceDefinition definition) => Definition = definition ?? throw new ArgumentNullException(nameof(definition));
}

/// <summary>
/// Contains known service definitions.
/// </summary>
public static class ServiceDefinitions
{
    /// <summary>
    /// Primary service definition.
    /// </summary>
    public static ServiceDefinition Primary { get; } =
        new ServiceDefinition(ServiceConstants.PrimaryServiceName, ServiceConstants.CommandPrefix + AppPaths.Current.PrimaryExecutable + ServiceConstants.CommandSeparator +
                               AppPaths.Current.Combine(AppPaths.Current.PrimaryDirectory, ServiceConstants.ConfigFileName))
        {
            DisplayName = ServiceConstants.PrimaryDisplayName,
            Description = ServiceConstants.PrimaryDisplayName
        };

    /// <summary>
    /// Secondary service definition.
    /// </summary>
    public static ServiceDefinition Secondary { get; } =
        new ServiceDefinition(ServiceConstants.SecondaryServiceName, ServiceConstants.CommandPrefix + AppPaths.Current.SecondaryExecutable + ServiceConstants.CommandSeparator +
                               AppPaths.Current.Combine(AppPaths.Current.SecondaryDirectory, ServiceConstants.ConfigFileName))
        {
            DisplayName = ServiceConstants.SecondaryDisplayName,
            Description = ServiceConstants.SecondaryDisplayName
        };
}
