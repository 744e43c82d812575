/*
 * Named group codes as 16-bit unsigned values, the width they have in key exchange extensions.
 */
using xaaom;

namespace xaaom
{
	internal enum NamedGroup : ushort
	{
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		X25519 = 29,
		X448 = 30,
		BrainpoolP256r1Tls13 = 31,
		BrainpoolP384r1Tls13 = 32,
		BrainpoolP512r1Tls13 = 33,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
		/// <summary>
		/// Listed out of numeric order, which is harmless because each value depends only on its
		/// assigned number.
		/// </summary>
		X25519MlKem768 = 4588,
		Secp256r1MlKem768 = 4587,
		Secp384r1MlKem1024 = 4589,
	}
}
