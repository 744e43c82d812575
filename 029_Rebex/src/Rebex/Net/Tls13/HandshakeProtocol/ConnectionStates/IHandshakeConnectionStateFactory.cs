#if XPLAT_TLS

using System;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
	internal interface IHandshakeConnectionStateFactory : IDisposable
	{
		IHandshakeConnectionState CreateClientInitialState(int tlsConnectionId, ILog log);
		IHandshakeConnectionState CreateServerInitialState(int tlsConnectionId, ILog log);
        IHandshakeConnectionState CreateClientInitialState(int tlsConnectionId, Tls13ServicesOverrides scopedServices, ILog log);
        IHandshakeConnectionState CreateServerInitialState(int tlsConnectionId, Tls13ServicesOverrides scopedServices, ILog log);

        IHandshakeConnectionState CreateState(IHandshakeConnectionState previousState, HandshakeState newStateId);
        IHandshakeConnectionState CreateState(IHandshakeConnectionState previousState, HandshakeState newStateId, Tls13ServicesOverrides scopedServices);
	}

	internal enum HandshakeState
	{
		Unknown = 0,

		// Client
		ClientStart = 1,
		ClientWaitForServerHello,
		ClientWaitForEncryptedExtensions,
		ClientWaitForFinished,
		ClientWaitForCertificateRequestOrCertificate,
		ClientWaitForCertificate,
		ClientWaitForCertificateVerify,
		ClientConnected,
		ClientDisconnected,

		// Server
		ServerStart = 10,
		ServerReceivedClientHello,
		ServerNegotiated,
		ServerWaitForEndOfEarlyData,
		ServerWaitFlight2,
		ServerWaitForFinished,
		ServerWaitForCertificate,
		ServerWaitForCertificateVerify,
		ServerConnected,
		ServerDisconnected,
	}
}

#endif
