using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace jikdl
{
	/// <summary>
	/// Mutable settings that nyuau copies into the native connection-info structure.
	/// </summary>
	internal class zmmuy
	{
		public eqgpu.gmfkh kfdot
		{
			get
			{
				return this.parameters;
			}
			set
			{
				this.parameters = value;
			}
		}

		public eqgpu.xmeyn qzwhc
		{
			get
			{
				return this.proxyFlags;
			}
			set
			{
				this.proxyFlags = value;
			}
		}

		public eqgpu.smmnn ibxaf
		{
			get
			{
				return this.priority;
			}
			set
			{
				this.priority = value;
			}
		}

		public bool xouuj
		{
			get
			{
				return this.exclusive;
			}
			set
			{
				this.exclusive = value;
			}
		}

		public bool ovrvh
		{
			get
			{
				return this.disabled;
			}
			set
			{
				this.disabled = value;
			}
		}

		public Guid igjna
		{
			get
			{
				return this.destination;
			}
			set
			{
				this.destination = value;
			}
		}

		public IntPtr lznkr
		{
			get
			{
				return this.windowHandle;
			}
			set
			{
				this.windowHandle = value;
			}
		}

		public uint bcghl
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}

		public int prheg
		{
			get
			{
				return this.messageParameter;
			}
			set
			{
				this.messageParameter = value;
			}
		}

		public uint scswu
		{
			get
			{
				return this.maxCost;
			}
			set
			{
				this.maxCost = value;
			}
		}

		public uint jtzts
		{
			get
			{
				return this.minReceiveBandwidth;
			}
			set
			{
				this.minReceiveBandwidth = value;
			}
		}

		public uint eidqd
		{
			get
			{
				return this.maxConnectionLatency;
			}
			set
			{
				this.maxConnectionLatency = value;
			}
		}

		/// <summary>
		/// Builds a fresh structure on each call. The booleans become 0 or 1, and hrogi carries the
		/// marshalled size the native side expects.
		/// </summary>
		public eqgpu.goxqg nyuau()
		{
			return new eqgpu.goxqg
			{
				hrogi = Marshal.SizeOf(typeof(eqgpu.goxqg)),
				mehiv = Convert.ToInt32(this.ovrvh),
				cxobq = Convert.ToInt32(this.xouuj),
				wnlgj = this.qzwhc,
				ryzhu = this.kfdot,
				ffwnr = this.ibxaf,
				kkeqb = this.igjna,
				wtjhr = this.lznkr,
				ercem = this.prheg,
				lgrar = this.eidqd,
				cpivv = this.scswu,
				utgko = this.bcghl,
				ddyij = this.jtzts
			};
		}

		public zmmuy(Guid destination, eqgpu.smmnn priority, eqgpu.xmeyn proxy)
		{
			this.igjna = destination;
			// The flags always start as zrhgr only. Any other flag must be set through kfdot.
			this.kfdot = eqgpu.gmfkh.zrhgr;
			this.ibxaf = priority;
			this.qzwhc = proxy;
			this.xouuj = false;
			this.ovrvh = false;
			this.lznkr = IntPtr.Zero;
			this.bcghl = 0U;
			this.prheg = 0;
			this.eidqd = 0U;
			this.scswu = 0U;
			this.jtzts = 0U;
		}

		public zmmuy(Guid destination, eqgpu.smmnn priority) : this(destination, priority, eqgpu.xmeyn.yebxf)
		{
		}

		/// <summary>
		/// With no priority given, the priority defaults to bzwbp and the proxy flags to none.
		/// </summary>
		public zmmuy(Guid destination) : this(destination, eqgpu.smmnn.bzwbp)
		{
		}

		private eqgpu.gmfkh parameters;

		private eqgpu.xmeyn proxyFlags;

		private eqgpu.smmnn priority;

		private bool exclusive;

		private bool disabled;

		private Guid destination;

		private IntPtr windowHandle;

		private uint message;

		private int messageParameter;

		private uint maxCost;

		private uint minReceiveBandwidth;

		private uint maxConnectionLatency;
	}
}
