namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	/// <summary>
	/// Handshake message types: the one-byte codes of the TLS 1.3 handshake header, and the
	/// pseudo-message types that only drive the state machine. The pseudo-message values lie above
	/// 255, so no byte read from the wire can turn into one.
	/// </summary>
	internal enum HandshakeMessageType
	{
		ClientHello = 1,
		ServerHello = 2,
		NewSessionTicket = 4,
		EndOfEarlyData = 5,
		EncryptedExtensions = 8,
		Certificate = 11,
		CertificateRequest = 13,
		CertificateVerify = 15,
		Finished = 20,
		KeyUpdate = 24,
		MessageHash = 254,

		ClientHandshakeStartPseudoMessage = 0x100,
		ClientDisconnectedPseudoMessage = 0x101,
		EmptyPseudoMessage = 0x102,
		ServerHandshakeStartPseudoMessage = 0x103,
		ServerNegotiatedParamsPseudoMessage = 0x104,
		EntryNewStatePseudoMessage = 0x105,
		InitKeyUpdatePseudoMessage = 0x106,
		SendNewSessionTicketPseudoMessage = 0x107,
	}
}
