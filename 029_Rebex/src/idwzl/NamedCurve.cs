/*
 * TLS named curve identifiers from 23 to 29, covering the NIST and Brainpool prime curves and
 * X25519.
 */
namespace idwzl
{

	internal enum NamedCurve
	{

		Secp256r1 =	23,

		Secp384r1 =	24,

		Secp521r1	=	25,

		BrainpoolP256r1	=	26,

		BrainpoolP384r1	=	27,

		BrainpoolP512r1	=	28,

		X25519	=	29,
	}
}
