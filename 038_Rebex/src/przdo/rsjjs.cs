// Written from its callers (przdo.SignatureParameters.Resolve, jsxqw.CreateSignaturePadding): a resolved signature scheme.
using Rebex.Security.Certificates;

namespace przdo
{
	/// <summary>
	/// A signature scheme as resolved for one key: its hash, the hash of PSS's mask function,
	/// the padding and the PSS salt length.
	/// </summary>
	internal class rsjjs
	{
		internal readonly SignatureHashAlgorithm udkfl;
		internal readonly SignatureHashAlgorithm tmbiz;
		internal readonly hgueb squse;
		internal readonly int avauh;

		internal rsjjs(SignatureHashAlgorithm hashAlgorithm, SignatureHashAlgorithm mgfHashAlgorithm, hgueb padding, int saltLength)
		{
			udkfl = hashAlgorithm;
			tmbiz = mgfHashAlgorithm;
			squse = padding;
			avauh = saltLength;
		}

		/// <summary>
		/// The scheme of a bare signature hash algorithm, as SignatureParameters.Resolve gives it
		/// without parameters: PKCS #1 v1.5 for RSA, no named padding for other keys, no salt.
		/// </summary>
		internal static rsjjs vgygu(SignatureHashAlgorithm hashAlgorithm, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm)
		{
			hgueb padding = keyAlgorithm == Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA ? hgueb.phvmj : (hgueb)(-1);
			return new rsjjs(hashAlgorithm, SignatureHashAlgorithm.Unsupported, padding, 0);
		}
	}
}
