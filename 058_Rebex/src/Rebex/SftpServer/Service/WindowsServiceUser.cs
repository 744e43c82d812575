using System;

namespace Rebex.SftpServer.Service;

/// <summary>
/// Defines what user to use for service run.
/// </summary>
public abstract class WindowsServiceUser
{
    /// <summary>
    /// User name value for service running as built-in SYSTEM account.
    /// </summary>
    public const string SystemUserName = "SYSTEM";


    /// <summary>
    /// User name value for service running as NT Service.
    /// </summary>
    public const string ServiceUserName = "NT Service";
}

/// <summary>
/// Service run as built-in SYSTEM account.
/// </summary>
public sealed class SystemServiceUser : WindowsServiceUser
{
}

/// <summary>
/// Service run as virtual service account.
/// </summary>
public sealed class VirtualServiceUser : WindowsServiceUser
{
    /// <summary>
    /// May be null, since the constructor does not check it.
    /// </summary>
    private readonly VirtualAccount user;

    /// <summary>
    /// Creates new instance of <see cref="VirtualServiceUser"/>.
    /// </summary>
    public VirtualServiceUser(VirtualAccount user)
    {
        this.user = user;
    }

    /// <summary>
    /// Gets service user.
    /// </summary>
    public VirtualAccount User { get => this.user; }
}

/// <summary>
/// Service run as user-identity.
/// </summary>
public sealed class IdentityServiceUser : WindowsServiceUser
{
    /// <summary>
    /// Never null; the constructor rejects null.
    /// </summary>
    private readonly DasMulli.Win32.ServiceUtils.ServiceDefinition service;

    /// <summary>
    /// Creates new instance of <see cref="IdentityServiceUser"/>.
    /// </summary>
    public IdentityServiceUser(DasMulli.Win32.ServiceUtils.ServiceDefinition sd)
    {
        this.service = sd ?? throw new ArgumentNullException(nameof(sd));
    }


    /// <summary>
    /// Gets service.
    /// </summary>
    public DasMulli.Win32.ServiceUtils.ServiceDefinition Service { get => this.service; }
}
