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
	}
}
