/*
 * A CertificateVerify message that pairs a signature algorithm with signature bytes. The
 * constructor rejects a header of another type and a signature whose swjme is true, and passes the
 * algorithm to vrrsq.ucrmx before storing it. The shorter constructor supplies a null header,
 * which skips the header type check.
 */
using System;

namespace aymjo
{
	/// <summary>
	/// CertificateVerify message.
	/// </summary>
	internal class mjfjd : devum
	{
		public mjfjd(wxlnz p0, hrpzp p1, lpinh<byte> p2) : base(p0)
		{
			if (p0 != null && p0.fdapw != lfflc.oxodp)
			{
				throw new ArgumentException("header");
			}
			if (p2.swjme)
			{
				throw new ArgumentException("signature");
			}
			vrrsq.ucrmx(p1);
			this._signatureAlgorithm = p1;
			this._signature = p2;
		}

		public mjfjd(hrpzp p0, lpinh<byte> p1) : this(null, p0, p1)
		{
		}

		/// <summary>
		/// Gets the signature algorithm.
		/// </summary>
		public hrpzp kuqeq
		{
			get
			{
				base.sjedr();
				return this._signatureAlgorithm;
			}
		}

		/// <summary>
		/// Gets the signature.
		/// </summary>
		public lpinh<byte> jxduc
		{
			get
			{
				base.sjedr();
				return this._signature;
			}
		}

		public override string bynvz()
		{
			return "CertificateVerify";
		}

		public override string ToString()
		{
			return ccugp.kxoxz(this, new yfrbi()).ToString();
		}

		protected override int wvpcr()
		{
			// Four bytes precede the signature bytes, so a 64-byte signature gives a body length
			// of 4 + 64 = 68.
			return 4 + this.jxduc.tcgck;
		}

		protected override lfflc wcugm()
		{
			return lfflc.oxodp;
		}

		protected override gtekp<jdgku> qnlrq(wlwpi p0)
		{
			return p0.maaew(this);
		}

		/// <summary>
		/// Message type value.
		/// </summary>
		public const string zgmas = "CertificateVerify";

		private readonly hrpzp _signatureAlgorithm;

		[iiher]
		private lpinh<byte> _signature;
	}
}
