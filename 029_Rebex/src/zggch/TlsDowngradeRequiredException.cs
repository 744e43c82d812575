using zggch.jajth.brebr;

namespace zggch
{
    /// <summary>
    /// Signals that outer (OuterLoop) downgrade to v1.2 is required - client used pre-v1.3 version for establishing
    /// connection. Should be handled by Tls12Socket.
    /// </summary>
    internal class TlsDowngradeRequiredException : Rebex.Net.Tls13.Tls13Exception
    {
        /// <summary>
        /// Readable constant.
        /// </summary>
        public const string DefaultMessage = "TLS 1.3 - downgrade required.";

        private knmpo<byte> clientHelloRawData;

        private dajdd endPointRole;

        private zyqcb requestedTlsVersion;

        private knmpo<byte> replayReceivedData;

        private System.Threading.Tasks.Task associatedTask;

        /// <summary>
        /// Initializes a new instance of the TlsDowngradeRequiredException class.
        /// </summary>
        /// <param name="endPointRole">
        /// TLS 1.3 endpoint role.
        /// </param>
        /// <param name="requestedTlsVersion">
        /// Protocol version, which should fallback to.
        /// </param>
        /// <param name="clientHelloRawData">
        /// Client hello raw bytes. ProcessMessage method of ClientConnectionState is applicable on this blob when it is
        /// a .Net client just sent the client hello. Eventually, if Fizz client sent the data, and this is Fizz endpoint,
        /// then ProcessMessage should be reinvoked on this blob.
        /// </param>
        /// <param name="replayReceivedData">
        /// Data received from remote peer up to the moment of this exception occurrence. Usable while replaying the
        /// connection steps with v1.2.
        /// </param>
        public TlsDowngradeRequiredException(dajdd endPointRole, zyqcb requestedTlsVersion, knmpo<byte> clientHelloRawData, knmpo<byte> replayReceivedData)
            : base(DefaultMessage)
        {
            // The default role value is refused, so EndPointRole always holds a set role on
            // instances built by this constructor. The requested version is taken as given.
            if (endPointRole == default(dajdd))
            {
                throw new System.ArgumentException("endPointRole");
            }

            // A client hello for which fbmjb is set is refused, because the older-version handler
            // replays the handshake from this blob.
            if (clientHelloRawData.fbmjb)
            {
                throw new System.ArgumentException("clientHelloRawData");
            }

            // Both buffers are checked before any property is assigned, so a rejected call never
            // produces an exception that holds only part of its state. The handler needs the data
            // received so far to replay the exchange at the older version.
            if (replayReceivedData.fbmjb)
            {
                throw new System.ArgumentException("replayReceivedData");
            }

            this.EndPointRole = endPointRole;
            this.RequestedTlsVersion = requestedTlsVersion;
            this.ReplayReceivedData = replayReceivedData;
            this.ClientHelloRawData = clientHelloRawData;
        }

        /// <summary>
        /// For deserialization.
        /// </summary>
        protected TlsDowngradeRequiredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets buffer with client hello in it.
        /// </summary>
        public knmpo<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }

            private set
            {
                this.clientHelloRawData = value;
            }
        }

        /// <summary>
        /// Gets the type of the TLS exception.
        /// </summary>
        public override sxffz Type
        {
            get
            {
                // This value is the same for every instance, so it marks the exception as a
                // downgrade request no matter which side raised it.
                return sxffz.vzxfz;
            }
        }

        /// <summary>
        /// Gets TLS 1.3 endpoint role.
        /// </summary>
        public dajdd EndPointRole
        {
            get
            {
                return this.endPointRole;
            }

            private set
            {
                this.endPointRole = value;
            }
        }

        /// <summary>
        /// Gets protocol version, which should fallback to.
        /// </summary>
        public zyqcb RequestedTlsVersion
        {
            get
            {
                return this.requestedTlsVersion;
            }

            private set
            {
                this.requestedTlsVersion = value;
            }
        }

        /// <summary>
        /// Gets buffer with data which have been received so far.
        /// </summary>
        public knmpo<byte> ReplayReceivedData
        {
            get
            {
                return this.replayReceivedData;
            }

            private set
            {
                this.replayReceivedData = value;
            }
        }

        /// <summary>
        /// Gets associated task which is being completed when TLS 1.2 socket works.
        /// </summary>
        /// <remarks>
        /// Task can be null where this exception is handled internally.
        /// </remarks>
        public System.Threading.Tasks.Task AssociatedTask
        {
            get
            {
                return this.associatedTask;
            }

            // Only code in this assembly sets this, and only after construction. The constructor
            // leaves it null, so readers must allow for null.
            internal set
            {
                this.associatedTask = value;
            }
        }
    }
}
