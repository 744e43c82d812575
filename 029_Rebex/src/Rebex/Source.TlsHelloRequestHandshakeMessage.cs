/*
 * Models the hello request handshake message, which is only the 4-byte header, so packing and
 * parsing add nothing beyond the base class.
 */
using System.Net.Security;
using System.Net.Sockets;
using Rebex;
using Rebex.Security.Certificates;
using TlsHandshakeType = global::Rebex.Networking.Internal.TlsHandshakeType;

namespace rebex
{
    //
    // Encryption Negotiation Messages
    //

    internal class TlsHelloRequestHandshakeMessage : TlsHandshakeMessage
    {
        // header only, the message has no body
        public override int TotalLength { get { return 4; } }

        /// <summary>
        /// The base writes the header with a body length of zero, since TotalLength minus the 4
        /// header bytes is 0.
        /// </summary>
        public override void Pack( byte[] buffer, int offset )
        {
            base.Pack( buffer, offset );
        }

        /// <summary>
        /// Reads nothing from the buffer because the message has no body; the type comes from the
        /// base constructor.
        /// </summary>
        public TlsHelloRequestHandshakeMessage( byte[] data, int offset, int length )
            : base( TlsHandshakeType.HelloRequest )
        {
        }

        public TlsHelloRequestHandshakeMessage()
            : base( TlsHandshakeType.HelloRequest )
        {
        }
    }
}
