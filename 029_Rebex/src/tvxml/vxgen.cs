/*
 * Provides a proxy exception and a direct TCP connector that can also accept one incoming
 * connection. The exception keeps its proxy status and a type-specific error code in its Data
 * dictionary, and every status assignment re-derives the inherited unvdf code. The connector turns
 * a DnsEndPoint into an IP endpoint before connecting. To accept, neqjt must run first to create
 * and listen on a socket, then jqykj blocks for one connection, while aaexq may close a listener
 * still pending; the jehbv lock guards that shared socket field.
 */
namespace tvxml;

using System.Net;
using System.Threading.Tasks;
using System;
using System.Net.Sockets;

/// <summary>
/// HTTP proxy exception.
/// </summary>
public class owhzo : zhaok
{
	const string ProxyStatusKey = "ProxyStatus";
	const string ErrorCodeKey = "ErrorCode";

	/// <summary>
	/// Gets proxy status.
	/// </summary>
	public juegn srfjl
	{
		get
		{
			// A missing or wrongly typed entry yields juegn.ibxxj instead of throwing.
			object vtt = Data[ProxyStatusKey];
			return vtt is juegn ? (juegn)vtt : juegn.ibxxj;
		}
		set
		{
			Data[ProxyStatusKey] = value;
			// Constructors assign the status through this setter too, so unvdf always follows the
			// latest status.
			UpdateErrorCode();
		}
	}

	/// <summary>
	/// Gets type-specific error code.
	/// </summary>
	public int kttno
	{
		get
		{
			object vtt = Data[ErrorCodeKey];
			// A missing entry reads as 0, as when the inner exception is not a SocketException.
			return vtt is int ? (int)vtt : 0;
		}
		set
		{
			Data[ErrorCodeKey] = value;
		}
	}

	internal owhzo(string message, juegn proxyStatus, int errorCode, Exception inner)
		: base(message, inner)
	{
		srfjl = proxyStatus;
		kttno = errorCode;
	}

	internal owhzo(string message, juegn proxyStatus, int errorCode)
		: base(message)
	{
		srfjl = proxyStatus;
		kttno = errorCode;
	}

	/// <summary>
	/// Constructs a new instance of this class.
	/// </summary>
	public owhzo(string message, juegn status)
		: base(message)
	{
		srfjl = status;
	}

	/// <summary>
	/// Constructs a new instance of this class.
	/// </summary>
	public owhzo(string message, juegn status, Exception inner)
		: base(message, inner)
	{
		srfjl = status;
		if (inner is SocketException exSocket)
		{
			this.kttno = kimzl.kbvan(exSocket);
		}
	}

	/// <summary>
	/// Constructs a new instance of this class.
	/// </summary>
	public owhzo(SocketException ex) : this(kimzl.bhisn(ex), owhzo.GetProxyStatus(ex), ex)
	{
	}

	internal owhzo(SocketException ex, juegn proxyStatus) : this(kimzl.bhisn(ex), proxyStatus, ex)
	{
	}

	/// <summary>
	/// Maps a socket error code to a proxy status. For example, 10061 (connection refused) gives
	/// juegn.korne, and any code not listed gives juegn.qnfnm.
	/// </summary>
	static private juegn GetProxyStatus(SocketException ex)
	{
		switch (kimzl.kbvan(ex))
		{
			case 10051: // WSAENETUNREACH
			case 10060: // WSAETIMEDOUT
			case 10061: // WSAECONNREFUSED
			case 10064: // WSAEHOSTDOWN
			case 10065: // WSAEHOSTUNREACH
				return juegn.korne;
			case 10053: // WSAECONNABORTED
				return juegn.cldyu;
			case 10057: // WSAENOTCONN
				return juegn.yarcc;

			default:
				return juegn.qnfnm;
		}
	}

	/// <summary>
	/// Gets unified error message in English.
	/// </summary>
	static public string lgaru(SocketException ex)
	{
		return kimzl.bhisn(ex);
	}

	void UpdateErrorCode()
	{
		punzs code;
		switch (srfjl)
		{
			case juegn.korne:
			case juegn.yarcc:
				code = punzs.bzbse;
				break;

			case juegn.cldyu:
				code = punzs.dudfs;
				break;

			case juegn.qnfnm:
				code = punzs.drwrk;
				break;

			case juegn.uwiyj:
			case juegn.yhsvh:
				code = punzs.sjinu;
				break;

			case juegn.gotro:
				code = punzs.ifiul;
				break;

			case juegn.ialoh:
			case juegn.wtzxj:
				code = punzs.kitic;
				break;

			case juegn.ibxxj:
				code = punzs.kkczx;
				break;

			case juegn.jgvxq:
				code = punzs.jnyxi;
				break;

			case juegn.mnsna:
				code = punzs.xajat;
				break;

			// Statuses not listed fall back to the same code as juegn.ibxxj.
			default:
				code = punzs.kkczx;
				break;
		}
		unvdf = code;
	}
}

internal class bxgnj : ahioj
{
	Socket listenSocket;

	public int? zxgcm
	{
		get { return ttadu; }
		set { ttadu = value; }
	}

	public int? ghthe
	{
		get { return iidgw; }
		set { iidgw = value; }
	}

	/// <summary>
	/// Only IPEndPoint or DnsEndPoint targets are accepted. A DNS target is resolved through czhij,
	/// which is passed juegn.uwiyj, and the resolved IP endpoint is what gets connected and
	/// returned.
	/// </summary>
	public override EndPoint gsmbv(EndPoint target)
	{
		if (!(target is IPEndPoint endPoint))
		{
			DnsEndPoint dnsTarget = target as DnsEndPoint;
			if (dnsTarget == null)
			{
				throw new owhzo("Unsupported endpoint.", juegn.ibxxj);
			}

			endPoint = czhij(dnsTarget.Host, dnsTarget.Port, juegn.uwiyj);
		}

		zgsnd(endPoint);
		return endPoint;
	}

	/// <summary>
	/// Asynchronous counterpart of gsmbv, with the same endpoint rules.
	/// </summary>
	public async Task<EndPoint> xmmmm(EndPoint target)
	{
		if (!(target is IPEndPoint endPoint))
		{
			DnsEndPoint dnsTarget = target as DnsEndPoint;
			if (dnsTarget == null)
			{
				throw new owhzo("Unsupported endpoint.", juegn.ibxxj);
			}

			endPoint = await this.uhcoa(dnsTarget.Host, dnsTarget.Port, juegn.uwiyj).ConfigureAwait(false);
		}

		await this.nxjbf(endPoint).ConfigureAwait(false);
		return endPoint;
	}

	public override EndPoint neqjt(eevmo realEndPoint)
	{
		IPEndPoint ipEndPoint = (IPEndPoint)realEndPoint.LocalEndPoint;

		lock (jehbv)
		{
			// The socket is published under the lock so that a concurrent aaexq sees it and can
			// close it.
			listenSocket = new Socket(ipEndPoint.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
		}

		// Buffer sizes are applied only when kqosd.bnibr is false and the value has been set.
		if (!kqosd.bnibr)
		{
			if (iidgw != null)
				listenSocket.ReceiveBufferSize = iidgw.Value;
			if (ttadu != null)
				listenSocket.SendBufferSize = ttadu.Value;
		}
		listenSocket.SendTimeout = fufeo;
		listenSocket.ReceiveTimeout = fufeo;
		listenSocket.NoDelay = true;
		ovrwy.lfccp(listenSocket, ipEndPoint.Address);
		listenSocket.Listen(0);

		// The socket's own local endpoint is returned, which reflects the address and port it
		// actually holds.
		ipEndPoint = (IPEndPoint)listenSocket.LocalEndPoint;
		return ipEndPoint;
	}

	public override EndPoint jqykj()
	{
		Socket temp;
		lock (jehbv)
		{
			// The listener stays in the field while waiting, so aaexq can still close it; a
			// call after a completed accept throws.
			temp = listenSocket;
		}

		if (temp == null)
		{
			throw new System.InvalidOperationException("Operation is not allowed in the current state.");
		}

		// Accept blocks outside the lock, so aaexq can close the listener meanwhile and end the
		// wait.
		var newSocket = temp.Accept();
		lock (jehbv)
		{
			// The field is cleared only if it still holds this listener. This also stops a second
			// jqykj call.
			if (listenSocket == temp)
				listenSocket = null;
		}
		temp.Close();

		ncnlx conn = new ncnlx(newSocket);
		zcqfz(conn);

		return newSocket.RemoteEndPoint;
	}

	public override void aaexq()
	{
		base.aaexq();
		Socket temp;
		lock (jehbv)
		{
			temp = listenSocket;
			// Detaching under the lock and closing outside it makes repeated calls harmless,
			// because a later call finds null.
			listenSocket = null;
		}

		if (temp != null)
		{
			temp.Close();
		}
	}
}
