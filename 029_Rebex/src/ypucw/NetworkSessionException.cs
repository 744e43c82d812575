/*
 * Keeps network failure facts (status, socket error code, whether that code is known, a detail
 * string and a context object) in the exception's Data dictionary under keys from go.hd, and reads
 * them back with fallback defaults. The constructors chain into one another. The copying
 * constructor wraps another instance and uses Initialize to store its status, code and detail
 * along with a derived category, the numeric code text and the code name.
 */
using System;
using System.Globalization;

namespace ypucw
{
	public partial class NetworkSessionException : fojop
	{
		[NonSerialized]
		private string messageFormat;

		public uhfzt Status
		{
			get
			{
				// If the entry is missing or holds another type, uhfzt.mkmmt is returned.
				object obj2 = Data[go.hd(18)];
				if (obj2 is uhfzt)
				{
					return (uhfzt)obj2;
				}
				return uhfzt.mkmmt;
			}
		}

		internal zqdsu SocketErrorCode
		{
			get
			{
				// If the entry is missing or holds another type, zqdsu.meblz is returned, which
				// GetErrorCodeName turns into "ESUCCESS".
				object obj2 = Data[go.hd(4)];
				if (obj2 is zqdsu)
				{
					return (zqdsu)obj2;
				}
				return zqdsu.meblz;
			}
		}

		internal bool IsSocketErrorCodeKnown
		{
			get
			{
				object obj2 = Data[go.hd(254)];
				if (obj2 is bool)
				{
					return (bool)obj2;
				}
				return false;
			}
		}

		/// <summary>
		/// True if the code was flagged as known, even when it equals meblz, or if any other code
		/// is stored.
		/// </summary>
		internal bool IsSocketError => IsSocketErrorCodeKnown || SocketErrorCode != zqdsu.meblz;

		internal string Detail
		{
			get
			{
				return Data[go.hd(240)] as string;
			}
			set
			{
				Data[go.hd(240)] = value;
			}
		}

		public nsmzo GetContext()
		{
			return Data[go.hd(233)] as nsmzo;
		}

		internal void SetContext(nsmzo p0)
		{
			Data[go.hd(233)] = p0;
		}

		internal string MessageFormat
		{
			get
			{
				return messageFormat;
			}
			set
			{
				messageFormat = value;
			}
		}

		internal string FormatMessage()
		{
			// With no format set, Message comes back unchanged; otherwise the format and Message
			// both go to etbij.ahsoe.
			string format = messageFormat;
			if (format == null)
			{
				return Message;
			}
			return etbij.ahsoe(format, Message);
		}

		private static string BuildSocketErrorMessage(zqdsu p0, bool p1, string p2)
		{
			string text = p0 switch
			{
				zqdsu.mtulp => "EHOSTUNKNOWN (Host lookup failed)", 
				zqdsu.mnbms => "ECONNABORTED (Connection aborted)", 
				zqdsu.jhtcf => "ECONNREFUSED (Connection refused)", 
				zqdsu.zacoq => "ENETDOWN (Network is down)", 
				zqdsu.rovhy => "ENETUNREACH (Network is unreachable)", 
				zqdsu.vlkqq => "ENOMEM (Not enough memory)", 
				zqdsu.tgnvv => "ENOSR (Insufficient streams resources)", 
				zqdsu.cfmvr => "EOPNOTSUPP (Protocol not supported)", 
				zqdsu.xykgq => "EPROTO (Protocol error)", 
				zqdsu.fyaue => "ETIME (Socket timeout)", 
				zqdsu.gbfdr => "ENOTCONN (Not connected to remote host)", 
				zqdsu.iafra => "EPIPE (Write to closed socket)", 
				zqdsu.hppbe => "EFAULT (Message too big)", 
				zqdsu.jlxea => "ESHUTDOWN (Connection has been shut down gracefully)", 
				_ => "Unknown error " + (int)p0, 
			};
			// For example, jhtcf with p1 true and p2 "x" gives "Network error,
			// SocketError.SocketErrorCode (ECONNREFUSED (Connection refused)): x". Unlisted codes
			// show "Unknown error " plus their integer value.
			return "Network error, SocketError." + (p1 ? "SocketErrorCode" : "Unknown") + " (" + text + "): " + p2;
		}

		internal NetworkSessionException(zqdsu p0, bool p1, string p2)
			: this(p0, p1, BuildSocketErrorMessage(p0, p1, p2), null)
		{
		}

		/// <summary>
		/// These overloads always mark the socket code as not known.
		/// </summary>
		internal NetworkSessionException(zqdsu p0, string p1)
			: this(p0, false, p1, null)
		{
		}

		internal NetworkSessionException(zqdsu p0, string p1, Exception p2)
			: this(p0, false, p1, p2)
		{
		}

		internal NetworkSessionException(uhfzt p0, string p1)
			: this(p1, null, p0)
		{
		}

		/// <summary>
		/// The wrapper takes the inner exception's formatted message, keeps the inner exception as
		/// its cause, and copies its status, known flag and code.
		/// </summary>
		internal NetworkSessionException(NetworkSessionException p0)
			: base(p0.FormatMessage(), p0)
		{
			Initialize(p0.Status, p0.IsSocketErrorCodeKnown, p0.SocketErrorCode, p0);
		}

		public NetworkSessionException()
			: this(null, null)
		{
		}

		public NetworkSessionException(string p0)
			: this(p0, null)
		{
		}

		public NetworkSessionException(string p0, Exception p1)
			: this(p0, p1, uhfzt.mkmmt)
		{
		}

		private void Initialize(uhfzt p0, bool p1, zqdsu p2, Exception p3)
		{
			// Each status maps to a quuzf category. mgmar and nezrs share ypiwr, and mkmmt and
			// unlisted statuses fall back to fzofo.
			quuzf n;
			switch (p0)
			{
			case uhfzt.mkmmt:
			default:
				n = quuzf.fzofo;
				break;
			case uhfzt.nagud:
				n = quuzf.dblws;
				break;
			case uhfzt.lfadd:
				n = quuzf.xyuwp;
				break;
			case uhfzt.mgmar:
			case uhfzt.nezrs:
				n = quuzf.ypiwr;
				break;
			case uhfzt.uolun:
				n = quuzf.cvobx;
				break;
			case uhfzt.inhzi:
				n = quuzf.tejea;
				break;
			case uhfzt.ogprt:
				n = (quuzf)1;
				break;
			}
			Data[go.hd(18)] = p0;
			Data[go.hd(4)] = p2;
			Data[go.hd(254)] = p1;
			Data[go.hd(25278)] = n;
			// Stores the code as invariant-culture decimal text, so the digits do not depend on
			// the current culture.
			Data[go.hd(25269)] = ((int)p2).ToString(CultureInfo.InvariantCulture);
			Data[go.hd(25258)] = GetErrorCodeName(p2);
			// Detail is copied only from an inner NetworkSessionException whose Detail is
			// non-null, so a null never overwrites it.
			NetworkSessionException val = p3 as NetworkSessionException;
			if (val != null)
			{
				string obj = val.Detail;
				if (obj != null)
				{
					Detail = obj;
				}
			}
		}

		private static string GetErrorCodeName(zqdsu p0)
		{
			// Unlisted codes yield their integer value as invariant-culture text.
			return p0 switch
			{
				zqdsu.wbmra => "ENOTDIR", 
				zqdsu.meblz => "ESUCCESS", 
				zqdsu.mtulp => "EHOSTUNKNOWN", 
				zqdsu.mnbms => "ECONNABORTED", 
				zqdsu.jhtcf => "ECONNREFUSED", 
				zqdsu.lnxov => "ENOTEMPTY", 
				zqdsu.zacoq => "ENETDOWN", 
				zqdsu.rovhy => "ENETUNREACH", 
				zqdsu.vlkqq => "ENOMEM", 
				zqdsu.tgnvv => "ENOSR", 
				zqdsu.cfmvr => "EOPNOTSUPP", 
				zqdsu.xykgq => "EPROTO", 
				zqdsu.fyaue => "ETIME", 
				zqdsu.gbfdr => "ENOTCONN", 
				zqdsu.iafra => "EPIPE", 
				zqdsu.hppbe => "EFAULT", 
				zqdsu.jlxea => "ESHUTDOWN", 
				_ => ((int)p0).ToString(CultureInfo.InvariantCulture), 
			};
		}
	}
}
