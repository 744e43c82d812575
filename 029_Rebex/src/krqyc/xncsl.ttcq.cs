/*
 * Opens a tunnel through a proxy. bihkd builds a request header naming the target host and port,
 * then runs SendConnectRequest and ReadResponse as a small state machine until a response whose
 * status starts with 2 ends the handshake. The auth mode in jsgtp sets authState when the request
 * is sent. ReadResponse uses that state to answer a single challenge (a negotiator token or a
 * digest value) and then marks authentication Completed, so a later non-2 status throws.
 * requestHeader, target, proxyEndPoint and negotiator are shared between the steps, so bihkd must
 * set them first.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Globalization;

namespace krqyc {
#line hidden
internal class xncsl : uenby
{
private string requestMethod;
private string target;
private string targetHost;
private int targetPort;
/// <summary>
/// Request line plus headers, without the final terminator; the digest step appends its answer here
/// so that a resend carries it.
/// </summary>
private string requestHeader;
/// <summary>
/// Starts as None; is Negotiate or Digest while one challenge may still be answered, and Completed
/// once none will be.
/// </summary>
private xncsl.AuthState authState;
private IPEndPoint proxyEndPoint;
private fslxq negotiator;

public override System.Net.EndPoint bihkd(System.Net.EndPoint remoteEP)
{
	IPEndPoint localEP = remoteEP as IPEndPoint;
	string text;
	int num;
	// IPv6 endpoints have the address text enclosed between two fixed strings before the port is
	// added; every other endpoint is split into host and port by gqyog.
	if (localEP != null && localEP.AddressFamily == AddressFamily.InterNetworkV6)
	{
		text = global::go.hd(1807) + localEP.Address.ToString() + global::go.hd(1801);
		num = localEP.Port;
	}
	else
	{
		uenby.gqyog(remoteEP, out text, out num);
	}
	this.requestMethod = global::go.hd(846);
	this.target = text + global::go.hd(4424) + num.ToString();
	this.targetHost = text;
	this.targetPort = num;
	this.requestHeader = this.requestMethod + global::go.hd(5820) + this.target + global::go.hd(838) + this.target + global::go.hd(848);
	if (!string.IsNullOrEmpty(this.xauqu))
	{
		this.requestHeader = this.requestHeader + global::go.hd(689) + this.xauqu + global::go.hd(4176);
	}
	// The resolved endpoint is kept, because the digest path reuses it when it returns
	// SendRequest.
	this.proxyEndPoint = this.mmgum(this.ncdpv, this.oevzb, zyvyv.njhfk);
	var step = xncsl.ProxyStep.SendRequest;
	// Each step returns the next one: SendRequest always yields ReadResponse. ReadResponse yields
	// Done on success, itself after sending an auth reply, or SendRequest when flag is set after a
	// digest challenge. Done has no case in the switch, so it falls out of the loop. Failures
	// leave the loop by exception.
	while (true)
	{
		switch (step)
		{
		case xncsl.ProxyStep.SendRequest:
			step = this.SendConnectRequest();
			continue;
		case xncsl.ProxyStep.ReadResponse:
			step = this.ReadResponse();
			continue;
		}
		break;
	}
	return remoteEP;
}

/// <summary>
/// Holds the 12-byte status prefix and later single header bytes; 16 bytes is enough for both.
/// </summary>
private byte[] receiveBuffer = new byte[16];

private xncsl.ProxyStep SendConnectRequest()
{
	// zmkyz is given the proxy endpoint before anything is written, both on the first attempt and
	// on the digest resend.
	this.zmkyz(this.proxyEndPoint);
	this.zumen(azdwq.tjqeq, global::go.hd(946), global::go.hd(646), new object[]
	{
		this.targetHost,
		this.targetPort
	});
	string text = this.requestHeader;
	byte[] bytes;
	// puhat creates the negotiator and sends its first token. fiswv sends no credentials and waits
	// for a challenge. Any other mode sends user and password joined and Base64-encoded, or
	// nothing if either is empty, and needs no further round.
	if (this.jsgtp == ktezq.puhat)
	{
		if (!fslxq.nifrk(global::go.hd(6249)))
		{
			throw new PlatformNotSupportedException(global::go.hd(765));
		}
		this.negotiator = new fslxq(global::go.hd(6249), vncgb.nwmoz, this.ncdpv, deuzq.bsuqp, this.gspxi, this.lcoao, this.bfknk);
		bool flag;
		byte[] value = this.negotiator.nwvnu(null, out flag);
		string text2 = Convert.ToBase64String(value, 0, value.Length);
		text = text + global::go.hd(548) + text2 + global::go.hd(4176);
		this.authState = xncsl.AuthState.Negotiate;
	}
	else if (this.jsgtp == ktezq.fiswv)
	{
		// On the digest resend authState is already Completed; this check stops it from being
		// reset to Digest, which would answer challenges without end.
		if (this.authState == xncsl.AuthState.None)
		{
			this.authState = xncsl.AuthState.Digest;
		}
	}
	else
	{
		if (this.gspxi.Length > 0 && this.lcoao.Length > 0)
		{
			bytes = this.xwbxh.GetBytes(this.gspxi + global::go.hd(4424) + this.lcoao);
			text = text + global::go.hd(527) + Convert.ToBase64String(bytes, 0, bytes.Length) + global::go.hd(4176);
		}
		this.authState = xncsl.AuthState.Completed;
	}
	// Appending the terminator once more closes the request before it is encoded and sent.
	text += global::go.hd(4176);
	bytes = this.xwbxh.GetBytes(text);
	this.btayz(bytes);
	return xncsl.ProxyStep.ReadResponse;
}

private MemoryStream ReadStatusLine()
{
	// Reads exactly 12 bytes: the protocol prefix, a space and the three status digits at 9..11.
	// It loops because Receive may return fewer bytes than asked, and a zero-byte read means the
	// proxy closed the connection.
	int i = 0;
	while (i < 12)
	{
		int num = this.fagbz.Receive(this.receiveBuffer, i, 12 - i, SocketFlags.None);
		if (num == 0)
		{
			throw new zjwtv(global::go.hd(531), zyvyv.qxqii);
		}
		this.brlpx(azdwq.dammd, global::go.hd(946), global::go.hd(2559), this.receiveBuffer, i, num);
		i += num;
	}
	// Only the first five characters are compared with the expected prefix; a mismatch is a
	// protocol error.
	if (this.xwbxh.GetString(this.receiveBuffer, 0, 12).Substring(0, 5) != global::go.hd(635))
	{
		throw new zjwtv(global::go.hd(625), zyvyv.xwqoa);
	}
	MemoryStream memoryStream = new MemoryStream();
	memoryStream.Write(this.receiveBuffer, 0, 12);
	return memoryStream;
}

private xncsl.ProxyStep ReadResponse()
{
	MemoryStream memoryStream = this.ReadStatusLine();
	byte[] buffer;
	int num2;
	while (true)
	{
		// One byte per read, so nothing after the end of the headers is consumed; those bytes
		// belong to the tunnelled stream.
		int num = this.fagbz.Receive(this.receiveBuffer, 0, 1, SocketFlags.None);
		memoryStream.Write(this.receiveBuffer, 0, num);
		buffer = memoryStream.GetBuffer();
		num2 = (int)memoryStream.Length;
		if (num == 0)
		{
			this.brlpx(azdwq.dammd, global::go.hd(946), global::go.hd(600), buffer, 12, num2 - 12);
			this.zumen(azdwq.tjqeq, global::go.hd(946), global::go.hd(5217), new object[0]);
			throw new zjwtv(global::go.hd(625), zyvyv.qxqii);
		}
		// Stops when the last four bytes are CR LF CR LF. With 12 bytes already stored num2 is at
		// least 13, so num2 - 4 never goes below 9.
		if (buffer[num2 - 4] == 13 && buffer[num2 - 3] == 10 && buffer[num2 - 2] == 13 && buffer[num2 - 1] == 10)
		{
			break;
		}
	}
	this.brlpx(azdwq.dammd, global::go.hd(946), global::go.hd(2559), buffer, 12, num2 - 12);
	string text = this.xwbxh.GetString(buffer, 0, num2);
	int num3 = text.IndexOf(global::go.hd(4176), StringComparison.OrdinalIgnoreCase);
	// Below 13 there is no room for a reason phrase after the status digits and the space at index
	// 12; CreateStatusException relies on this.
	if (num3 < 13)
	{
		throw new zjwtv(global::go.hd(625), zyvyv.xwqoa);
	}
	// For 4xx and 5xx replies, a body whose length a header gives is read and discarded. This
	// keeps the next response aligned. Lengths outside 0..65536 are rejected, and a value of 300
	// reads until 300 bytes have arrived, however many Receive calls that takes.
	if (text[9] == '4' || text[9] == '5')
	{
		string text2 = xncsl.GetHeaderValue(text, global::go.hd(4138), false);
		if (text2 != null)
		{
			int num4;
			atjhu.zvkyu(text2, out num4);
			if (num4 < 0 || num4 > 65536)
			{
				throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
			}
			byte[] array = new byte[num4];
			while (num4 > 0)
			{
				int num5 = this.fagbz.Receive(array, 0, num4, SocketFlags.None);
				if (num5 == 0)
				{
					throw new zjwtv(global::go.hd(625), zyvyv.qxqii);
				}
				this.brlpx(azdwq.dammd, global::go.hd(946), global::go.hd(600), array, 0, num5);
				num4 -= num5;
			}
		}
	}
	// flag is true when one header equals a fixed value; the digest step then resends from
	// SendRequest instead of writing on this connection.
	bool flag = string.Equals(xncsl.GetHeaderValue(text, global::go.hd(6977), false), global::go.hd(4717), StringComparison.OrdinalIgnoreCase);
	switch (this.authState)
	{
	case xncsl.AuthState.Negotiate:
		if (text[9] != '2')
		{
			// The status must be one specific code. The token follows the string given to the
			// negotiator, which must start within 10 characters of the challenge header name, and
			// it runs up to the next terminator.
			if (text.Substring(9, 3) != global::go.hd(32168))
			{
				throw xncsl.CreateStatusException(text, num3);
			}
			string text3 = global::go.hd(32164);
			int num4 = text.IndexOf(text3, StringComparison.OrdinalIgnoreCase);
			if (num4 < 0)
			{
				throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
			}
			int num5 = text.IndexOf(global::go.hd(6249), num4, StringComparison.OrdinalIgnoreCase);
			if (num5 < 0 || num5 > num4 + text3.Length + 10)
			{
				throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
			}
			int num6 = text.IndexOf(global::go.hd(4176), num5 + 5, StringComparison.OrdinalIgnoreCase);
			if (num6 < 0)
			{
				throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
			}
			byte[] passage = Convert.FromBase64String(text.Substring(num5 + 4, num6 - (num5 + 4)));
			bool flag2;
			byte[] value = this.negotiator.nwvnu(passage, out flag2);
			string text4 = Convert.ToBase64String(value, 0, value.Length);
			// The reply goes out on the same connection with the original requestHeader. After
			// this, any non-2 status throws.
			text = this.requestHeader;
			text = text + global::go.hd(548) + text4 + global::go.hd(4176);
			text += global::go.hd(4176);
			this.authState = xncsl.AuthState.Completed;
			byte[] bytes = this.xwbxh.GetBytes(text);
			this.btayz(bytes);
			return xncsl.ProxyStep.ReadResponse;
		}
		break;
	case xncsl.AuthState.Digest:
		if (text[9] != '2')
		{
			// The challenge header is required, so GetHeaderValue throws if it is absent. Its
			// value must start with a fixed prefix, and the text after its first seven characters
			// is passed to mybhy. mybhy computes the answer from user, password, requestMethod and
			// target.
			string text5 = xncsl.GetHeaderValue(text, global::go.hd(32177), true);
			if (!text5.StartsWith(global::go.hd(5796), StringComparison.OrdinalIgnoreCase))
			{
				throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
			}
			string authorization = new mybhy(text5.Substring(7), global::go.hd(1643), false).aslsy(this.gspxi, this.lcoao, this.requestMethod, this.target, global::go.hd(4593), true);
			this.requestHeader = this.requestHeader + global::go.hd(32156) + authorization + global::go.hd(4176);
			this.authState = xncsl.AuthState.Completed;
			if (flag)
			{
				this.zumen(azdwq.tjqeq, global::go.hd(946), global::go.hd(32225), new object[]
				{
					this.proxyEndPoint.Address,
					this.proxyEndPoint.Port
				});
				return xncsl.ProxyStep.SendRequest;
			}
			byte[] bytes = this.xwbxh.GetBytes(this.requestHeader + global::go.hd(4176));
			this.btayz(bytes);
			return xncsl.ProxyStep.ReadResponse;
		}
		break;
	default:
		if (text[9] != '2')
		{
			throw xncsl.CreateStatusException(text, num3);
		}
		break;
	}
	memoryStream.Close();
	this.zumen(azdwq.tjqeq, global::go.hd(946), global::go.hd(32202), new object[0]);
	return xncsl.ProxyStep.Done;
}

/// <summary>
/// Finds the first case-insensitive match of name plus a fixed suffix anywhere in the response and
/// returns the text up to the next terminator. If the name is absent it returns null, or throws
/// when required; a match with no terminator after it also throws.
/// </summary>
private static string GetHeaderValue(string response, string name, bool required)
{
	name = name + global::go.hd(32039);
	int num = response.IndexOf(name, StringComparison.OrdinalIgnoreCase);
	if (num < 0)
	{
		if (required)
		{
			throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
		}
		return null;
	}
	num += name.Length;
	int num4 = response.IndexOf(global::go.hd(4176), num, StringComparison.OrdinalIgnoreCase);
	if (num4 < num)
	{
		throw new zjwtv(global::go.hd(625), zyvyv.szlgk);
	}
	return response.Substring(num, num4 - num);
}

/// <summary>
/// Builds the error from the status digits at 9..11 and the trimmed text from index 13 to lineEnd.
/// For example, status 407 gives error code 407, while non-numeric digits give 0.
/// </summary>
private static Exception CreateStatusException(string response, int lineEnd)
{
	string text = response.Substring(9, 3);
	int result;
	try
	{
		result = int.Parse(text, CultureInfo.InvariantCulture);
	}
	catch
	{
		result = 0;
	}
	return new zjwtv(atjhu.edgvt(global::go.hd(32034), response.Substring(13, lineEnd - 13).Trim(), text), zyvyv.szlgk, result);
}

public override System.Net.EndPoint uoaks(fnqta value)
{
	// Both of these overrides always throw.
	throw new NotSupportedException(global::go.hd(32020));
}

public override System.Net.EndPoint vkvpn()
{
	throw new NotSupportedException(global::go.hd(32020));
}

private enum ProxyStep
{
	SendRequest,
	ReadResponse,
	Done
}

private enum AuthState
{
	None,
	Completed,
	Negotiate,
	Digest
}
}
}
