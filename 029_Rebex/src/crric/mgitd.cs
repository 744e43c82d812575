/*
 * Exception type for proxy and socket failures that keeps a proxy status and a numeric error code
 * in its Data entries and derives the base class's adbzr value from the status. Setting ccsxk
 * always reruns UpdateStatus, so every constructor that assigns a status also sets adbzr. The
 * socket-based constructors take the message and error code from amrry and choose the status from
 * the socket error code.
 */
namespace crric
{
	using System;
	using System.IO.Compression;
	using System.Net.NetworkInformation;
	using System.Net.Security;
	using System.Net.Sockets;
	using System.Runtime.ExceptionServices;
	using System.Security.Authentication;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Timers;

	public class mgitd : nhhun
	{
		public pgehn ccsxk
		{
			get
			{
				// If the Data entry is missing or is not a pgehn, bdoiz is returned instead.
				object 
				obj = Data[ProxyStatusKey];
				if (obj is pgehn)
					return (pgehn)obj;

				return pgehn.bdoiz;
			}
			set
			{
				Data[ProxyStatusKey] = value;
				UpdateStatus();
			}
		}

		public int coofg
		{
			get
			{
				// Returns 0 when no error code was stored, as happens with the public
				// message-and-status constructor.
				object 
				obj = Data[ErrorCodeKey];
				if (obj is int)
					return (int)obj;

				return 0;
			}
			set
			{
				Data[ErrorCodeKey] = value;
			}
		}

		internal mgitd(string message, pgehn proxyStatus, int errorCode, Exception innerException) : base(message, innerException)
		{
			this.ccsxk = proxyStatus;
			this.coofg = errorCode;
		}

		internal mgitd(string message, pgehn proxyStatus, int errorCode) : base(message)
		{
			this.ccsxk = proxyStatus;
			this.coofg = errorCode;
		}

		public mgitd(string message, pgehn proxyStatus) : base(message)
		{
			this.ccsxk = proxyStatus;
		}

		/// <summary>
		/// Only a SocketException inner exception supplies an error code; any other inner exception
		/// leaves coofg at 0.
		/// </summary>
		public mgitd(string message, pgehn proxyStatus, Exception innerException) : base(message, innerException)
		{
			this.ccsxk = proxyStatus;
			SocketException 
			obj = innerException as SocketException;
			if (obj != null)
				this.coofg = amrry.yrssb(obj);
		}

		/// <summary>
		/// Chains to the inner-exception constructor, so the socket error code also ends up in
		/// coofg.
		/// </summary>
		public mgitd(SocketException socketException) : this(amrry.hgeoy(socketException), GetProxyStatus(socketException), socketException)
		{
		}

		internal mgitd(SocketException socketException, pgehn proxyStatus) : this(amrry.hgeoy(socketException), proxyStatus, socketException)
		{
		}

		private static pgehn GetProxyStatus(SocketException socketException)
		{
			// Several codes share one status, and any code not listed falls to andig.
			switch (amrry.yrssb(socketException))
			{
				case 10051:
				case 10060:
				case 10061:
				case 10064:
				case 10065:
					return pgehn.osfmv;
				case 10053:
					return pgehn.qigeh;
				case 10057:
					return pgehn.aywma;
				default:
					return pgehn.andig;
			}
		}

		public static string spsfv(SocketException socketException)
		{
			return amrry.hgeoy(socketException);
		}

		private void UpdateStatus()
		{
			// Statuses map many-to-one onto pvsfa values; any status not listed, including the
			// bdoiz default, yields yltgg.
			switch (this.ccsxk)
			{
				case pgehn.rzeln:
				case pgehn.zzdyw:
					base.adbzr = pvsfa.lknsd;
					return;
				case pgehn.obezr:
				case pgehn.ewbxt:
					base.adbzr = pvsfa.wmwag;
					return;
				case pgehn.qigeh:
					base.adbzr = pvsfa.sfcmj;
					return;
				case pgehn.osfmv:
				case pgehn.aywma:
					base.adbzr = pvsfa.hrabu;
					return;
				case pgehn.andig:
					base.adbzr = pvsfa.jjiuk;
					return;
				case pgehn.svpvx:
					base.adbzr = pvsfa.jinbx;
					return;
				case pgehn.cdzyf:
					base.adbzr = pvsfa.fnvzw;
					return;
				case pgehn.yyjvi:
					base.adbzr = pvsfa.qvuky;
					return;
				default:
					base.adbzr = pvsfa.yltgg;
					return;
			}
		}

		private const string ProxyStatusKey = "ProxyStatus";

		private const string ErrorCodeKey = "ErrorCode";
	}
}
