using System;
using System.Linq;

namespace Rebex.Net;

/// <summary>
/// TLS session settings.
/// </summary>
internal class TlsSessionSettings
{
    private SessionTimeouts _timeouts;
    private OneOrMany<TlsVersion> _allowedTlsVersions;
    private ScopedServicesRepository _scopedServices;
    private EndPointRole _role;

    /// <summary>
    /// Creates a new set of TLS session settings using the specified role.
    /// </summary>
    /// <param name="role">Session role (client or server).</param>
    public TlsSessionSettings(EndPointRole role)
        : this(role, SessionTimeouts.Default, TlsVersion.Tls13, ScopedServicesRepository.Empty)
    {
    }

    /// <summary>
    /// Creates a new set of TLS session settings using the specified role and timeouts.
    /// </summary>
    /// <param name="role">Session role (client or server).</param>
    /// <param name="timeouts">Session timeouts.</param>
    public TlsSessionSettings(EndPointRole role, SessionTimeouts timeouts)
        : this(role, timeouts, TlsVersion.Tls13, ScopedServicesRepository.Empty)
    {
    }

    /// <summary>
    /// Creates a new set of TLS session settings using the specified role, timeouts and allowed TLS versions.
    /// </summary>
    /// <param name="role">Session role (client or server).</param>
    /// <param name="timeouts">Session timeouts.</param>
    /// <param name="allowedTlsVersions">Allowed TLS versions.</param>
    /// <param name="scopedServices">Scoped services assigned to a channel.</param>
    public TlsSessionSettings(EndPointRole role, SessionTimeouts timeouts, OneOrMany<TlsVersion> allowedTlsVersions, ScopedServicesRepository scopedServices)
    {
        // Null timeouts or scoped services are rejected here, so the properties below never return
        // null.
        if (timeouts == null)
        {
            throw new ArgumentNullException(nameof(timeouts));
        }

        if (scopedServices == null)
        {
            throw new ArgumentNullException(nameof(scopedServices));
        }

        // None is rejected, so Role is never None after construction.
        if (role == EndPointRole.None)
        {
            throw new ArgumentException("endPointRole");
        }

        // Every shape of the set must hold only Tls13. An empty set is rejected, a single value
        // must be Tls13, and a multiple set passes only if every item is Tls13. So {Tls13, Tls13}
        // is accepted, while {Tls13, Tls12} is rejected.
        if (allowedTlsVersions.IsEmpty
            || (allowedTlsVersions.IsSingle && allowedTlsVersions.Single != TlsVersion.Tls13)
            || (allowedTlsVersions.IsMultiple && !allowedTlsVersions.Items.All(v => v == TlsVersion.Tls13)))
        {
            throw new ArgumentException("TLS 1.3 is not allowed.", nameof(allowedTlsVersions));
        }

        // Assignment happens only after every check passes. The setters are private, so these
        // checks hold for the object's whole lifetime.
        Role = role;
        Timeouts = timeouts;
        AllowedTlsVersions = allowedTlsVersions;
        ScopedServices = scopedServices;
    }

    /// <summary>
    /// Gets or sets the role.
    /// </summary>
    public EndPointRole Role
    {
        get => _role;
        private set => _role = value;
    }

    /// <summary>
    /// Gets or sets the timeouts.
    /// </summary>
    public SessionTimeouts Timeouts
    {
        get => _timeouts;
        private set => _timeouts = value;
    }

    /// <summary>
    /// Gets or sets the allowed TLS versions.
    /// </summary>
    public OneOrMany<TlsVersion> AllowedTlsVersions
    {
        get => _allowedTlsVersions;
        private set => _allowedTlsVersions = value;
    }

    /// <summary>
    /// Gets or sets the scoped services.
    /// </summary>
    public ScopedServicesRepository ScopedServices
    {
        get => _scopedServices;
        private set => _scopedServices = value;
    }
}
