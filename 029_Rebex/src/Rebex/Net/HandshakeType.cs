namespace Rebex.Net
{
	/// <summary>
	/// Byte values as they appear on the wire. The gaps between 2 and 11 and between 16 and 20 are
	/// intended; values must never be renumbered.
	/// </summary>
	internal enum HandshakeType : byte
	{
		/// <summary>
		/// hello_request message.
		/// </summary>
		HelloRequest = 0,

		/// <summary>
		/// hello_client message.
		/// </summary>
		ClientHello = 1,

		/// <summary>
		/// hello_server message.
		/// </summary>
		ServerHello = 2,

		/// <summary>
		/// certificate message
		/// </summary>
		Certificate = 11,

		/// <summary>
		/// server_key_exchange message.
		/// </summary>
		ServerKeyExchange = 12,

		/// <summary>
		/// certificate_request message.
		/// </summary>
		CertificateRequest = 13,

		/// <summary>
		/// hello_server_done message.
		/// </summary>
		ServerHelloDone = 14,

		/// <summary>
		/// certificate_verify message.
		/// </summary>
		CertificateVerify = 15,

		/// <summary>
		/// client_key_exchange message.
		/// </summary>
		ClientKeyExchange = 16,

		/// <summary>
		/// finished message.
		/// </summary>
		Finished = 20,
	}
}
