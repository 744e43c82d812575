/*
 * Plumbing for a TLS server: a module attribute carrying an integer, a factory for the component's
 * product description, and a ClientHello handler. On each ClientHello the handler runs an optional
 * next handler first, then raises the owner's ClientHelloReceived event. The event's arguments
 * then decide the certificate source and application protocol stored back on the ClientHelloInfo.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace TlsCore {
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : Attribute {
        public InternalMarkerAttribute() {
        }
    }

    [InternalMarker]
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ModuleVersionAttribute : Attribute {
        /// <summary>
        /// Set once by the constructor; readonly keeps it fixed afterwards.
        /// </summary>
        public readonly int Value;

        public ModuleVersionAttribute(int value)
        {
            Value = value;
        }
    }

    internal static class AssemblyProductInfo {
        public static ProductInfo GetProductInfo() {
            // A new ProductInfo is built on every call; nothing is cached.
            return new ProductInfo(ProductComponent.Tls, "Tls", 9147, "7.0.9147", ".NET 7.0", ProductPlatform.NetCore);
        }
    }

    internal class ClientHelloHandler : IClientHelloHandler {
        private readonly TlsServerSocket _socket;

        private readonly IClientHelloEventOwner _owner;

        private readonly IClientHelloHandler _next;

        /// <summary>
        /// Socket and owner are required, but next may be null, in which case only the event path
        /// runs.
        /// </summary>
        public ClientHelloHandler(TlsServerSocket socket, IClientHelloEventOwner owner, IClientHelloHandler next) {
            if ((object)socket == null) {
                throw new ArgumentNullException("socket");
            }
            if (owner == null) {
                throw new ArgumentNullException("owner");
            }
            _socket = socket;
            _owner = owner;
            _next = next;
        }

        void IClientHelloHandler.OnClientHello(ClientHelloInfo info) {
            if ((object)info == null) {
                throw new ArgumentNullException("info");
            }
            // The chained handler runs before the event, so event handlers see whatever
            // certificate source it chose and can replace it.
            if (_next != null) {
                _next.OnClientHello(info);
                info.SetCertificateSource(info.CertificateSource);
            }
            // The event args are built only when handlers exist.
            if (_owner.HasClientHelloHandlers) {
                try {
                    _owner.Logger.Write(LogLevel.Debug, "TLS", "Raising ClientHelloReceived event.");
                    TlsClientHelloReceivedEventArgs args = new TlsClientHelloReceivedEventArgs(_socket, info);
                    _owner.RaiseClientHelloReceived(args);
                    // The explicit cast throws InvalidCastException if the handler supplied
                    // another source type; the catch below logs and rethrows it.
                    info.CertificateSource = (ICertificateSource<CertificateChain>)args.ServerCertificateSource;
                    info.ApplicationProtocol = args.ApplicationProtocol;
                    _owner.Logger.Write(LogLevel.Debug, "TLS", "Handler of the ClientHelloReceived event finished.");
                }
                catch (Exception ex) {
                    _owner.Logger.Write(LogLevel.Error, "TLS", StringUtil.Format("ClientHelloReceived event handler throws exception: {0}", (object)ex));
                    // The bare throw keeps the original stack trace, so the failure still reaches
                    // the caller after logging.
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Lets the handler raise the event and log without knowing the owner's concrete type.
    /// </summary>
    internal interface IClientHelloEventOwner {
        bool HasClientHelloHandlers { get; }

        void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs args);

        ILogWriter Logger { get; }
    }
}
