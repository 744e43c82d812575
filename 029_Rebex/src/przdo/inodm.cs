/*
 * Implements a SOCKS5 client over the proxy connection held by the ozejs base class in qmgxe.
 * vpjms asks the proxy to connect to a target and returns that target unchanged; ezcib asks it to
 * bind for a connection from the control socket's peer and returns the address the proxy reports,
 * and flzes then reads the second bind reply. Each request connects to the proxy, negotiates
 * method 0 (no authentication) or method 2 (username/password), sends the command and parses the
 * reply. Any protocol failure throws vmzeg, with the reply code when there is one.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace przdo
{
	internal class inodm : ozejs
	{
		private const int CommandConnect = 1;

		private const int CommandBind = 2;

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
			// ivhmm splits the endpoint into an address or a host name plus a port; a non-null
			// address selects the address forms in SendRequest.
			ozejs.ivhmm(endPoint, out var address, out var host, out var port);
			if (address != null)
			{
				if (address.AddressFamily == AddressFamily.InterNetworkV6)
				{
					// With an address present, host only reaches the log messages, so the brackets
					// affect logging alone.
					host = "[" + address.ToString() + "]";
				}
				else if (address.AddressFamily != AddressFamily.InterNetwork)
				{
					throw new NotSupportedException("Unsupported protocol.");
				}
			}
			IPEndPoint proxyEndPoint = this.bctcs(this.xdllk, this.kpwdi, vtntq.fpfpn);
			this.kgfwi(proxyEndPoint);
			// Negotiation must finish before the request; the proxy expects the method exchange
			// first on a new connection.
			this.Negotiate();
			this.SendRequest(command, address, host, port);
			return this.ReceiveResponse();
		}

		/// <summary>
		/// Reads exactly count bytes, looping over partial reads. A zero-byte read means the proxy
		/// closed the stream; whatever did arrive is logged, then vmzeg is thrown.
		/// </summary>
		private void ReceiveExact(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int received = this.qmgxe.Receive(buffer, offset, count, SocketFlags.None);
				if (received == 0)
				{
					break;
				}
				offset += received;
				count -= received;
			}
			if (offset > 0)
			{
				this.sjinl(jvmqm.Verbose, "Proxy", "Receiving Socks reply.", buffer, 0, offset);
			}
			if (count > 0)
			{
				throw new vmzeg("Connection was closed by the proxy server.", vtntq.zgmez);
			}
		}

		private void Negotiate()
		{
			// Version 5, two methods offered: 0 (no authentication) and 2 (username/password).
			byte[] greeting = new byte[4] { 5, 2, 0, 2 };
			this.sshth(greeting);
			byte[] reply = new byte[2];
			this.ReceiveExact(reply, 0, 2);
			byte value = reply[0];
			switch (value)
			{
			default:
				if (value != 5)
				{
					throw new vmzeg("Unknown error.", vtntq.qilvq);
				}
				value = reply[1];
				switch (value)
				{
				case 2:
				{
					// Sub-negotiation layout is version 1, name length, name, password length,
					// password. With qpldo "ab" and ayjry "xyz" the array is 8 bytes: 1, 2, 'a',
					// 'b', 3, 'x', 'y', 'z'.
					byte[] credentials = new byte[3 + ozejs.qpldo.Length + ozejs.ayjry.Length];
					ozejs.mmucd.GetBytes(ozejs.qpldo, 0, ozejs.qpldo.Length, credentials, 2);
					ozejs.mmucd.GetBytes(ozejs.ayjry, 0, ozejs.ayjry.Length, credentials, 3 + ozejs.qpldo.Length);
					credentials[0] = 1;
					credentials[1] = (byte)ozejs.qpldo.Length;
					// Index 2 + name length is the byte right after the name; 4 in the example
					// above.
					credentials[2 + ozejs.qpldo.Length] = (byte)ozejs.ayjry.Length;
					this.sshth(credentials);
					byte[] authReply = new byte[2];
					this.ReceiveExact(authReply, 0, 2);
					if (authReply[0] != 1)
					{
						throw new vmzeg("Unknown error.", vtntq.qilvq);
					}
					// Only status 0 means the proxy accepted the credentials.
					if (authReply[1] != 0)
					{
						throw new vmzeg("Authentication failed.", vtntq.tmbhp);
					}
					break;
				}
				// 0xFF means the proxy rejected both offered methods.
				case byte.MaxValue:
					throw new vmzeg("No acceptable authentication method found.", vtntq.tmbhp);
				case 0:
					break;
				default:
					throw new vmzeg("Unknown error.", vtntq.qilvq);
				}
				break;
			// A first byte of 0 is taken as a server that does not speak SOCKS5; the outer default
			// handles every other version value.
			case 0:
				throw new vmzeg("Socks5 not supported by the Socks server.", vtntq.tmbhp);
			}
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
			// Layout is version, command, reserved 0, address type, address, then a two-byte port.
			// IPv4 takes 4 + 4 + 2 = 10 bytes and IPv6 4 + 16 + 2 = 22.
			byte[] request;
			if (address != null)
			{
				if (address.AddressFamily == AddressFamily.InterNetwork)
				{
					request = new byte[10];
					request[3] = 1;
					ozejs.oszaq(address, request, 4);
				}
				else
				{
					if (address.AddressFamily != AddressFamily.InterNetworkV6)
					{
						throw new NotSupportedException("Unsupported protocol.");
					}
					request = new byte[22];
					request[3] = 4;
					ozejs.oszaq(address, request, 4);
				}
			}
			else
			{
				// Host-name form: 4 header bytes, one length byte, the name, 2 port bytes;
				// "example.org" gives 7 + 11 = 18 bytes.
				request = new byte[7 + host.Length];
				request[3] = 3;
				request[4] = (byte)host.Length;
				ozejs.mmucd.GetBytes(host, 0, host.Length, request, 5);
			}
			request[0] = 5;
			request[1] = command;
			request[2] = 0;
			// The port is big-endian in the last two bytes; 1080 is written as 0x04, 0x38.
			request[request.Length - 2] = (byte)(port >> 8);
			request[request.Length - 1] = (byte)(port & 0xFF);
			this.sshth(request);
		}

		private EndPoint ReceiveResponse()
		{
			byte[] header = new byte[4];
			// A single read may return fewer than 4 bytes, so the rest is completed starting at
			// the received offset.
			int received = this.qmgxe.Receive(header, 0, 4, SocketFlags.None);
			if (received < 4)
			{
				this.ReceiveExact(header, received, 4 - received);
			}
			if (header[0] != 5)
			{
				throw new vmzeg("Unknown error.", vtntq.qilvq);
			}
			int code = header[1];
			EndPoint result = null;
			switch (code)
			{
			default:
				throw new vmzeg("Unknown error.", vtntq.tmbhp, code);
			case 1:
				throw new vmzeg("General server failure.", vtntq.tmbhp, code);
			case 2:
				throw new vmzeg("Connection not allowed by ruleset.", vtntq.tmbhp, code);
			case 3:
				throw new vmzeg("Network unreachable.", vtntq.tmbhp, code);
			case 4:
				throw new vmzeg("Host unreachable.", vtntq.tmbhp, code);
			case 5:
				throw new vmzeg("Connection refused.", vtntq.tmbhp, code);
			case 6:
				throw new vmzeg("TTL expired.", vtntq.tmbhp, code);
			case 7:
				throw new vmzeg("Command not supported.", vtntq.tmbhp, code);
			case 8:
				throw new vmzeg("Address type not supported.", vtntq.tmbhp, code);
			case 0:
			{
				// The fourth header byte gives the bound address type: 1 IPv4, 4 IPv6, 3 host
				// name.
				switch (header[3])
				{
				case 1:
					result = this.ReadIPEndPoint(4);
					break;
				case 4:
					result = this.ReadIPEndPoint(16);
					break;
				case 3:
					result = this.ReadDnsEndPoint();
					break;
				default:
					throw new vmzeg("Unknown address type.", vtntq.tmbhp);
				}
				this.xhlno(jvmqm.Debug, "Proxy", "Connection established.", Array.Empty<object>());
				return result;
			}
			}
		}

		private IPEndPoint ReadIPEndPoint(int addressLength)
		{
			// The address is followed by a two-byte big-endian port, so both are read in one exact
			// read.
			byte[] buffer = new byte[2 + addressLength];
			this.ReceiveExact(buffer, 0, buffer.Length);
			byte[] addressBytes = new byte[addressLength];
			Array.Copy(buffer, 0, addressBytes, 0, addressLength);
			IPAddress address = new IPAddress(addressBytes);
			// Bytes 0x1F, 0x90 after the address give port 8080.
			int port = (buffer[addressLength] << 8) + buffer[addressLength + 1];
			return new IPEndPoint(address, port);
		}

		private DnsEndPoint ReadDnsEndPoint()
		{
			// 257 bytes holds the largest name (255, since a single byte gives its length) plus
			// the two port bytes.
			byte[] buffer = new byte[257];
			this.ReceiveExact(buffer, 0, 1);
			int length = buffer[0];
			// The buffer is reused from offset 0, so the length byte is overwritten by the name;
			// length was saved first.
			this.ReceiveExact(buffer, 0, length + 2);
			string host = qhzro.evpra.GetString(buffer, 0, length);
			int port = (buffer[length] << 8) + buffer[length + 1];
			return new DnsEndPoint(host, port);
		}
	}
}
