/*
 * Int-backed group identifiers in which many names share a number, so equal values cannot tell
 * those names apart.
 */
namespace ccwsx
{
	internal enum NamedGroupKind : int
	{
		Sect163k1 = 1,
		Sect163r1 = 2,
		Sect163r2 = 3,
		Sect193r1 = 4,
		Sect193r2 = 5,
		Sect233k1 = 6,
		Sect233r1 = 7,
		Secp256k1 = 20,
		Secp256r1 = 21,
		/// <summary>
		/// X25519, Ffdhe2048, Ffdhe2_2048 and Ffdhe3_2048 are all 30, so a switch may have only one
		/// case label among them.
		/// </summary>
		X25519 = 30,
		X448 = 31,
		Ffdhe2048 = 30,
		Ffdhe3072 = 31,
		Ffdhe4096 = 32,
		Ffdhe6144 = 33,
		Ffdhe8192 = 34,
		Ffdhe2_2048 = 30,
		Ffdhe2_3072 = 31,
		Ffdhe3_2048 = 30,
		Ffdhe3_3072 = 31,
		Ffdhe3_4096 = 32,
		Ffdhe3_6144 = 33,
		Ffdhe3_8192 = 34,
		GostGC256A = 40,
		GostGC256B = 41,
		GostGC256C = 50,
		GostGC256D = 51,
		GostGC512A = 52,
		GostGC512B = 53,
		/// <summary>
		/// All three MlKem sizes are 60 and compare equal.
		/// </summary>
		MlKem512 = 60,
		MlKem768 = 60,
		MlKem1024 = 60,
		SecP256r1MlKem768 = 61,
		X25519MlKem768 = 80,
		SecP384r1MlKem1024 = 81,
		GC256BMlKem768 = 82,
		BrainpoolP256r1 = 90,
		BrainpoolP320r1 = 91,
		MlKem512X25519 = 92,
		MlKem768X25519 = 93,
		BrainpoolP384r1 = 94,
		BrainpoolP512r1 = 95,
		MlKem512EcdhP256Sha256 = 96,
		MlKem768EcdhP256Sha256 = 97,
		MlKem1024EcdhP384Sha384 = 98,
		MlKem1024EcdhP521Sha512 = 99,
		Curve25519MlKem768Sha256 = 100,
	}
}
