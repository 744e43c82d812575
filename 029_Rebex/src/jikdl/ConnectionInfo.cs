using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;

namespace jikdl
{
	/// <summary>
	/// Mutable settings that ToCLikeStructure copies into the native connection-info structure.
	/// </summary>
	internal class ConnectionInfo
	{
		public nf_lib.ConnMgrParams Parameters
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

		public nf_lib.ConnMgrFlags Flags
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

		public nf_lib.ConnMgrPriority Priority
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

		public bool IsExclusive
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

		public bool IsDisabled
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

		public Guid DestNetId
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

		public IntPtr Hwnd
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

		public uint MessageCode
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

		public int LParam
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

		public uint MaxCost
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

		public uint MinRcvBw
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

		public uint MaxConnLatency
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
		/// Builds a fresh structure on each call. The booleans become 0 or 1, and cbSize carries the
		/// marshalled size the native side expects.
		/// </summary>
		public nf_lib.CONNMGR_CONNECTIONINFO ToCLikeStructure()
		{
			return new nf_lib.CONNMGR_CONNECTIONINFO
			{
				cbSize = Marshal.SizeOf(typeof(nf_lib.CONNMGR_CONNECTIONINFO)),
				bDisabled = Convert.ToInt32(this.IsDisabled),
				bExclusive = Convert.ToInt32(this.IsExclusive),
				dwFlags = this.Flags,
				dwParams = this.Parameters,
				dwPriority = this.Priority,
				guidDestNet = this.DestNetId,
				hWnd = this.Hwnd,
				lParam = this.LParam,
				ulMaxConnLatency = this.MaxConnLatency,
				ulMaxCost = this.MaxCost,
				uMsg = this.MessageCode,
				ulMinRcvBw = this.MinRcvBw
			};
		}

		public ConnectionInfo(Guid destination, nf_lib.ConnMgrPriority priority, nf_lib.ConnMgrFlags proxy)
		{
			this.DestNetId = destination;
			// The flags always start as zrhgr only. Any other flag must be set through Parameters.
			this.Parameters = nf_lib.ConnMgrParams.zrhgr;
			this.Priority = priority;
			this.Flags = proxy;
			this.IsExclusive = false;
			this.IsDisabled = false;
			this.Hwnd = IntPtr.Zero;
			this.MessageCode = 0U;
			this.LParam = 0;
			this.MaxConnLatency = 0U;
			this.MaxCost = 0U;
			this.MinRcvBw = 0U;
		}

		public ConnectionInfo(Guid destination, nf_lib.ConnMgrPriority priority) : this(destination, priority, nf_lib.ConnMgrFlags.yebxf)
		{
		}

		/// <summary>
		/// With no priority given, the priority defaults to bzwbp and the proxy flags to none.
		/// </summary>
		public ConnectionInfo(Guid destination) : this(destination, nf_lib.ConnMgrPriority.bzwbp)
		{
		}

		private nf_lib.ConnMgrParams parameters;

		private nf_lib.ConnMgrFlags proxyFlags;

		private nf_lib.ConnMgrPriority priority;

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
