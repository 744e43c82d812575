/*
 * Holds two collections, certificates and revocation lists, decoded from and encoded as a SEQUENCE
 * of two optional implicitly tagged SETs with context tags 0 and 1. Decoding fills the collections
 * created at construction, which the properties expose.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
	using System.Collections;

	#region OriginatorInfo
	internal class OriginatorInfo : IAsn1Node
	{
		private Certificates.CertificateCollection _certificates = new Certificates.CertificateCollection();
		private CertificateRevocationListCollection _crls = new CertificateRevocationListCollection();

		public Certificates.CertificateCollection Certificates
		{
			get { return _certificates; }
		}

		public CertificateRevocationListCollection CertificateRevocationLists
		{
			get { return _crls; }
		}

		public bool IsEmpty
		{
			get
			{
				if (_certificates.Count > 0)
					return false;

				// IsEmpty is true only when both collections have no entries.
				return (_crls == null || _crls.Count == 0);
			}
		}

		#region IAsn1Node Members

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				case 0x10000 | 0:
					return new ImplicitNode(_certificates, 0, Asn1Type.Set);

				case 0x10000 | 1:
					return new ImplicitNode(_crls, 1, Asn1Type.Set);
			}

			return null;
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Finish()
		{
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			// Only non-empty collections are added, so with both empty the result is an empty
			// SEQUENCE; IsEmpty lets a caller detect that case beforehand.
			ArrayList list = new ArrayList();

			if (_certificates != null && _certificates.Count > 0)
				list.Add(new ImplicitNode(_certificates, 0, Asn1Type.Set));

			if (_crls != null && _crls.Count > 0)
				list.Add(new ImplicitNode(_crls, 1, Asn1Type.Set));

			output.WriteConstructed(Asn1Type.Sequence, list);
		}

		#endregion
	}
	#endregion
}
