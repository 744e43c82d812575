// Written from its callers (the TLS 1.3 Certificate/CertificateRequest messages and the server's HelloRetryRequest).
using System.Security.Cryptography;
using System.Text;

namespace Rebex.Net.Tls13
{
	internal static class TlsConstants
	{
		/// <summary>
		/// Sizes of the length prefix of a TLS vector whose length is written in 16 or 24 bits.
		/// </summary>
		public const int VECTOR_LENGTH_16BITS = 2;
		public const int VECTOR_LENGTH_24BITS = 3;

		/// <summary>
		/// The fixed server random that marks a HelloRetryRequest: the SHA-256 of the ASCII label.
		/// </summary>
		public static readonly byte[] HelloRetryRequestRandom = SHA256.HashData(Encoding.ASCII.GetBytes("HelloRetryRequest"));
	}
}
