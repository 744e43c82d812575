/*
 * An exception for a TLS 1.3 endpoint whose handshake must fall back to another protocol version,
 * carrying the endpoint role, requested version, raw ClientHello bytes and already-received data.
 * The constructor validates these and stores them through private setters; DowngradeTask is
 * attached afterwards from within the assembly.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Rebex.Net.Tls13;

namespace gjozk
{
    internal class Tls13DowngradeRequiredException : Tls13Exception
    {
        public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

        private yuovc<byte> _clientHelloRawData;
        private dfzrn _endPointRole;
        private nypzh _requestedTlsVersion;
        private yuovc<byte> _replayReceivedData;
        private Task _downgradeTask;

        public Tls13DowngradeRequiredException(dfzrn endPointRole, nypzh requestedTlsVersion, yuovc<byte> clientHelloRawData, yuovc<byte> replayReceivedData)
            : base(DowngradeRequiredMessage)
        {
            // A default role, or either buffer whose hjnuu flag is set, throws ArgumentException
            // naming that parameter; the requested version is not checked.
            if (endPointRole == default(dfzrn))
                throw new ArgumentException(nameof(endPointRole));
            if (clientHelloRawData.hjnuu)
                throw new ArgumentException(nameof(clientHelloRawData));
            if (replayReceivedData.hjnuu)
                throw new ArgumentException(nameof(replayReceivedData));

            EndPointRole = endPointRole;
            RequestedTlsVersion = requestedTlsVersion;
            ReplayReceivedData = replayReceivedData;
            ClientHelloRawData = clientHelloRawData;
        }

        /// <summary>
        /// Restores only base-class state, so the fields declared here keep their defaults after
        /// deserialization.
        /// </summary>
        protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public yuovc<byte> ClientHelloRawData
        {
            get => _clientHelloRawData;
            private set => _clientHelloRawData = value;
        }

        /// <summary>
        /// Always reports aroly.vzkiq, letting handlers recognise this case by Type.
        /// </summary>
        public override aroly Type => aroly.vzkiq;

        public dfzrn EndPointRole
        {
            get => _endPointRole;
            private set => _endPointRole = value;
        }

        public nypzh RequestedTlsVersion
        {
            get => _requestedTlsVersion;
            private set => _requestedTlsVersion = value;
        }

        public yuovc<byte> ReplayReceivedData
        {
            get => _replayReceivedData;
            private set => _replayReceivedData = value;
        }

        public Task DowngradeTask
        {
            get => _downgradeTask;
            // Stays null until code in the same assembly assigns it.
            internal set => _downgradeTask = value;
        }
    }
}
