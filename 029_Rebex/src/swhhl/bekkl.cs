/*
 * Holds one send item built from a grftf: its bytes, kind and state, plus settings and protector
 * taken from an optional odcbg. sigzh does the setup, called either from the public constructor or
 * after the bare mvvgj factory, so an instance can be set up again. fphns first disposes the held
 * option value through luuvn. Then, only when vsqaq.lvaqz is set, it releases the state object and
 * payload and calls the base sqnkh.
 */
using System;

namespace swhhl
{
	internal class bekkl : jltag, hovod, asfdp
	{
		public bekkl(grftf sendDataInfo, int sequence, long offset, vmlce<odcbg> options, kdkur<int> completion, zcciv session, mbiow layer, int priority) : base(pnfqw.iauqe, sendDataInfo.utfoi, completion, sequence, offset, session, layer, priority)
		{
			// The base constructor already received these arguments; sigzh repeats the base setup,
			// fills this class's fields and passes no pool.
			this.sigzh(sendDataInfo, sequence, offset, options, completion, session, layer, priority, null);
		}

		/// <summary>
		/// Leaves tykrd null, so sigzh must run before qeuzk or jznou are read.
		/// </summary>
		protected bekkl()
		{
		}

		public fttpd qeuzk
		{
			get
			{
				return this.tykrd.wnscl;
			}
		}

		public vmlce<object> jznou
		{
			get
			{
				return this.tykrd.iiipb;
			}
		}

		public vmlce<tpfvb> bcfzq
		{
			get
			{
				return this.settings;
			}
			private set
			{
				this.settings = value;
			}
		}

		public fzzgw hjnet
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

		public urpyx<byte> bjfnq
		{
			get
			{
				return this.payload;
			}
			private set
			{
				this.payload = value;
			}
		}

		public grftf tykrd { get; private set; }

		/// <summary>
		/// Disposes the option value unless the option is empty or the value reports khkws; once
		/// xnawi has set the release flag, the value returned by fvhjz is disposed instead.
		/// </summary>
		public virtual void luuvn()
		{
			vmlce<odcbg> current = this.options;
			bool empty = current.soxyx;
			if (!empty)
			{
				odcbg value = current.rlulc();
				bool released = value.khkws;
				if (!released)
				{
					bool release = this.releaseFlag;
					if (release)
					{
						value = value.fvhjz();
					}
					value.Dispose();
				}
			}
		}

		public virtual bekkl awpan(urpyx<byte> data)
		{
			this.bjfnq = data;
			return this;
		}

		public virtual void xnawi()
		{
			this.releaseFlag = true;
		}

		public void sigzh(grftf sendDataInfo, int sequence, long offset, vmlce<odcbg> options, kdkur<int> completion, zcciv session, mbiow layer, int priority, vhpvm<bekkl> pool)
		{
			bool flag = sendDataInfo == null;
			if (flag)
			{
				throw new ArgumentNullException("sendDataInfo");
			}
			base.sjfat(pnfqw.iauqe, sendDataInfo.utfoi, completion, sequence, offset, session, layer, priority);
			this.tykrd = sendDataInfo;
			this.options = options;
			// Without an option, settings and protector fall back to vmlce<tpfvb>.dsfjo and
			// hstid.pmyoj.
			bool present = options.uehgu;
			if (present)
			{
				odcbg current = options.rlulc();
				this.bcfzq = current.jvftm;
				this.hjnet = current.ycxcj;
			}
			else
			{
				this.bcfzq = vmlce<tpfvb>.dsfjo;
				this.hjnet = hstid.pmyoj;
			}
			// Cleared here because sigzh can run again on an instance that already had xnawi
			// called.
			this.releaseFlag = false;
			this.pool = pool;
		}

		protected override void fphns()
		{
			// Runs whether or not vsqaq.lvaqz is set; the state, payload and base release below
			// only happen when it is.
			this.luuvn();
			bool flag = !vsqaq.lvaqz;
			if (!flag)
			{
				bool flag2 = this.qeuzk == fttpd.ubvec;
				if (flag2)
				{
					bool present = this.jznou.uehgu;
					if (present)
					{
						(this.jznou.rlulc() as atmke).Dispose();
					}
				}
				gmgga.vhgna(this.bjfnq);
				base.sqnkh();
			}
		}

		protected override void kijmo()
		{
			this.bjfnq = urpyx<byte>.esccl;
		}

		smsua asfdp.zcaju(daart visitor)
		{
			return visitor.aovgk(this);
		}

		bekkl hovod.paynq
		{
			get
			{
				return this;
			}
		}

		int hovod.vprlv
		{
			get
			{
				return this.awfib.caprc;
			}
		}

		public static bekkl mvvgj()
		{
			return new bekkl();
		}

		private vmlce<odcbg> options;

		private vhpvm<bekkl> pool;

		private volatile bool releaseFlag;

		private vmlce<tpfvb> settings;

		private fzzgw protector;

		private urpyx<byte> payload;
	}
}
