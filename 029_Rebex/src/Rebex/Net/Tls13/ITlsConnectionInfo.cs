#if XPLAT_TLS

using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13
{
	internal interface ITlsConnectionInfo
	{
		Optional<ClientServerCertificatePair> CertificatePair { get; set; }
		Optional<TlsCipher> Cipher { get; set; }
		ThreadSafeMinimalisticList<PskSessionTicket> PskSessionTickets { get; }
		PskSessionTicket LastPskSessionTicket { get; set; }
		bool IsReadAllowed { get; }
		string ApplicationProtocol { get; set; }
		ArrayView<byte> ServerFinishedData { get; set; }
		int Tls13ConnectionId { get; set; }
		int? OldTlsSocketId { get; set; }
		bool AllowReadData();
		bool DisallowReadData();
	}
}

#endif
