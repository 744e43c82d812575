/*
 * TLS named group codes as 16-bit values: elliptic curves, finite-field groups 256 to 260, and
 * hybrid ML-KEM groups from 4587 to 4589. Only the numbers matter, not the order listed.
 */
namespace Rebex.Net.Internal
{
	internal enum TlsNamedGroup : ushort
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
		X25519MlKem768 = 4588,
		Secp256r1MlKem768 = 4587,
		Secp384r1MlKem1024 = 4589,
	}
}
