/*
 * Holds a list of lvhqj entries and a list of tqnle items, plus selection, protector and handshake
 * status taken from an optional odcbg. kihyf does the setup, from the constructor or after the
 * bare bomxl factory, and clears existing lists so an instance can be set up again. The status
 * properties are computed from the entries, mostly the first and last. fphns may release the first
 * entry's qvkix and then always calls the base sqnkh.
 */
using System.Collections.Generic;

using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace swhhl
{
	internal class ypcyd : jltag, oicls, asfdp
	{
		public ypcyd(urpyx<byte> data, int sequence, long offset, vmlce<odcbg> options, kdkur<int> completion, zcciv session, mbiow layer, int priority, bool defaultFlag) : base(pnfqw.xaquo, data, completion, sequence, offset, session, layer, priority)
		{
			this.kihyf(data, sequence, offset, options, completion, session, layer, priority, defaultFlag, null);
		}

		/// <summary>
		/// entries stays null until kihyf runs, so members that read the list throw on a bomxl
		/// instance before then.
		/// </summary>
		protected ypcyd()
		{
		}

		public vmlce<tecjv> bvxbk
		{
			get
			{
				return this.selection;
			}
			private set
			{
				this.selection = value;
			}
		}

		public evpcr jvwge
		{
			get
			{
				return this.protector;
			}
			private set
			{
				this.protector = value;
			}
		}

		public int? emaky
		{
			get
			{
				return this.overrideLimit;
			}
			set
			{
				this.overrideLimit = value;
			}
		}

		public IEnumerable<lvhqj> hnldt
		{
			get
			{
				return this.entries;
			}
		}

		public int fwmxx
		{
			get
			{
				return this.entries.Count;
			}
		}

		public bool trdye
		{
			get
			{
				// An empty list gives false whatever yzjwh.tpvwy would return.
				return this.entries.Count != 0 && yzjwh.tpvwy<lvhqj>(this.entries, (lvhqj item) => item.zcrvx == inafa.qbzbu);
			}
		}

		public bool mterd
		{
			get
			{
				return yzjwh.jaouf<lvhqj>(this.entries, (lvhqj item) => item.vncrj.caprc > 0 || item.qvkix.caprc > 0);
			}
		}

		public bool jdttq
		{
			get
			{
				return this.isHandshake;
			}
			private set
			{
				this.isHandshake = value;
			}
		}

		public void bglzo(lvhqj entry)
		{
			this.entries.Add(entry);
		}

		/// <summary>
		/// Returns emaky only when it is set and positive: 512 gives 512, while null, 0 or -5 give
		/// defaultValue.
		/// </summary>
		public int bmkpb(int defaultValue)
		{
			if (this.emaky != null && this.emaky.Value > 0)
			{
				return this.emaky.Value;
			}
			return defaultValue;
		}

		public void kihyf(urpyx<byte> data, int sequence, long offset, vmlce<odcbg> options, kdkur<int> completion, zcciv session, mbiow layer, int priority, bool defaultFlag, vhpvm<ypcyd> pool)
		{
			base.sjfat(pnfqw.xaquo, data, completion, sequence, offset, session, layer, priority);
			if (options.uehgu)
			{
				odcbg current = options.rlulc();
				this.bvxbk = current.bivis;
				this.jvwge = current.ycxcj;
				// True only when omjft is qncvh.ufhoe and the key schedule type is Handshake or
				// HandshakeLimited.
				this.jdttq = (current.omjft == qncvh.ufhoe && (current.qunhl == KeyScheduleType.Handshake || current.qunhl == KeyScheduleType.HandshakeLimited));
			}
			else
			{
				this.bvxbk = vmlce<tecjv>.dsfjo;
				this.jvwge = hstid.pmyoj;
				this.jdttq = false;
			}
			// Existing lists are cleared and kept when the instance is set up again; new lists
			// start with capacity 8.
			if (this.entries != null)
			{
				this.entries.Clear();
			}
			else
			{
				this.entries = new List<lvhqj>(InitialCapacity);
			}
			if (this.pendingItems != null)
			{
				this.pendingItems.Clear();
			}
			else
			{
				this.pendingItems = new List<tqnle>(InitialCapacity);
			}
			this.emaky = null;
			this.defaultFlag = defaultFlag;
			this.pool = pool;
		}

		protected override void kijmo()
		{
			this.entries.Clear();
			this.pendingItems.Clear();
		}

		protected override void fphns()
		{
			try
			{
				bool enabled = vsqaq.lvaqz;
				if (enabled)
				{
					int count = this.fwmxx;
					bool complete = this.trdye;
					if (!complete && count != 0)
					{
						lvhqj first = yzjwh.evget<lvhqj>(this.hnldt);
						// The first entry's qvkix goes to gmgga.vhgna only when trdye is false,
						// there is exactly one entry, and its kind is not ubvec; two entries keep
						// it.
						bool keep = count != 1 || first.eyonq == fttpd.ubvec;
						if (!keep)
						{
							gmgga.vhgna(first.qvkix);
						}
					}
				}
			}
			finally
			{
				// Runs even if the release step above throws.
				base.sqnkh();
			}
		}

		jltag oicls.stcgy
		{
			get
			{
				return this;
			}
		}

		fttpd oicls.yqxzw
		{
			get
			{
				// With no first entry, the kind falls back to fttpd.yrhfm.
				lvhqj first = yzjwh.wytpb<lvhqj>(this.entries);
				bool found = first != null;
				fttpd result;
				if (found)
				{
					result = first.eyonq;
				}
				else
				{
					result = fttpd.yrhfm;
				}
				return result;
			}
		}

		ypcyd oicls.apppg
		{
			get
			{
				return this;
			}
		}

		bool oicls.pkdxz
		{
			get
			{
				return this.trdye;
			}
		}

		public urpyx<byte> kueqh
		{
			get
			{
				lvhqj last = yzjwh.bmtyc<lvhqj>(this.entries);
				// Returns the last entry's dfngg only when that entry's kind is wfclx and its
				// zcrvx is not qbzbu; otherwise it returns urpyx<byte>.esccl.
				bool otherKind = last.eyonq != fttpd.wfclx;
				urpyx<byte> result;
				if (otherKind)
				{
					result = urpyx<byte>.esccl;
				}
				else
				{
					bool incomplete = last.zcrvx != inafa.qbzbu;
					if (incomplete)
					{
						result = last.dfngg;
					}
					else
					{
						result = urpyx<byte>.esccl;
					}
				}
				return result;
			}
		}

		List<tqnle> oicls.owshr
		{
			get
			{
				return this.pendingItems;
			}
		}

		public bool jqbby
		{
			get
			{
				// With no entries this is the defaultFlag set by kihyf; otherwise it is the
				// inverse of the last entry's vncrj.yoipz.
				return this.entries.Count == 0 ? this.defaultFlag : (!this.entries[this.entries.Count - 1].vncrj.yoipz);
			}
		}

		public static ypcyd bomxl()
		{
			return new ypcyd();
		}

		smsua asfdp.zcaju(daart visitor)
		{
			return visitor.upgqm(this);
		}

		private const int InitialCapacity = 8;

		private List<lvhqj> entries;

		private bool defaultFlag;

		private vhpvm<ypcyd> pool;

		private List<tqnle> pendingItems;

		private vmlce<tecjv> selection;

		private evpcr protector;

		private int? overrideLimit;

		private bool isHandshake;
	}
}
