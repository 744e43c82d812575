/*
 * Implements a SOCKS4 proxy client, and SOCKS4a when enabled, on top of the bcmwg base.
 * SendRequest works out the target address or host, connects to the proxy, writes a CONNECT or
 * BIND request and parses the 8-byte reply into an endpoint. vwnpn reads one more reply without
 * sending anything, as happens for the second reply of a BIND. Only IPv4 targets can be sent as
 * addresses.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace briletia
{
	internal class mqdzl : bcmwg
	{
		private readonly bool useSocks4a;

		private const int ConnectCommand = 1;

		private const int BindCommand = 2;

		public mqdzl(bool socks4a)
		{
			useSocks4a = socks4a;
		}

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
			IPAddress address;
			string host;
			int port;
			// Without SOCKS4a a host name must be resolved locally, because plain SOCKS4 carries
			// only an IPv4 address.
			if (endPoint is DnsEndPoint dnsEndPoint && !useSocks4a)
			{
				IPEndPoint resolved = wdsgv(dnsEndPoint, xthee.hnvgk);
				address = resolved.Address;
				host = address.ToString();
				port = resolved.Port;
			}
			else
			{
				oqypl(endPoint, out address, out host, out port);
			}
			if (address != null && address.AddressFamily != AddressFamily.InterNetwork)
			{
				throw new NotSupportedException(global::fb.fq(25403));
			}
			IPEndPoint proxyEndPoint = nxyba(jnhlq, mszds, xthee.uyodh);
			imaze(proxyEndPoint);
			WriteRequest(command, address, host, port);
			return ReadReply();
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
			// Eight header bytes plus the user-id terminator, and in the 4a form the host and its
			// terminator; e.g. a 5-char user id and an 11-char host give 9+5+12 = 26 bytes.
			int length = 9 + tfgtl.Length;
			if (address == null)
			{
				length += host.Length + 1;
			}
			byte[] request = new byte[length];
			request[0] = 4;
			request[1] = command;
			request[2] = (byte)(port >> 8);
			request[3] = (byte)(port & 0xFF);
			if (address != null)
			{
				mtjzs(address, request, 4);
			}
			else
			{
				request[7] = (request[6] = (request[5] = (request[4] = 0)));
				request[7] = 1;
			}
			// The terminating zero bytes are not written; they are left over from the zero-filled
			// array.
			uzbps.GetBytes(tfgtl, 0, tfgtl.Length, request, 8);
			if (address == null)
			{
				uzbps.GetBytes(host, 0, host.Length, request, tfgtl.Length + 9);
			}
			wolak(request);
		}

		private EndPoint ReadReply()
		{
			byte[] reply = new byte[8];
			int received = jmawt.Receive(reply, 0, 8, SocketFlags.None);
			while (received < 8)
			{
				int count = jmawt.Receive(reply, received, 8 - received, SocketFlags.None);
				if (count == 0)
				{
					break;
				}
				received += count;
			}
			if (received > 0)
			{
				ckatb((jgygo)10, global::fb.fq(7512), global::fb.fq(4887), reply, 0, received);
			}
			if (received < 8)
			{
				throw new omady(global::fb.fq(7867), xthee.gqyvj);
			}
			// 90 is the SOCKS4 request-granted code; any other value is reported together with the
			// code.
			if (reply[1] != 90)
			{
				throw new omady(abihk.qarlp(global::fb.fq(25564), reply[1]), xthee.vqxew, reply[1]);
			}
			wochd((jgygo)20, global::fb.fq(7512), global::fb.fq(25531));
			return ParseEndPoint(reply, 2);
		}

		private EndPoint ParseEndPoint(byte[] data, int offset)
		{
			int port = (data[offset] << 8) + data[offset + 1];
			// The four address bytes are packed with the first one lowest, which IPEndPoint reads
			// as the first octet, so bytes 10,0,0,1 become 10.0.0.1.
			return new IPEndPoint((uint)(data[offset + 5] << 24) + (data[offset + 4] << 16) + (data[offset + 3] << 8) + data[offset + 2], port);
		}
	}
}
