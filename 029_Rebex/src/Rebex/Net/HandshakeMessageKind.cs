namespace Rebex.Net
{
	/// <summary>
	/// Numbering starts at -1 so that HelloRequest is 0 and the rest count up implicitly. These are
	/// not the wire codes, so Certificate here is 3 while the wire value is 11. Inserting a member
	/// shifts every value after it.
	/// </summary>
	internal enum HandshakeMessageKind
	{
		/// <summary>
		/// Event is for ApplicationData (i.e., data).
		/// </summary>
		ApplicationData = -1,
		/// <summary>
		/// HelloRequest.
		/// </summary>
		HelloRequest,
		/// <summary>
		/// ClientHello.
		/// </summary>
		ClientHello,
		/// <summary>
		/// ServerHello.
		/// </summary>
		ServerHello,
		/// <summary>
		/// Certificate.
		/// </summary>
		Certificate,
		/// <summary>
		/// ServerKeyExchange.
		/// </summary>
		ServerKeyExchange,
		/// <summary>
		/// CertificateRequest.
		/// </summary>
		CertificateRequest,
		/// <summary>
		/// ServerHelloDone.
		/// </summary>
		ServerHelloDone,
		/// <summary>
		/// CertificateVerify.
		/// </summary>
		CertificateVerify,
		/// <summary>
		/// ClientKeyExchange.
		/// </summary>
		ClientKeyExchange,
		/// <summary>
		/// ChangeCipherSpec.
		/// </summary>
		ChangeCipherSpec,
		/// <summary>
		/// Finished.
		/// </summary>
		Finished,
		/// <summary>
		/// KeyUpdate (TLS 1.3).
		/// </summary>
		KeyUpdate,
		/// <summary>
		/// EndOfEarlyData (TLS 1.3).
		/// </summary>
		EndOfEarlyData,
		/// <summary>
		/// Message was not yet parsed or unknown.
		/// </summary>
		Unknown,
		/// <summary>
		/// Client certificate.
		/// </summary>
		ClientCertificate,
		/// <summary>
		/// Server certificate.
		/// </summary>
		ServerCertificate
	}
}
