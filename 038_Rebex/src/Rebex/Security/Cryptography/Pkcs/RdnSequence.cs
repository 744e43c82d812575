/*
 * Represents a name as an ordered SEQUENCE of relative distinguished names; each decoded child,
 * whatever its position, is appended as a new entry.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	#region RdnSequence
	internal class RdnSequence : CryptographicCollection<RelativeDistinguishedName>, IAsn1Node
	{
		internal RdnSequence()
			: base(Asn1Type.Sequence)
		{
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			var rdn = new RelativeDistinguishedName();
			Items.Add(rdn);
			return rdn;
		}
	}
	#endregion
}
