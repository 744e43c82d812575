/*
 * Packages what a fallback from TLS 1.3 to TLS 1.2 needs into an exception. The constructor checks
 * and stores the endpoint role, requested version, raw client hello and its TLS 1.2 replay. Type
 * reports DowngradeRequired so handlers can tell this case apart.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// The "Downgrade Required" exception that is thrown in situations when downgrading to TLS 1.2 protocol is required.
    /// </summary>
    internal class Tls13DowngradeRequiredException : Tls13Exception
    {
        /// <summary>
        /// Same text the public constructor passes to the base class.
        /// </summary>
        public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

        /// <summary>
        /// Restores only base state, so the properties below keep their defaults after
        /// deserialization.
        /// </summary>
        protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null until code with internal access assigns
        /// it.
        /// </summary>
        public Task DowngradeTask { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tls13DowngradeRequiredException"/> class.
        /// </summary>
        /// <param name="replayReceivedData">Client hello converted to TLS 1.2 message.</param>
        public Tls13DowngradeRequiredException(Tls13EndPointRole endPointRole, Tls13ProtocolVersion requestedTlsVersion, ArraySlice<byte> clientHelloRawData, ArraySlice<byte> replayReceivedData)
            : base("TLS 1.3 - downgrade required.")
        {
            // Each check throws with only the parameter name. Empty byte slices are rejected;
            // requestedTlsVersion is stored unchecked.
            if (endPointRole == Tls13EndPointRole.NotSpecified)
                throw new ArgumentException("endPointRole");

            if (clientHelloRawData.IsEmpty)
                throw new ArgumentException("clientHelloRawData");

            if (replayReceivedData.IsEmpty)
                throw new ArgumentException("replayReceivedData");

            EndPointRole = endPointRole;
            RequestedTlsVersion = requestedTlsVersion;
            ReplayReceivedData = replayReceivedData;
            ClientHelloRawData = clientHelloRawData;
        }

        public Tls13EndPointRole EndPointRole { get; private set; }
        public Tls13ProtocolVersion RequestedTlsVersion { get; private set; }
        public ArraySlice<byte> ReplayReceivedData { get; private set; }
        public ArraySlice<byte> ClientHelloRawData { get; private set; }

        public override Tls13ExceptionType Type
        {
            get
            {
                return Tls13ExceptionType.DowngradeRequired;
            }
        }
    }
}
