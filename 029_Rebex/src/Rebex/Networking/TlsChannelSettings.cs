/*
 * Holds the fixed configuration a TLS 1.3 channel is built from: the endpoint role, a timeout
 * provider, the allowed protocol versions and a scoped-services instance. The two shorter
 * constructors chain into the full one, so every instance passes the same validation. The
 * properties have private setters that are assigned only in that constructor, so an instance does
 * not change after it is built.
 */
using System;

namespace Rebex.Networking
{
        internal class TlsChannelSettings
        {
                /// <summary>
                /// Predicate used by the version check in the full constructor. Because it lives in
                /// a static readonly field, All receives the same delegate instance on every call.
                /// </summary>
                private static readonly Func<TlsProtocolVersion, bool> IsTls13 =
                        version => version == TlsProtocolVersion.Tls13;

                /// <summary>
                /// Uses TimeoutProvider.New, TLS 1.3 as the only allowed version, and the shared
                /// ScopedServices.Instance.
                /// </summary>
                public TlsChannelSettings(TlsEndPointRole endPointRole)
                        : this(endPointRole,
                                TimeoutProvider.New,
                                (OneOrMany<TlsProtocolVersion>)TlsProtocolVersion.Tls13,
                                ScopedServices.Instance)
                {
                }

                /// <summary>
                /// Uses the same defaults as the role-only constructor, but takes the timeouts from
                /// the caller.
                /// </summary>
                public TlsChannelSettings(TlsEndPointRole endPointRole,
                        TimeoutProvider timeouts)
                        : this(endPointRole,
                                timeouts,
                                (OneOrMany<TlsProtocolVersion>)TlsProtocolVersion.Tls13,
                                ScopedServices.Instance)
                {
                }

                public TlsChannelSettings(TlsEndPointRole endPointRole,
                        TimeoutProvider timeouts,
                        OneOrMany<TlsProtocolVersion> allowedTlsVersions,
                        ScopedServices scopedServices)
                {
                        if (timeouts == null)
                        {
                                throw new ArgumentNullException("timeouts");
                        }

                        if (scopedServices == null)
                        {
                                throw new ArgumentNullException("scopedServices");
                        }

                        // None is rejected, so EndPointRole always holds some other role.
                        if (endPointRole == TlsEndPointRole.None)
                        {
                                throw new ArgumentException("endPointRole");
                        }

                        // Only TLS 1.3 passes. An empty set is rejected, as is a single version
                        // other than Tls13, or a list where any entry is not Tls13. For example, a
                        // list holding Tls13 plus any other version fails, because All stops at
                        // that other entry.
                        if (allowedTlsVersions.IsEmpty
                                || (allowedTlsVersions.IsSingle && allowedTlsVersions.Single != TlsProtocolVersion.Tls13)
                                || (allowedTlsVersions.IsMultiple && !allowedTlsVersions.Multiple.All(IsTls13)))
                        {
                                throw new ArgumentException("TLS 1.3 is not allowed.", nameof(allowedTlsVersions));
                        }

                        // Assignment happens only after every check passes, so a rejected argument
                        // leaves no partially built instance.
                        EndPointRole = endPointRole;
                        Timeouts = timeouts;
                        AllowedTlsVersions = allowedTlsVersions;
                        ScopedServices = scopedServices;
                }

                public TimeoutProvider Timeouts { get; private set; }

                public OneOrMany<TlsProtocolVersion> AllowedTlsVersions { get; private set; }

                public ScopedServices ScopedServices { get; private set; }

                public TlsEndPointRole EndPointRole { get; private set; }
        }
}
