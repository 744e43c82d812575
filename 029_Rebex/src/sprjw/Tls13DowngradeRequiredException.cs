/*
 * An exception that stores the state needed to act on a required TLS 1.3 downgrade. The public
 * constructor validates and stores four values: the endpoint role, the requested TLS version, the
 * raw ClientHello bytes and the replay received bytes. Properties expose these values read-only
 * from outside. DowngradeContext is the only value meant to be attached later, through its
 * internal setter.
 */
namespace sprjw
{
    using System;
    using System.Runtime.Serialization;
    using Rebex.Net.Tls13;

    /// <summary>
    /// Represents a TLS 1.3 - downgrade required exception.
    /// </summary>
    internal class Tls13DowngradeRequiredException : Rebex.Net.Tls13.Tls13Exception {

        /// <summary>
        /// Gets a message that describes the current exception ("TLS 1.3 - downgrade required.").
        /// </summary>
        public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

        private mzscs<byte> clientHelloRawData;

        private bccpr endPointRole;

        private thzzm requestedTlsVersion;

        private mzscs<byte> replayReceivedData;

        /// <summary>
        /// The public constructor does not set this, so it keeps its default until the
        /// DowngradeContext setter assigns it.
        /// </summary>
        private ziwpc downgradeContext;

        /// <summary>
        /// Creates a new instance of <see cref="Tls13DowngradeRequiredException"/> class.
        /// </summary>
        public Tls13DowngradeRequiredException(bccpr endPointRole, thzzm requestedTlsVersion, mzscs<byte> clientHelloRawData,
            mzscs<byte> replayReceivedData) : base(DowngradeRequiredMessage)
        {
            // A role equal to the default bccpr value is rejected with ArgumentException.
            if (endPointRole.Equals(default(bccpr)))
                throw new ArgumentException("endPointRole");
            // Each byte buffer is rejected when its igiup flag is true; requestedTlsVersion is
            // stored without any check.
            if (clientHelloRawData.igiup)
                throw new ArgumentException("clientHelloRawData");
            if (replayReceivedData.igiup)
                throw new ArgumentException("replayReceivedData");

            // Private setters mean these four values cannot change after construction except
            // inside this class.
            EndPointRole = endPointRole;
            RequestedTlsVersion = requestedTlsVersion;
            ReplayReceivedData = replayReceivedData;
            ClientHelloRawData = clientHelloRawData;
        }

        /// <summary>
        /// Restores only base-class state; the five fields declared here are not read from info and
        /// stay at their defaults.
        /// </summary>
        protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public mzscs<byte> ClientHelloRawData {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }

        /// <summary>
        /// Every instance reports the same kind, pqfdo.betsq.
        /// </summary>
        public override pqfdo Type {
            get {
                return pqfdo.betsq;
            }
        }

        public bccpr EndPointRole {
            get { return endPointRole; }
            private set { endPointRole = value; }
        }

        public thzzm RequestedTlsVersion {
            get { return requestedTlsVersion; }
            private set { requestedTlsVersion = value; }
        }

        public mzscs<byte> ReplayReceivedData {
            get { return replayReceivedData; }
            private set { replayReceivedData = value; }
        }

        public ziwpc DowngradeContext {
            get { return downgradeContext; }
            internal set { downgradeContext = value; }
        }
    }
}
