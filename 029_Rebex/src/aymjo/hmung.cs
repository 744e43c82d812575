/*
 * A CertificateRequest handshake message that holds a request context and an extension set, and
 * itself implements jlcqf by forwarding each extension member to the p2 object given at
 * construction. The constructor requires non-null extensions and, when a header is given, requires
 * its type to be dkdky; the two-argument form passes a null header. The body length adds one byte
 * for the context length, the context bytes, two bytes for the extensions length, and fiekb() for
 * the extensions themselves. Disposing with p0 true also disposes the extension set before the
 * base cleanup.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace aymjo
{
	/// <summary>
	/// CertificateRequest
	/// </summary>
	internal class hmung : devum, jlcqf, IDisposable
	{
		public hmung(wxlnz p0, lpinh<byte> p1, jlcqf p2) : base(p0)
		{
			if (p2 == null)
			{
				throw new ArgumentNullException("extensions");
			}
			if (p0 != null && p0.fdapw != lfflc.dkdky)
			{
				throw new ArgumentException("header");
			}
			this._certificateRequestContext = p1;
			this._extensions = p2;
		}

		public hmung(lpinh<byte> p0, jlcqf p1) : this(null, p0, p1)
		{
		}

		/// <summary>
		/// Gets the certificate request context.
		/// </summary>
		public lpinh<byte> ojbvm
		{
			get
			{
				base.sjedr();
				return this._certificateRequestContext;
			}
		}

		/// <summary>
		/// Gets the extension messages.
		/// </summary>
		public IEnumerable<ohzsi> rspba
		{
			get
			{
				base.sjedr();
				return this._extensions.rspba;
			}
		}

		public ttjij<ohzsi> otbqq
		{
			get
			{
				base.sjedr();
				return this._extensions.otbqq;
			}
		}

		public int vkqvd
		{
			get
			{
				base.sjedr();
				return this._extensions.vkqvd;
			}
		}

		public ttjij<ohzsi> sykbg(xblaa p0)
		{
			base.sjedr();
			return this._extensions.sykbg(p0);
		}

		public int fiekb()
		{
			base.sjedr();
			return this._extensions.fiekb();
		}

		public bool yenhu(xblaa p0)
		{
			base.sjedr();
			return this._extensions.yenhu(p0);
		}

		public void dxkfr(ohzsi p0)
		{
			base.sjedr();
			this._extensions.dxkfr(p0);
		}

		public void babvp()
		{
			base.sjedr();
			this._extensions.babvp();
		}

		public bool oenhe()
		{
			base.sjedr();
			return !this._certificateRequestContext.swjme;
		}

		public override string bynvz()
		{
			base.sjedr();
			return lunkk;
		}

		public override string ToString()
		{
			base.sjedr();
			return ccugp.emqzd(this, new yfrbi()).ToString();
		}

		protected override gtekp<jdgku> qnlrq(wlwpi p0)
		{
			return p0.gqkno(this);
		}

		protected override int wvpcr()
		{
			// For example, an empty context and extensions whose fiekb() is 10 give 1 + 0 + 2 + 10
			// = 13.
			return 1 + this.ojbvm.tcgck + 2 + this.fiekb();
		}

		protected override lfflc wcugm()
		{
			return lfflc.dkdky;
		}

		protected override void yexzg(bool p0)
		{
			// The field is read once into a local, so the null check and the Dispose call act on
			// the same reference.
			jlcqf extensions = this._extensions;
			if (p0 && extensions != null)
			{
				extensions.Dispose();
			}
			base.yexzg(p0);
		}

		/// <summary>
		/// Message type value.
		/// </summary>
		public const string lunkk = "CertificateRequest";

		[iiher]
		private lpinh<byte> _certificateRequestContext;

		private jlcqf _extensions;
	}
}
