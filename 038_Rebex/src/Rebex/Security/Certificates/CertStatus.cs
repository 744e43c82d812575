using System;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Status of a certificate in an OCSP response (good, revoked or unknown).
	/// </summary>
	public class CertStatus : IDerType
	{
		private readonly DerChoice choice;

		/// <summary>
		/// Gets the value indicating whether the certificate status is good.
		/// </summary>
		public bool IsGood
		{
			get { return Status == OcspCertStatusType.Good; }
		}

		/// <summary>
		/// Gets the kind of the status.
		/// </summary>
		public OcspCertStatusType Status
		{
			// The choice index is cast straight to the enum, so the index order 0, 1, 2 must match
			// the Good, Revoked and Unknown values of OcspCertStatusType.
			get { return (OcspCertStatusType)choice.Index; }
		}

		/// <summary>
		/// Gets the revocation information, or null when the certificate is not revoked.
		/// </summary>
		public RevokedInfo RevokedInfo
		{
			// Only the revoked alternative holds a RevokedInfo; the good and unknown alternatives
			// hold a null value, so the cast yields null for them.
			get { return choice.Value as RevokedInfo; }
		}

		private CertStatus(IDerType value, int index, Asn1Type type)
		{
			choice = new DerChoice(value, index, type);
		}

		/// <summary>
		/// Tags 65536 to 65538 select the alternatives 0, 1 and 2, each offset by 65536 like the
		/// other tagged fields in these files; any other tag returns null.
		/// </summary>
		internal static CertStatus Create(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 65536:
					return new CertStatus(new DerNull(), 0, Asn1Type.Null);
				case 65537:
					// The RevokedInfo is created empty here and is filled by the reader through
					// its own CreateChild calls.
					return new CertStatus(new RevokedInfo(), 1, Asn1Type.Sequence);
				case 65538:
					return new CertStatus(new DerNull(), 2, Asn1Type.Null);
				default:
					return null;
			}
		}

		/// <summary>
		/// Creates a 'good' status.
		/// </summary>
		public static CertStatus Good()
		{
			return new CertStatus(new DerNull(), 0, Asn1Type.Null);
		}

		/// <summary>
		/// Creates a 'revoked' status.
		/// </summary>
		public static CertStatus Revoked(RevocationReason reason, DateTime revocationTime)
		{
			return new CertStatus(new RevokedInfo(reason, revocationTime), 1, Asn1Type.Sequence);
		}

		/// <summary>
		/// Creates an 'unknown' status.
		/// </summary>
		public static CertStatus Unknown()
		{
			return new CertStatus(new DerNull(), 2, Asn1Type.Null);
		}

		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			choice.CheckTag(type, constructed, tag);
		}

		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			return choice.CreateChild(type, constructed, tag);
		}

		void IDerType.EndRead()
		{
			choice.EndRead();
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
			choice.ReadContent(buffer, offset, count);
		}

		void IDerType.Write(DerWriter writer)
		{
			writer.WriteChoice(choice);
		}
	}

	/// <summary>
	/// Revocation time and reason of a revoked certificate.
	/// </summary>
	public class RevokedInfo : IDerType
	{
		private DerGeneralizedTime revocationTime;
		private RevocationReason reason;
		private DerEnumerated reasonValue;

		/// <summary>
		/// Gets the revocation time.
		/// </summary>
		public DateTime RevocationTime
		{
			get { return revocationTime.ToDateTime(); }
		}

		/// <summary>
		/// Gets the revocation reason.
		/// </summary>
		public RevocationReason Reason
		{
			get { return reason; }
		}

		internal RevokedInfo()
		{
		}

		/// <summary>
		/// Creates a <see cref="RevokedInfo"/> instance.
		/// </summary>
		public RevokedInfo(RevocationReason reason, DateTime revocationTime)
		{
			this.revocationTime = new DerGeneralizedTime(revocationTime, Asn1Type.GeneralizedTime);
			this.reason = reason;
			// A reason of zero is never stored, so the optional reason field is left out of the
			// encoding; on reading, a missing field also yields zero.
			if (reason != 0)
				reasonValue = new DerEnumerated((int)reason);
		}

		void IDerType.CheckTag(Asn1Type type, bool constructed, int tag)
		{
			DerReader.CheckType(Asn1Type.Sequence, type, constructed);
		}

		IDerType IDerType.CreateChild(Asn1Type type, bool constructed, int tag)
		{
			switch (tag)
			{
				case 0:
					revocationTime = new DerGeneralizedTime();
					return revocationTime;
				// The reason is explicitly tagged 0, so the enumerated value is wrapped in
				// DerExplicit both when reading and when writing.
				case 65536:
					reasonValue = new DerEnumerated();
					return new DerExplicit(reasonValue, 0);
				default:
					return null;
			}
		}

		void IDerType.EndRead()
		{
			if (reasonValue != null)
				reason = (RevocationReason)reasonValue.Value.GetValueOrDefault(0);
		}

		void IDerType.ReadContent(byte[] buffer, int offset, int count)
		{
		}

		void IDerType.Write(DerWriter writer)
		{
			if (reasonValue == null)
			{
				writer.WriteSequence(new IDerType[] { revocationTime });
				return;
			}

			writer.WriteSequence(new IDerType[] { revocationTime, new DerExplicit(reasonValue, 0) });
		}
	}
}
