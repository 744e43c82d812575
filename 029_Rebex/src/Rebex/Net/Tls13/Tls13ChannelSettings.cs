/*
 * Holds the fixed settings for one TLS 1.3 channel: the endpoint role, timeouts, the allowed
 * protocol versions and the per-channel service overrides. The constructor checks every argument
 * before any property is set, so an instance always has non-null timeouts and services, a
 * non-default role, and a version list that includes TLS 1.3.
 */
namespace Rebex.Net.Tls13
{
    using System;
    using Rebex.Net.Channels;
    using Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates;
    using Rebex.Utils;

    internal class Tls13ChannelSettings
    {
        private static readonly Func<ProtocolVersion,bool> _isTls13ProtocolFunc = version => version == ProtocolVersion.Tls13;

        /// <summary>
        /// Shorthand constructors fill in infinite timeouts, TLS 1.3 as the only allowed version,
        /// and empty service overrides.
        /// </summary>
        public Tls13ChannelSettings( EndPointRole endPointRole )
            :this( endPointRole, ChannelTimeoutInfo.Infinite, (OneItemOrArray<ProtocolVersion>)ProtocolVersion.Tls13, Tls13ServicesOverrides.Empty ) {}

        public Tls13ChannelSettings( EndPointRole role, ChannelTimeoutInfo timeoutInfo )
            : this( role, timeoutInfo, (OneItemOrArray<ProtocolVersion>)ProtocolVersion.Tls13, Tls13ServicesOverrides.Empty )
        {}

        public Tls13ChannelSettings( EndPointRole endPointRole, ChannelTimeoutInfo timeouts, OneItemOrArray<ProtocolVersion> allowedTlsVersions, Tls13ServicesOverrides scopedServices)
        {
            if (timeouts == null)
                throw new ArgumentNullException( "timeouts" );

            if (scopedServices == null)
                throw new ArgumentNullException( "scopedServices" );

            // The default enum value is rejected, so the caller must name a real role.
            if (endPointRole == default(EndPointRole))
                throw new ArgumentException( "endPointRole" );

            // Rejects an empty list, a single version other than Tls13, or an array with no Tls13
            // entry; for example, an array of Tls12 and Tls13 passes because one entry matches.
            if (allowedTlsVersions.IsEmpty || 
                (allowedTlsVersions.HasOneItem && allowedTlsVersions.OneItem != ProtocolVersion.Tls13 ) ||
                (allowedTlsVersions.HasArray && !allowedTlsVersions.ItemsView.Any( _isTls13ProtocolFunc) ))
                throw new ArgumentException( "TLS 1.3 is not allowed.", "allowedTlsVersions" );

            Role = endPointRole;
            Timeouts = timeouts;
            ProtocolVersions = allowedTlsVersions;
            ScopedServices = scopedServices;
        }

        public ChannelTimeoutInfo Timeouts { get; private set; }
        public OneItemOrArray<ProtocolVersion> ProtocolVersions { get; private set; }
        public Tls13ServicesOverrides ScopedServices { get; private set; }
        public EndPointRole Role { get; private set; }

    }
}
