/*
 * Holds the settings for starting a handshake together with a beivb collection of rubue entries.
 * The constructor rejects null settings and takes the requested group from the settings' abcqc
 * member. tgesu, ycexn, qaedn, qgzpi and fgvis all forward to that collection. Like cstgi, it
 * reports a zero length and an ehsep of true, so iiuhw.nlwlp refuses to serialize it.
 */
using System;
using System.Collections.Generic;

namespace aymjo
{
	/// <summary>
	/// ClientStartHandshake
	/// </summary>
	internal class ghquf : devum
	{
		[iiher]
		private lpinh<ushort> _requestedGroup;

		private readonly deypo _handshakeSettings;

		private beivb _clientKeyExchange;

		public ghquf(deypo p0)
		{
			if (p0 == null)
			{
				throw new ArgumentNullException("handshakeSettings");
			}
			this._handshakeSettings = p0;
			// This reads through the qpwji property, which returns _handshakeSettings, so it must
			// stay after the assignment above or it would dereference null.
			this._requestedGroup = qpwji.abcqc;
			this._clientKeyExchange = new beivb();
		}

		/// <summary>
		/// Gets the handshake settings.
		/// </summary>
		public deypo qpwji
		{
			get
			{
				base.sjedr();
				return this._handshakeSettings;
			}
		}

		/// <summary>
		/// Gets the requested group of ephemeral public key.
		/// </summary>
		public lpinh<ushort> ucbxl
		{
			get
			{
				base.sjedr();
				return this._requestedGroup;
			}
		}

		public override bool ehsep
		{
			get
			{
				base.sjedr();
				return true;
			}
		}

		public IEnumerable<rubue> fgvis
		{
			get
			{
				base.sjedr();
				return this._clientKeyExchange.gphcg;
			}
		}

		public void tgesu(rubue p0)
		{
			base.sjedr();
			this._clientKeyExchange.vinum(p0);
		}

		public rubue ycexn(qkbtv p0)
		{
			base.sjedr();
			return this._clientKeyExchange.hijtm(p0);
		}

		public bool qaedn(qkbtv p0)
		{
			base.sjedr();
			return this._clientKeyExchange.yijwa(p0);
		}

		public void qgzpi()
		{
			base.sjedr();
			this._clientKeyExchange.gsxnh();
		}

		public override string bynvz()
		{
			base.sjedr();
			return "ClientStartHandshake";
		}

		protected override gtekp<jdgku> qnlrq(wlwpi p0)
		{
			return p0.lnmfn(this);
		}

		protected override int wvpcr()
		{
			return 0;
		}

		protected override lfflc wcugm()
		{
			return lfflc.zzprv;
		}

		/// <summary>
		/// Only disposal with p0 true touches the collection, by calling qgzpi, which forwards to
		/// gsxnh on it.
		/// </summary>
		protected override void yexzg(bool p0)
		{
			if (p0)
			{
				this.qgzpi();
			}
		}
	}
}
