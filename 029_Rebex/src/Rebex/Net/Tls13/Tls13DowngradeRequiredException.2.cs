using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Rebex.Net.Infrastructure;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Exception indicates that TLS 1.3 server wants to downgrade down to TLS 1.2 or lower based on legacy TLS version in received client hello.
    /// </summary>
    internal class Tls13DowngradeRequiredException : Tls13Exception
    {
        /// <summary>
        /// Exception message.
        /// </summary>
        public const string ExceptionMessage = "TLS 1.3 - downgrade required.";

        /// <summary>
        /// Raw client hello data. This data are used to protect against version downgrade attack.
        /// </summary>
        public SecRes<byte> ClientHelloRawData { get; private set; }

        /// <summary>
        /// End point role.
        /// </summary>
        public EndPointRole EndPointRole { get; private set; }

        /// <summary>
        /// Requested TLS version.
        /// </summary>
        public TlsVersion RequestedTlsVersion { get; private set; }

        /// <summary>
        /// Data that was already received. The data are separately stored in order to be able to start parsing again in lower TLS version.
        /// </summary>
        public SecRes<byte> ReceivedData { get; private set; }

        /// <summary>
        /// Holds whole async method underlying the exception.
        /// </summary>
        public Task AsyncTask { get; internal set; }

        /// <summary>
        /// Initializes instance of Tls13DowngradeRequiredException class.
        /// </summary>
        public Tls13DowngradeRequiredException(EndPointRole endPointRole, TlsVersion requestedTlsVersion, SecRes<byte> clientHelloRawData, SecRes<byte> replayReceivedData) : base(ExceptionMessage)
        {
            // Only a server can be asked to downgrade, because the decision rests on the legacy
            // version in a received client hello. Any other role is rejected before a property is
            // set.
            if (endPointRole != EndPointRole.Server)
            {
                throw new ArgumentException(nameof(endPointRole));
            }
            // An empty client hello would leave nothing to protect the restarted handshake against
            // version rollback.
            if (clientHelloRawData.IsEmpty)
            {
                throw new ArgumentException(nameof(clientHelloRawData));
            }
            // Parsing restarts from this buffer on the lower version, so an empty buffer would
            // leave nothing to replay.
            if (replayReceivedData.IsEmpty)
            {
                throw new ArgumentException(nameof(replayReceivedData));
            }

            EndPointRole = endPointRole;
            RequestedTlsVersion = requestedTlsVersion;
            // Kept apart from the client hello so that parsing can start again from the bytes
            // already received.
            ReceivedData = replayReceivedData;
            ClientHelloRawData = clientHelloRawData;
        }

        /// <summary>
        /// Initializes serialized instance of Tls13DowngradeRequiredException class.
        /// </summary>
        protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Gets type of Tls13Exception
        /// </summary>
        public override Tls13ExceptionType Type => Tls13ExceptionType.Tls13DowngradeRequired;
    }
}
