/*
 * Implements a SOCKS4 client, including the SOCKS4a host-name form, on top of the ozejs base
 * class. vpjms requests a connection and returns the target unchanged; ezcib requests a bind for
 * the control socket's peer and returns the endpoint the proxy reports; flzes reads the second
 * bind reply. Each request connects to the proxy, writes one request and reads one fixed 8-byte
 * reply, with no negotiation step.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace przdo
{
	internal class xzitc : ozejs
	{
		/// <summary>
		/// When false, host names are resolved locally, so the proxy only receives IPv4 addresses;
		/// when true, names are passed to the proxy in the SOCKS4a form.
		/// </summary>
		private readonly bool remoteResolve;

		private const int CommandConnect = 1;

		private const int CommandBind = 2;

		public xzitc(bool remoteResolve)
		{
			this.remoteResolve = remoteResolve;
		}

		public override EndPoint vpjms(EndPoint endPoint)
		{
			this.Request(endPoint, 1);
			return endPoint;
		}

		public override EndPoint ezcib(jowgp controlSocket)
		{
			EndPoint remoteEndPoint = controlSocket.RemoteEndPoint;
			return this.Request(remoteEndPoint, 2);
		}

		public override EndPoint flzes()
		{
			this.xhlno(jvmqm.Debug, "Proxy", "Receiving bind response.", Array.Empty<object>());
			return this.ReceiveResponse();
		}

		private EndPoint Request(EndPoint endPoint, byte command)
		{
			DnsEndPoint dnsEndPoint = endPoint as DnsEndPoint;
			if (dnsEndPoint != null)
			{
				IPAddress address;
				string host;
				int port;
				if (!this.remoteResolve)
				{
					// Local resolution always yields an address, so the request uses the plain
					// 4-byte address form.
					IPEndPoint resolvedEndPoint = ozejs.kjser(dnsEndPoint, vtntq.yjcps);
					address = resolvedEndPoint.Address;
					host = address.ToString();
					port = resolvedEndPoint.Port;
				}
				else
				{
					ozejs.ivhmm(endPoint, out address, out host, out port);
				}
				// A null address means a host name for the proxy to resolve; a non-IPv4 address
				// cannot fit the 4-byte field.
				if (address != null && address.AddressFamily != AddressFamily.InterNetwork)
				{
					throw new NotSupportedException("Socks4 only supports IPv4 protocol.");
				}
				IPEndPoint proxyEndPoint = this.bctcs(this.xdllk, this.kpwdi, vtntq.fpfpn);
				this.kgfwi(proxyEndPoint);
				this.SendRequest(command, address, host, port);
			}
			else
			{
				IPAddress address;
				string host;
				int port;
				ozejs.ivhmm(endPoint, out address, out host, out port);
				if (address != null && address.AddressFamily != AddressFamily.InterNetwork)
				{
					throw new NotSupportedException("Socks4 only supports IPv4 protocol.");
				}
				IPEndPoint proxyEndPoint = this.bctcs(this.xdllk, this.kpwdi, vtntq.fpfpn);
				this.kgfwi(proxyEndPoint);
				this.SendRequest(command, address, host, port);
			}
			return this.ReceiveResponse();
		}

		private void SendRequest(byte command, IPAddress address, string host, int port)
		{
			if (command == CommandConnect)
			{
				this.xhlno(jvmqm.Debug, "Proxy", "Sending connect request ({0}:{1}).", new object[] { host, port });
			}
			else if (command == CommandBind)
			{
				this.xhlno(jvmqm.Debug, "Proxy", "Sending bind request ({0}:{1}).", new object[] { host, port });
			}
			// 8 fixed bytes (version, command, port, address) plus qpldo plus its zero terminator.
			// A host name adds its length and another terminator: qpldo "u" and host "a.b" give 9
			// + 1 + 4 = 14 bytes.
			int length = 9 + ozejs.qpldo.Length;
			if (address == null)
			{
				length += host.Length + 1;
			}
			byte[] request = new byte[length];
			request[0] = 4;
			request[1] = command;
			// The port is big-endian, before the address, unlike the SOCKS5 layout.
			request[2] = (byte)(port >> 8);
			request[3] = (byte)(port & 0xFF);
			if (address != null)
			{
				ozejs.oszaq(address, request, 4);
			}
			else
			{
				request[7] = 1;
			}
			ozejs.mmucd.GetBytes(ozejs.qpldo, 0, ozejs.qpldo.Length, request, 8);
			if (address == null)
			{
				// The host goes right after qpldo's terminator; the array's final zero byte ends
				// it.
				ozejs.mmucd.GetBytes(host, 0, host.Length, request, ozejs.qpldo.Length + 9);
			}
			this.sshth(request);
		}

		private EndPoint ReceiveResponse()
		{
			byte[] response = new byte[8];
			int received = this.qmgxe.Receive(response, 0, 8, SocketFlags.None);
			// Keeps reading until all 8 bytes arrive or a zero-byte read shows the proxy closed
			// the connection.
			while (received < 8)
			{
				int count = this.qmgxe.Receive(response, received, 8 - received, SocketFlags.None);
				if (count == 0)
				{
					break;
				}
				received += count;
			}
			if (received > 0)
			{
				this.sjinl(jvmqm.Verbose, "Proxy", "Receiving Socks reply.", response, 0, received);
			}
			if (received < 8)
			{
				throw new vmzeg("Connection was closed by the proxy server.", vtntq.zgmez);
			}
			// Status 90 is the SOCKS4 grant; any other value throws with that code attached.
			if (response[1] != 90)
			{
				throw new vmzeg(roihn.ihwnc("Socks4 request failed with code {0}.", response[1]), vtntq.tmbhp, (int)response[1]);
			}
			this.xhlno(jvmqm.Debug, "Proxy", "Connection established.", Array.Empty<object>());
			return this.ParseEndPoint(response, 2);
		}

		private EndPoint ParseEndPoint(byte[] data, int offset)
		{
			// The port is big-endian in the first two bytes; 0x00, 0x50 gives 80.
			int port = (data[offset] << 8) + data[offset + 1];
			// IPAddress(long) treats the lowest byte as the first octet, so reply bytes 10, 0, 0,
			// 5 become 10.0.0.5.
			IPAddress address = new IPAddress((uint)(data[offset + 5] << 24) + (data[offset + 4] << 16) + (data[offset + 3] << 8) + data[offset + 2]);
			return new IPEndPoint(address, port);
		}
	}
}
