/*
 * Hooks a TLS server socket's client-hello step: when a hello arrives, an optional inner handler
 * runs first, then, if the owner enables it, a ClientHelloReceived event is raised and its
 * certificate chain and application protocol are written back into the hello info. Logging
 * brackets the event, and handler exceptions are logged and rethrown. The file also declares
 * marker attributes and a factory returning a qfhym built from constants.
 */
using System;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

#nullable enable annotations
#pragma warning disable CS0436
#pragma warning disable CS8618

namespace blhug
{
    [fcwzl]
    internal sealed class fcwzl : Attribute
    {
        public fcwzl()
        {
        }
    }

    [fcwzl]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class jruxy : Attribute
    {
        public readonly int mwhqi;

        public jruxy(int
                     value) => mwhqi = value;
    }

    internal static class dmsqk
    {
        public static qfhym yfahu() => new qfhym(
            (tzhhs)33554432,
            "Tls",
            9709,
            "8.0.9709",
            ".NET 7",
            (zorpd)1);
    }

    internal class mnvan :
        eirlk
    {
        private readonly TlsServerSocket socket;
        private readonly xpofd owner;
        private readonly eirlk? inner;

        public mnvan(TlsServerSocket
                     socket, xpofd owner, eirlk? inner)
        {
            // The object cast compares references directly, so no overloaded equality operator
            // runs.
            if ((object)socket == null)
                throw new ArgumentNullException("socket");
            if (owner == null)
                throw new ArgumentNullException("owner");
            this.socket = socket;
            this.owner = owner;
            // inner may be null; then only the event path can change info.
            this.inner = inner;
        }

        void eirlk.
            wfnap(doeha info)
        {
            if ((object)info == null)
            {
                throw new ArgumentNullException("info");
            }

            if (inner != null)
            {
                inner.wfnap(info);
                // This runs after the inner handler, so the value it left in wecqm goes to jmusy
                // before any event handler can replace wecqm.
                info.jmusy(info.wecqm);
            }

            // When bwiwy is false no event is raised and info keeps whatever the inner handler
            // set.
            if (owner.bwiwy)
            {
                try
                {
                    owner.cofix.wdmju(
                        LogLevel.Debug,
                        "TLS",
                        "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(
                        socket,
                        info);
                    owner.
                        vqlst(args);
                    // The handler's choices overwrite any certificate chain and protocol the inner
                    // handler set.
                    info.wecqm = (hbzjs<CertificateChain>)args.jodgu;
                    info.myqpv = args.
                        ApplicationProtocol;
                    owner.cofix.wdmju(
                        LogLevel.Debug,
                        "TLS",
                        "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex)
                {
                    owner.cofix.wdmju(
                        LogLevel.Error,
                        "TLS",
                        bbjih.
                            jlikl(
                                "ClientHelloReceived event handler throws exception: {0}",
                                ex));
                    // A bare rethrow keeps the original stack trace, so the failure reaches the
                    // handshake caller after being logged.
                    throw;
                }
            }
        }
    }

    internal interface xpofd
    {
        bool
            bwiwy { get; }

        void
            vqlst(
                TlsClientHelloReceivedEventArgs p0);

        mpoyk
            cofix { get; }
    }
}
