/*
 * Lets the owner of a TLS server socket inspect each client hello through its ClientHelloReceived
 * event and write back the results. ClientHelloHandler runs an optional inner handler first, then
 * raises the event through IClientHelloEventOwner and copies two values from the event args back
 * into the hello info. AssemblyInfo returns fixed identity data for this module.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using System;

namespace egnmi
{
    internal static class AssemblyInfo
    {
        public static wggff GetInfo()
        {
            return new wggff(tvqhn.mgvog, "Tls", 9083, "7.0.9083", ".NET 5.0", rhhgu.apqsg);
        }
    }
}
namespace egnmi
{
    internal class ClientHelloHandler : cqtlu
    {
        private readonly global::Rebex.Net.TlsServerSocket _socket;
        private readonly IClientHelloEventOwner _owner;
        private readonly cqtlu _inner;

        /// <summary>
        /// Socket and owner are required, but inner may be null, in which case only the event runs.
        /// </summary>
        public ClientHelloHandler(global::Rebex.Net.TlsServerSocket socket, IClientHelloEventOwner owner, cqtlu inner)
        {
            if (socket == null)
                throw new global::System.ArgumentNullException("socket");
            if (owner == null)
                throw new global::System.ArgumentNullException("owner");
            this._socket = socket;
            this._owner = owner;
            this._inner = inner;
        }

        void cqtlu.rohoa(ofrsn info)
        {
            if (info == null)
                throw new global::System.ArgumentNullException("info");
            cqtlu inner = this._inner;
            // The inner handler runs before the event, so event handlers see its changes;
            // info.ekdjc is then called with the pwyol value it leaves.
            if (inner != null)
            {
                inner.rohoa(info);
                info.ekdjc(info.pwyol);
            }
            // With no subscribers, nothing is logged and info keeps its current values.
            if (!this._owner.HasClientHelloHandlers)
                return;
            try
            {
                this._owner.Logger.ngiau(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                TlsClientHelloReceivedEventArgs helloReceivedEventArgs = new TlsClientHelloReceivedEventArgs(this._socket, info);
                this._owner.OnClientHelloReceived(helloReceivedEventArgs);
                // After the handlers return, the event args' values replace info.pwyol and
                // info.ocskj.
                info.pwyol = (mdsiy<CertificateChain>)helloReceivedEventArgs.hadbk;
                info.ocskj = helloReceivedEventArgs.ApplicationProtocol;
                this._owner.Logger.ngiau(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
            }
            catch (global::System.Exception ex)
            {
                this._owner.Logger.ngiau(LogLevel.Error, "TLS", kdryz.hjklk("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                // A handler exception is logged at Error level, then rethrown unchanged to the
                // caller.
                throw;
            }
        }
    }
}
namespace egnmi
{
    internal interface IClientHelloEventOwner
    {
        bool HasClientHelloHandlers { get; }

        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

        trqpk Logger { get; }
    }
}
