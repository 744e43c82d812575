/*
 * Holds the revocation time and optional reason of a revoked certificate, built either from values
 * for encoding or empty for the decoder to fill. The reason is kept both as an enum and as the
 * EnumeratedNode that gets encoded. Finish copies the decoded node into the enum, and Save writes
 * the reason only when that node exists.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Certificates.Ocsp
{
	internal class RevokedInfo : IAsn1Node
	{
		TimeNode _revocationTime;
		RevocationReason _revocationReason;
		EnumeratedNode _revocationReasonRaw;

		// RevokedInfo ::= SEQUENCE {
		//    revocationTime GeneralizedTime,
		//    revocationReason [0] EXPLICIT CRLReason OPTIONAL }

		public DateTime RevocationTime { get { return _revocationTime.ToDateTime(); } }
		public RevocationReason Reason { get { return _revocationReason; } }

		internal RevokedInfo()
		{
		}

		public RevokedInfo(RevocationReason revocationReason, DateTime revocationTime)
		{
			_revocationTime = new TimeNode(revocationTime, Asn1Type.GeneralizedTime);
			_revocationReason = revocationReason;
			// An Unspecified reason leaves the raw node null, so Save omits the optional reason
			// field.
			if (revocationReason != RevocationReason.Unspecified)
			{
				_revocationReasonRaw = new EnumeratedNode((int) revocationReason);
			}
		}

		void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
		{
			Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
		{
			// Position 0 is the time. The other handled case is the explicitly tagged reason,
			// which keeps the inner EnumeratedNode so Finish can read it; other positions return
			// null.
			switch (position)
			{
				case 0:
					_revocationTime = new TimeNode();
					return _revocationTime;

				case 65536:
					_revocationReasonRaw = new EnumeratedNode();
					return new ExplicitNode(_revocationReasonRaw, 0);
			}

			return null;
		}

		void IAsn1Node.Finish()
		{
			if (_revocationReasonRaw != null)
			{
				// A decoded node without a single value yields 0 cast to RevocationReason.
				_revocationReason = (RevocationReason) _revocationReasonRaw.SingleValue.GetValueOrDefault();
			}
		}

		void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
		{
		}

		void IAsn1Node.Save(Asn1Encoder output)
		{
			if (_revocationReasonRaw == null)
			{
				output.WriteSequence(
					_revocationTime
					);
			}
			else
			{
				output.WriteSequence(
					_revocationTime,
					new ExplicitNode(
						_revocationReasonRaw,
						0
						)
					);
			}
		}
	}
}
