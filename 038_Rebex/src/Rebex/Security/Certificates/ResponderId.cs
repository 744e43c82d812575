/*
 * Identifies an OCSP responder by a distinguished name or by a key hash; each constructor fills
 * exactly one field.
 */
namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Identifies an OCSP responder by name or by key hash.
	/// </summary>
	internal class ResponderId
	{
		private DerDistinguishedName byName;
		private DerOctetString byKeyHash;

		internal ResponderId()
		{
		}

		public ResponderId(DistinguishedName name)
		{
			byName = new DerDistinguishedName(name);
		}

		public ResponderId(byte[] keyHash)
		{
			byKeyHash = new DerOctetString(keyHash);
		}

		/// <summary>
		/// Returns fresh empty elements for tags 65537 and 65538 without storing them in either
		/// field.
		/// </summary>
		public static IDerType CreateChoice(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 65537:
					return new DerDistinguishedName();
				case 65538:
					return new DerOctetString();
				default:
					return null;
			}
		}
	}
}
