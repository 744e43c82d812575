/*
 * Handles a received ClientHello by first running an optional inner nqoau callback and then
 * raising the owner's ClientHelloReceived event. After the event handlers run, the values they set
 * on the event args are copied back into the lbhil info object. The caller therefore ends up
 * holding the handler's choices. IClientHelloOwner supplies the check for registered handlers, the
 * method that raises the event and the logger.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace byizj
{
    internal class ClientHelloHandler : nqoau
    {
        readonly TlsServerSocket socket;
        readonly IClientHelloOwner owner;
        readonly nqoau callback;

        public ClientHelloHandler(TlsServerSocket socket, IClientHelloOwner owner, nqoau callback)
        {
            if (socket is null)
                throw new ArgumentNullException(nameof(socket));
            if (owner is null)
                throw new ArgumentNullException(nameof(owner));

            this.socket = socket;
            this.owner = owner;
            // Unlike socket and owner, callback is allowed to be null, and a null callback skips
            // the first stage.
            this.callback = callback;
        }

        void nqoau.exobp(lbhil info)
        {
            if (info is null)
                throw new ArgumentNullException(nameof(info));

            if (callback != null)
            {
                callback.exobp(info);
                // This step runs only when a callback exists, and only after that callback has
                // returned.
                info.ylcyr(info.ceayl);
            }

            // The event args are created only when at least one handler is registered.
            if (owner.HasClientHelloReceivedHandlers)
            {
                try
                {
                    owner.Logger.ymhxz(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs e = new TlsClientHelloReceivedEventArgs(socket, info);
                    owner.OnClientHelloReceived(e);
                    // This assignment overwrites any ceayl value left by the callback stage, so
                    // the event handler's value wins.
                    info.ceayl = e.zkxac;
                    info.vfgnv = e.ApplicationProtocol;
                    owner.Logger.ymhxz(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception x)
                {
                    owner.Logger.ymhxz(LogLevel.Error, "TLS", rxxya.mkmee("ClientHelloReceived event handler throws exception: {0}", x));
                    // A rethrow keeps the original exception and skips the copy-back, leaving info
                    // as the callback stage left it.
                    throw;
                }
            }
        }
    }

    internal interface IClientHelloOwner
    {
        bool HasClientHelloReceivedHandlers
        {
            get;
        }

        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

        cltbk Logger
        {
            get;
        }
    }
}
