/*
 * Exception for proxy and socket failures that keeps its status and error code in the exception's
 * Data dictionary, not in fields. Setting kvqan also recomputes the category in yfovd through
 * UpdateCategory. The SocketException constructors take the message and code from xwoca and,
 * unless a status is passed, map the socket error code to one.
 */
using System;
using System.Net.Sockets;

namespace krqyc {
#line hidden
public class zjwtv : zesjs
{
private const string ProxyStatusKey = "ProxyStatus";

private const string ErrorCodeKey = "ErrorCode";

public zyvyv kvqan
{
	get
	{
		// A missing or wrongly typed entry reads as nxwkx, just as qatal reads as 0.
		object obj = base.Data[global::go.hd(32074)];
		if (obj is zyvyv)
		{
			return (zyvyv)obj;
		}
		return zyvyv.nxwkx;
	}
	set
	{
		this.Data[global::go.hd(32074)] = value;
		this.UpdateCategory();
	}
}

public int qatal
{
	get
	{
		object obj = this.Data[global::go.hd(32094)];
		if (obj is int)
		{
			return (int)obj;
		}
		return 0;
	}
	set
	{
		this.Data[global::go.hd(32094)] = value;
	}
}

internal zjwtv(string message, zyvyv status, int errorCode, System.Exception exception) : base(message, exception)
{
	this.kvqan = status;
	this.qatal = errorCode;
}

internal zjwtv(string message, zyvyv status, int errorCode) : base(message)
{
	this.kvqan = status;
	this.qatal = errorCode;
}

/// <summary>
/// The public message constructors leave qatal unset, so it reads 0.
/// </summary>
public zjwtv(string message, zyvyv status) : base(message)
{
	this.kvqan = status;
}

public zjwtv(string message, zyvyv status, System.Exception exception) : base(message, exception)
{
	this.kvqan = status;
}

public zjwtv(SocketException se) : this(xwoca.xnkdj(se), zjwtv.GetStatusFromSocketError(se), se)
{
	this.qatal = xwoca.qgbvs(se);
}

internal zjwtv(SocketException se, zyvyv status) : this(xwoca.xnkdj(se), status, se)
{
	this.qatal = xwoca.qgbvs(se);
}

private static zyvyv GetStatusFromSocketError(SocketException se)
{
	// 10053 maps to qxqii and 10057 to smhxt. 10051, 10060, 10061, 10064 and 10065 map to rcuhr,
	// and every other code to hhgsh.
	int num = xwoca.qgbvs(se);
	switch (num)
	{
	case 10053:
		return zyvyv.qxqii;
	case 10057:
		return zyvyv.smhxt;
	case 10051:
	case 10060:
	case 10061:
	case 10064:
	case 10065:
		return zyvyv.rcuhr;
	default:
		return zyvyv.hhgsh;
	}
}

public static string rjyxk(SocketException se)
{
	return xwoca.xnkdj(se);
}

private void UpdateCategory()
{
	// Called from the kvqan setter, so the category follows the last status set; nxwkx and
	// unlisted statuses both give rxdcd.
	zyvyv status = this.kvqan;
	bwrnz category;
	switch (status)
	{
	case zyvyv.rcuhr:
	case zyvyv.smhxt:
		category = bwrnz.ijscw;
		break;
	case zyvyv.kgnjk:
	case zyvyv.njhfk:
		category = bwrnz.jhjmk;
		break;
	case zyvyv.qxqii:
		category = bwrnz.ngape;
		break;
	case zyvyv.hhgsh:
		category = bwrnz.jgrpm;
		break;
	case zyvyv.szlgk:
		category = bwrnz.admkj;
		break;
	case zyvyv.tzsxd:
	case zyvyv.xwqoa:
		category = bwrnz.tqzal;
		break;
	case zyvyv.nxwkx:
		category = bwrnz.rxdcd;
		break;
	case zyvyv.movmh:
		category = bwrnz.kalke;
		break;
	case zyvyv.sfvdt:
		category = bwrnz.gjbwx;
		break;
	default:
		category = bwrnz.rxdcd;
		break;
	}
	this.yfovd = category;
}
}
}
