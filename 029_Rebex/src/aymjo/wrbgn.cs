using System;

namespace aymjo
{
	/// <summary>
	/// <c>Certificate</c> message.
	/// </summary>
	/// <remarks>
	/// <para><c>Certificate</c> message represents the certificate chain.</para>
	/// </remarks>
	internal class wrbgn : devum
	{
		/// <summary>
		/// A null header is allowed (see the two-argument constructor). Any header that is given
		/// must carry the Certificate type.
		/// </summary>
		public wrbgn(wxlnz p0, lpinh<byte> p1, lpinh<qfuoa> p2) : base(p0)
		{
			if (p0 != null && p0.fdapw != lfflc.vkibc)
			{
				throw new ArgumentException("header");
			}
			this._requestContext = p1;
			this._certificateList = p2;
		}

		public wrbgn(lpinh<byte> p0, lpinh<qfuoa> p1) : this(null, p0, p1)
		{
		}

		/// <summary>
		/// Gets the certificate request context.
		/// </summary>
		public lpinh<byte> ouxnd
		{
			get
			{
				base.sjedr();
				return this._requestContext;
			}
		}

		/// <summary>
		/// Gets the certificate list.
		/// </summary>
		public lpinh<qfuoa> yrlxn
		{
			get
			{
				base.sjedr();
				return this._certificateList;
			}
		}

		protected override int wvpcr()
		{
			// Body size is one byte for the context length, the context itself, and three bytes
			// for the list length, followed by the list entries.
			return 1 + ouxnd.tcgck + 3 + ieitb.vyghd(yrlxn);
		}

		protected override lfflc wcugm()
		{
			return lfflc.vkibc;
		}

		public override string bynvz()
		{
			base.sjedr();
			return zhwlc;
		}

		protected override gtekp<jdgku> qnlrq(wlwpi p0)
		{
			return p0.yjggp(this);
		}

		public override string ToString()
		{
			return ccugp.awivj(this, new yfrbi()).ToString();
		}

		/// <summary>
		/// Message type.
		/// </summary>
		public const string zhwlc = "Certificate";

		[iiher]
		private lpinh<byte> _requestContext;

		[iiher]
		private lpinh<qfuoa> _certificateList;
	}
}
