namespace Rebex.Net.Tls13.AlertProtocol
{
	/// <summary>
	/// Description and source of an <see cref="FullAlert" /> message.
	/// </summary>
	enum AlertDescription : byte
	{
		/// <summary>
		/// This alert notifies the recipient that the sender will not send any more messages on this connection.
		/// </summary>
		CloseNotify = 0,

		/// <summary>
		/// An inappropriate message (e.g., the wrong handshake message, premature Application Data, etc.) was received. 
		/// </summary>
		Unexpected_Message = 10,

		/// <summary>
		/// This alert is returned if a record is received with a bad MAC. 
		/// </summary>
		BadRecordMac = 20,

		/// <summary>
		/// This alert is returned if a record is received which had an incorrect length.
		/// </summary>
		RecordOverflow = 22,

		/// <summary>
		/// Receipt of a <c>handshake_failure</c> alert message indicates that the sender was unable to negotiate an acceptable set of security parameters given the options available.
		/// </summary>
		HandshakeFailure = 40,

		/// <summary>
		/// A certificate was corrupt, contained signatures that did not verify correctly, etc. 
		/// </summary>
		BadCertificate = 42,

		/// <summary>
		/// A certificate was of an unsupported type. 
		/// </summary>
		UnsupportedCertificate = 43,

		/// <summary>
		/// A certificate was revoked by its signer. 
		/// </summary>
		CertificateRevoked = 44,

		/// <summary>
		/// A certificate has expired or is not currently valid. 
		/// </summary>
		CertificateExpired = 45,

		/// <summary>
		/// Some other (unspecified) issue arose in processing the certificate, rendering it unacceptable. 
		/// </summary>
		CertificateUnknown = 46,

		/// <summary>
		/// A field in the handshake was out of range or inconsistent with other fields. 
		/// </summary>
		IllegalParameter = 47,

		/// <summary>
		/// A valid <c>CertificateVerify</c> or <c>Finished</c> message could not be be verified because the CA certificate could not be located or couldn't be matched with a known, trusted CA. 
		/// </summary>
		UnknownCa = 48,

		/// <summary>
		/// A valid certificate was received, but when access control was applied, the sender decided not to proceed with negotiation. 
		/// </summary>
		AccessDenied = 49,

		/// <summary>
		/// A message could not be decoded because a field was out of its allowed range or the length of the message was incorrect. 
		/// </summary>
		DecodeError = 50,

		/// <summary>
		/// A handshake (not record layer) cryptographic operation failed, including being unable to correctly verify a signature or validate a <c>Finished</c> message or a PSK binder. 
		/// </summary>
		DecryptError = 51,

		/// <summary>
		/// The protocol version the client has attempted to negotiate is recognized, but not supported. 
		/// </summary>
		ProtocolVersion = 70,

		/// <summary>
		/// Returned instead of <c>handshake_failure</c> when a negotiation has failed specifically because the server requires parameters more secure than those supported by the client. 
		/// </summary>
		InsufficientSecurity = 71,

		/// <summary>
		/// An internal error unrelated to the peer or the correctness of the protocol (such as a memory allocation failure) makes it impossible to continue.
		/// </summary>
		InternalError = 80,

		/// <summary>
		/// The server sent a <c>fatal</c> alert to abort a connection because the client inappropriately reconnected with a significantly degraded protocol.
		/// </summary>
		InappropriateFallback = 86,

		/// <summary>
		/// A client that has sent a <c>close_notify</c> alert expected the other side to close the session when they received the <c>close_notify</c>. If the client does not close the connection immediately and just stops sending data, the server may receive an error as a result of no longer being able to transmit data.
		/// </summary>
		UserCanceled = 90,

		/// <summary>
		/// Sent by endpoints that receive a handshake message not containing an extension that is mandatory to send for the offered TLS version or other negotiated parameters.
		/// Defined up to <see cref="F:Rebex.Net.Tls13.TlsProtocolVersion.Tls12" /> only.
		/// </summary>
		MissingExtension = 109,

		/// <summary>
		/// Sent by endpoints receiving any hanshake message containing an extension known to be prohibited for inclusion in the given hanshake message, or including any extensions in a <c>ServerHello</c> or <c>Certificate</c> not first offered in the corresponding <c>ClientHello</c> or <c>CertificateRequest</c>.
		/// </summary>
		UnsupportedExtension = 110,

		/// <summary>
		/// Sent by servers when no server exists identified by the name provided by the client via the \"server_name\" extension.
		/// Defined up to <see cref="F:Rebex.Net.Tls13.TlsProtocolVersion.Tls12" /> only.
		/// </summary>
		UnrecognizedName = 112,

		/// <summary>
		/// Sent by clients when an invalid or unacceptable OCSP response is provided by the server via the \"status_request\" extension.
		/// Defined up to <see cref="F:Rebex.Net.Tls13.TlsProtocolVersion.Tls12" /> only.
		/// </summary>
		BadCertificateStatusResponse = 113,

		/// <summary>
		/// Sent by servers when PSK key establishment is desired but no acceptable PSK identity is provided by the client.
		/// Introduced in TLS 1.3.
		/// </summary>
		UnknownPskIdentity = 115,

		/// <summary>
		/// Sent by servers when a client certificate is desired but none was provided by the client.
		/// </summary>
		CertificateRequired = 116,

		/// <summary>
		/// Sent by servers when a client \"application_layer_protocol_negotiation\" extension advertises only protocols that the server does not support.
		/// Introduced in TLS 1.3.
		/// </summary>
		NoApplicationProtocol = 120,
	}
}
