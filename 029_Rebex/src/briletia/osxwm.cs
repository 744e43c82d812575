/*
 * Implements a SOCKS5 proxy client on top of the bcmwg base. SendRequest connects to the proxy,
 * negotiates authentication, writes a CONNECT or BIND request and parses the reply into an IP or
 * DNS endpoint. vwnpn reads one more reply without sending anything, as for the second reply of a
 * BIND. Targets may be IPv4, IPv6 or a host name that the proxy resolves.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace briletia
{
	internal class osxwm : bcmwg
	{
		private const int ConnectCommand = 1;

		private const int BindCommand = 2;

		public override EndPoint klegy(EndPoint p0)
		{
			SendRequest(p0, 1);
			return p0;
		}

		public override EndPoint fzuxp(sibyp p0)
		{
			EndPoint remoteEndPoint = p0.RemoteEndPoint;
			return SendRequest(remoteEndPoint, 2);
		}

		public override EndPoint vwnpn()
		{
			wochd((jgygo)20, global::fb.fq(7512), global::fb.fq(25437));
			return ReadReply();
		}

		private EndPoint SendRequest(EndPoint endPoint, byte command)
		{
			oqypl(endPoint, out var address, out var host, out var port);
			if (address != null)
			{
				switch (address.AddressFamily)
				{
				case AddressFamily.InterNetworkV6:
					// The IPv6 host string is only changed for logging; the request itself still
					// carries the address bytes.
					host = global::fb.fq(6599) + address.ToString() + global::fb.fq(6593);
					break;
				default:
					throw new NotSupportedException(global::fb.fq(25478));
				case AddressFamily.InterNetwork:
					break;
				}
			}
			IPEndPoint proxyEndPoint = nxyba(jnhlq, mszds, xthee.uyodh);
			imaze(proxyEndPoint);
			Authenticate();
			WriteRequest(command, address, host, port);
			return ReadReply();
		}

		private void ReceiveExactly(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int received = jmawt.Receive(buffer, offset, count, SocketFlags.None);
				if (received == 0)
				{
					break;
				}
				offset += received;
				count -= received;
			}
			// The log covers the buffer from 0 to offset, so when a caller passes a nonzero start,
			// the bytes it already read are logged too.
			if (offset > 0)
			{
				ckatb((jgygo)10, global::fb.fq(7512), global::fb.fq(4887), buffer, 0, offset);
			}
			if (count > 0)
			{
				throw new omady(global::fb.fq(7867), xthee.gqyvj);
			}
		}

		private void Authenticate()
		{
			// Version 5 offering two methods: 0 (no authentication) and 2 (user name and
			// password).
			byte[] greeting = new byte[4] { 5, 2, 0, 2 };
			wolak(greeting);
			byte[] reply = new byte[2];
			ReceiveExactly(reply, 0, 2);
			switch (reply[0])
			{
			case 0:
				throw new omady(global::fb.fq(25684), xthee.vqxew);
			default:
				throw new omady(global::fb.fq(25662), xthee.hwrtd);
			case 5:
				switch (reply[1])
				{
				// 255 means the server accepted none of the offered methods.
				case 255:
					throw new omady(global::fb.fq(25614), xthee.vqxew);
				case 2:
				{
					// Username/password subnegotiation: version 1, user length, user, password
					// length, password; e.g. a 4-char user and a 6-char password give 3+4+6 = 13
					// bytes, with each length taken from the string and stored in one byte.
					byte[] authRequest = new byte[3 + tfgtl.Length + fqljn.Length];
					uzbps.GetBytes(tfgtl, 0, tfgtl.Length, authRequest, 2);
					uzbps.GetBytes(fqljn, 0, fqljn.Length, authRequest, 3 + tfgtl.Length);
					authRequest[0] = 1;
					authRequest[1] = (byte)tfgtl.Length;
					authRequest[2 + tfgtl.Length] = (byte)fqljn.Length;
					wolak(authRequest);
					byte[] authReply = new byte[2];
					ReceiveExactly(authReply, 0, 2);
					if (authReply[0] != 1)
					{
						throw new omady(global::fb.fq(25662), xthee.hwrtd);
					}
					if (authReply[1] != 0)
					{
						throw new omady(global::fb.fq(25617), xthee.vqxew);
					}
					break;
				}
				case 0:
					break;
				default:
					throw new omady(global::fb.fq(25662), xthee.hwrtd);
				}
				break;
			}
		}

		private void WriteRequest(byte command, IPAddress address, string host, int port)
		{
			switch (command)
			{
			case 1:
				wochd((jgygo)20, global::fb.fq(7512), global::fb.fq(7756), host, port);
				break;
			case 2:
				wochd((jgygo)20, global::fb.fq(7512), global::fb.fq(25351), host, port);
				break;
			}
			byte[] request;
			// Address type 1 for IPv4 (10 bytes), 4 for IPv6 (22 bytes), 3 for a host name (7
			// bytes plus the name); each has 4 header bytes and ends with 2 port bytes.
			if (address != null)
			{
				if (address.AddressFamily == AddressFamily.InterNetwork)
				{
					request = new byte[10];
					request[3] = 1;
					mtjzs(address, request, 4);
				}
				else
				{
					if (address.AddressFamily != AddressFamily.InterNetworkV6)
					{
						throw new NotSupportedException(global::fb.fq(25478));
					}
					request = new byte[22];
					request[3] = 4;
					mtjzs(address, request, 4);
				}
			}
			else
			{
				request = new byte[7 + host.Length];
				request[3] = 3;
				request[4] = (byte)host.Length;
				uzbps.GetBytes(host, 0, host.Length, request, 5);
			}
			request[0] = 5;
			request[1] = command;
			request[2] = 0;
			// The port is big-endian in the last two bytes, so 1080 gives 4 and 56.
			request[request.Length - 2] = (byte)(port >> 8);
			request[request.Length - 1] = (byte)(port & 0xFF);
			wolak(request);
		}

		private EndPoint ReadReply()
		{
			byte[] reply = new byte[4];
			int received = jmawt.Receive(reply, 0, 4, SocketFlags.None);
			// The first Receive may return fewer than 4 bytes; ReceiveExactly reads the rest into
			// place.
			if (received < 4)
			{
				ReceiveExactly(reply, received, 4 - received);
			}
			if (reply[0] != 5)
			{
				throw new omady(global::fb.fq(25662), xthee.hwrtd);
			}
			int status = reply[1];
			// A nonzero status is a failure; codes 1 to 8 each get their own message, and the code
			// is kept in the exception.
			if (status != 0)
			{
				throw status switch
				{
					1 => new omady(global::fb.fq(25811), xthee.vqxew, 1), 
					2 => new omady(global::fb.fq(25803), xthee.vqxew, 2), 
					3 => new omady(global::fb.fq(25748), xthee.vqxew, 3), 
					4 => new omady(global::fb.fq(25731), xthee.vqxew, 4), 
					5 => new omady(global::fb.fq(25981), xthee.vqxew, 5), 
					6 => new omady(global::fb.fq(25961), xthee.vqxew, 6), 
					7 => new omady(global::fb.fq(25948), xthee.vqxew, 7), 
					8 => new omady(global::fb.fq(25909), xthee.vqxew, 8), 
					_ => new omady(global::fb.fq(25897), xthee.vqxew, status), 
				};
			}
			// The address type in byte 3 decides what follows: 4 or 16 address bytes, or a
			// length-prefixed name, then the port.
			EndPoint result = reply[3] switch
			{
				1 => ReadIPEndPoint(4), 
				3 => ReadDnsEndPoint(), 
				4 => ReadIPEndPoint(16), 
				_ => throw new omady(global::fb.fq(25886), xthee.vqxew), 
			};
			wochd((jgygo)20, global::fb.fq(7512), global::fb.fq(25531));
			return result;
		}

		private IPEndPoint ReadIPEndPoint(int addressLength)
		{
			byte[] data = new byte[2 + addressLength];
			ReceiveExactly(data, 0, data.Length);
			byte[] addressBytes = new byte[addressLength];
			Array.Copy(data, 0, addressBytes, 0, addressLength);
			IPAddress address = new IPAddress(addressBytes);
			int port = (data[addressLength] << 8) + data[addressLength + 1];
			return new IPEndPoint(address, port);
		}

		private DnsEndPoint ReadDnsEndPoint()
		{
			// 257 bytes hold the longest name a one-byte length allows plus two port bytes; the
			// second read overwrites the length byte, so the name starts at 0.
			byte[] data = new byte[257];
			ReceiveExactly(data, 0, 1);
			int hostLength = data[0];
			ReceiveExactly(data, 0, hostLength + 2);
			string host = ucfsu.dirym.GetString(data, 0, hostLength);
			int port = (data[hostLength] << 8) + data[hostLength + 1];
			return new DnsEndPoint(host, port);
		}
	}
}
