/*
 * Byte codes for TLS 1.3 pre-shared key modes: PskKe (0) uses the key alone, and PskDheKe (1)
 * combines it with a Diffie-Hellman exchange.
 */
using Rebex;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal enum PskKeyExchangeMode : byte
	{

		PskKe,

		PskDheKe,
	}
}
