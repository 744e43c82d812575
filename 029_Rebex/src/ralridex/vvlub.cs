namespace ralridex
{
	using System;
	using System.Net.NetworkInformation;
	using System.Security;
	using System.Net.Sockets;

	/// <summary>
	/// Represents the exception that is thrown when an operation on the Rebex network library fails.
	/// </summary>
	public class vvlub : sktja
	{
		private const string ProxyStatusKey = "ProxyStatus";
		private const string ErrorCodeKey = "ErrorCode";

		/// <summary>
		/// Gets or sets the proxy status of a request.
		/// </summary>
		public xzhna uydbf
		{
			get
			{
				// Both values live in the exception's Data dictionary. When absent, the getters
				// fall back to khtyq and 0.
				if (base.Data[(object)ProxyStatusKey] is xzhna result)
				{
					return result;
				}
				return xzhna.khtyq;
			}
			set
			{
				// Setting the proxy status also recomputes cntbf, so the two always agree.
				base.Data[(object)ProxyStatusKey] = value;
				UpdateStatus();
			}
		}

		/// <summary>
		/// Gets or sets the error code of the underlying exception.
		/// </summary>
		public int aitew
		{
			get
			{
				if (base.Data[(object)ErrorCodeKey] is int result)
				{
					return result;
				}
				return 0;
			}
			set
			{
				base.Data[(object)ErrorCodeKey] = value;
			}
		}

		internal vvlub(string message, xzhna proxyStatus, int errorCode, Exception innerException)
			: base(message, innerException)
		{
			uydbf = proxyStatus;
			// Assigned after uydbf, so the explicit code wins over nothing else. Only these
			// constructors set it from an argument.
			aitew = errorCode;
		}

		internal vvlub(string message, xzhna proxyStatus, int errorCode)
			: base(message)
		{
			uydbf = proxyStatus;
			aitew = errorCode;
		}

		/// <summary>
		/// Initializes a new instance of the <b>NetworkingException</b> class.
		/// </summary>
		public vvlub(string message, xzhna proxyStatus)
			: base(message)
		{
			uydbf = proxyStatus;
		}

		/// <summary>
		/// Initializes a new instance of the <b>NetworkingException</b> class.
		/// </summary>
		public vvlub(string message, xzhna proxyStatus, Exception innerException)
			: base(message, innerException)
		{
			uydbf = proxyStatus;
			// Without a socket exception the error code stays at its default 0.
			if (innerException is SocketException ex)
			{
				aitew = utvcb.dngpe(ex);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <b>NetworkingException</b> class.
		/// </summary>
		public vvlub(SocketException innerException)
			: this(utvcb.knsnk(innerException), GetProxyStatus(innerException), innerException)
		{
		}

		internal vvlub(SocketException innerException, xzhna proxyStatus)
			: this(utvcb.knsnk(innerException), proxyStatus, innerException)
		{
		}

		private static xzhna GetProxyStatus(SocketException ex)
		{
			// These are Winsock error codes. 10051, 10060, 10061, 10064 and 10065 cover
			// unreachable network, timeout, refused connection, host down and unreachable host.
			// 10053 is a connection aborted locally, and 10057 is a socket that is not connected.
			// All others map to nlhte.
			switch (utvcb.dngpe(ex))
			{
			case 10051:
			case 10060:
			case 10061:
			case 10064:
			case 10065:
				return xzhna.uvnlm;
			case 10053:
				return xzhna.lbnkr;
			case 10057:
				return xzhna.vkymr;
			default:
				return xzhna.nlhte;
			}
		}

		/// <summary>
		/// Gets the error message for the specified <b>SocketException</b>.
		/// </summary>
		/// <param name="ex">Socket exception.</param>
		/// <returns>Networking exception text.</returns>
		public static string hgtyg(SocketException ex)
		{
			return utvcb.knsnk(ex);
		}

		private void UpdateStatus()
		{
			// Several proxy statuses share one cntbf value. Any status not listed falls to wpgub.
			switch (uydbf)
			{
			case xzhna.uvnlm:
			case xzhna.vkymr:
				cntbf = cwrex.awrii;
				break;
			case xzhna.lbnkr:
				cntbf = cwrex.ptksb;
				break;
			case xzhna.nlhte:
				cntbf = cwrex.esqmr;
				break;
			case xzhna.zkbps:
			case xzhna.qsmin:
				cntbf = cwrex.pliav;
				break;
			case xzhna.garhn:
				cntbf = cwrex.lqrtu;
				break;
			case xzhna.vwqde:
			case xzhna.bukax:
				cntbf = cwrex.asiqy;
				break;
			case xzhna.xgkgy:
				cntbf = cwrex.kxovy;
				break;
			case xzhna.qwfay:
				cntbf = cwrex.csens;
				break;
			default:
				cntbf = cwrex.wpgub;
				break;
			}
		}
	}
}
