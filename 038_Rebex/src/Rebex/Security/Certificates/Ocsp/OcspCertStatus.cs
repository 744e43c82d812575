/*
 * Models the OCSP certificate status CHOICE as one implicitly tagged node. The node is built
 * either by the static factories when producing a status, or by the static CreateNode when a
 * decoder meets one of the alternatives. Every IAsn1Node call is forwarded to that wrapper, so
 * decoding and encoding share one ImplicitNode, and the status is read back from its tag.
 */
using System;
using Rebex.Security.Certificates.Extensions;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Certificates.Ocsp
{
	internal class OcspCertStatus : IAsn1Node
	{
		/// <summary>
		/// Its tag is the OcspCertStatusValue number, which Value casts back. Its inner node is a
		/// RevokedInfo only for revoked statuses.
		/// </summary>
		readonly ImplicitNode _inner;

		// CertStatus ::= CHOICE {
		//    good [0] IMPLICIT NULL,
		//    revoked[1] IMPLICIT RevokedInfo,
		//    unknown [2] IMPLICIT UnknownInfo }

		public bool IsValid { get { return this.Value == OcspCertStatusValue.Good; } }
		public OcspCertStatusValue Value { get { return (OcspCertStatusValue) _inner.Tag; } }
		/// <summary>
		/// Null for good and unknown statuses, whose inner node is a NullNode.
		/// </summary>
		public RevokedInfo RevokedInfo { get { return _inner.Inner as RevokedInfo; } }

		private OcspCertStatus(IAsn1Node inner, int tag, Asn1Type type)
		{
			_inner = new ImplicitNode(inner, tag, type);
		}

		/// <summary>
		/// Picks the alternative from the decoder's position: the three cases give good, revoked
		/// and unknown in that order. Any other position returns null, and the type and constructed
		/// arguments are ignored.
		/// </summary>
		internal static OcspCertStatus CreateNode(Asn1Type type, bool constructed, int position)
		{
			switch (position)
			{
				case 65536:
					return new OcspCertStatus(new NullNode(), (int) OcspCertStatusValue.Good, Asn1Type.Null);
				case 65537:
					// Starts with an empty RevokedInfo that the decoder then fills through the
					// forwarded calls.
					return new OcspCertStatus(new RevokedInfo(), (int) OcspCertStatusValue.Revoked, Asn1Type.Sequence);
				case 65538:
					return new OcspCertStatus(new NullNode(), (int) OcspCertStatusValue.Unknown, Asn1Type.Null);
			}

			return null;
		}

		public static OcspCertStatus CreateGoodStatus()
		{
			return new OcspCertStatus(new NullNode(), (int) OcspCertStatusValue.Good, Asn1Type.Null);
		}

		public static OcspCertStatus CreateRevokedStatus(RevocationReason revocationReason, DateTime revocationTime)
		{
			return new OcspCertStatus(
				new RevokedInfo(revocationReason, revocationTime),
				(int) OcspCertStatusValue.Revoked,
				Asn1Type.Sequence);
		}

		public static OcspCertStatus CreateUnknownStatus()
		{
			return new OcspCertStatus(new NullNode(), (int) OcspCertStatusValue.Unknown, Asn1Type.Null);
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			_inner.Begin(type, constructed, position);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			return _inner.CreateNode(type, constructed, position);
		}

		void IAsn1Node.Finish()
		{
			_inner.Finish();
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
			_inner.GrowNode(buffer, offset, count);
		}

		/// <summary>
		/// Writes the ImplicitNode wrapper rather than its inner node, so the alternative's tag
		/// goes into the output.
		/// </summary>
		void IAsn1Node.Save(Asn1Encoder output)
		{
			output.Write(_inner);
		}
	}
}
