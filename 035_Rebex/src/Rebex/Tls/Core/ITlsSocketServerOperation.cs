using System.Security.Cryptography.X509Certificates;


using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Tls.Core
{
    /// <summary>
    /// Server-only internal interface.
    /// </summary>
    internal interface ITlsSocketServerOperation
    {
        /// <summary>
        /// Gets whether the ClientHelloReceived event should be raised
        /// when a ClientHello (with its extensions) is received.
        /// </summary>
        bool RaiseClientHelloReceived
        {
            // When false, the ClientHelloReceived event is not raised at all.
            get;
        }

        /// <summary>
        /// Raises the ClientHelloReceived event.
        /// </summary>
        void InvokeClientHelloReceivedEvent( TlsClientHelloReceivedEventArgs args );


        /// <summary>
        /// Gets the logger.
        /// </summary>
        Logger Log
        {
            // Used for the debug and error entries written around the event; it must not be null
            // while the event is raised.
            get;
        }
    }

}
