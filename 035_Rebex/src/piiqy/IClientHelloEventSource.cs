/*
 * Lets the dispatcher check for ClientHelloReceived subscribers, raise that event and log, without
 * knowing the owner's concrete type.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace piiqy
{
    internal interface IClientHelloEventSource
    {
        bool HasClientHelloReceivedHandlers { get; }

        void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs e);

        tnwkr Log { get; }
    }
}
