/*
 * Turns host strings into IPEndPoint values and checks the protocol, host name, port and platform
 * arguments that the Syslog constructor passes in. GetIPEndPoint first tries to read the string as
 * a literal IPv4 or IPv6 address and only falls back to DNS when that fails. From a DNS result it
 * prefers the first IPv4 address. ResolveIPEndPoint accepts literal addresses only and never
 * queries DNS. The validators run before any resolving, so null and empty host names and bad ports
 * are rejected before a lookup happens.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
	internal static class ArgumentValidation
	{
		/// <summary>
		/// Resolves specified hostname to IP address.
		/// </summary>
		/// <param name="hostname">Hostname to resolve. Can be host name, IP address in dotted-quad notation or IPv6 address.</param>
		/// <param name="port">Port number to embed in the returned endpoint.</param>
		/// <returns>IP address and port.</returns>
		/// <exception cref="SyslogException">hostname has no IP address.</exception>
		internal static IPEndPoint GetIPEndPoint(string hostname, int port)
		{
			// A null result means the text is not a literal address, including dotted-quads with
			// an octet above 255, so control falls through to DNS.
			IPEndPoint endpoint = GetIPEndPointForIpAddress(hostname, port);
			if (endpoint != null)
			{
				return endpoint;
			}

			// hostname is resolvable name or invalid dotted-quad
			IPHostEntry hostEntry = Dns.GetHostEntry(hostname);
			// The empty-list check must stay: the helper below reads AddressList[0] without
			// checking the length.
			int addressCount = hostEntry.AddressList.Length;
			if (addressCount == 0)
			{
				throw new SyslogException("Host {0} has no IP address.", hostname);
			}

			// Only a non-empty address list reaches this call.
			return GetIPEndPoint(hostEntry, port);
		}

		/// <summary>
		/// Converts specified IP address to an endpoint.
		/// </summary>
		/// <param name="hostname">IP address in dotted-quad notation or IPv6 address.</param>
		/// <param name="port">Port number to embed in the returned endpoint.</param>
		/// <returns>IP address and port (never <c>null</c>).</returns>
		/// <exception cref="ArgumentNullException">hostname is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">hostname is empty or is not a valid IP address, or port is less then 1 or more then 65535.</exception>
		internal static IPEndPoint ResolveIPEndPoint(string hostname, int port)
		{
			// Validating first guarantees a non-null hostname, which GetIPEndPointForIpAddress
			// dereferences without checking.
			ValidateHostNameAndPort(hostname, port);

			IPEndPoint endpoint = GetIPEndPointForIpAddress(hostname, port);
			if (endpoint == null)
			{
				throw new ArgumentException("Cannot resolve host name to valid IP address.", "hostname");
			}

			return endpoint;
		}

		private static IPEndPoint GetIPEndPointForIpAddress(string hostname, int port)
		{
			// Any colon routes the string to the IPv6 path; the dotted-quad regex is never tried
			// for it.
			if (hostname.IndexOf(":") >= 0)
			{
				// IPv6
				IPAddress address;
				if (IPAddress.TryParse(hostname, out address))
				{
					// A string that parses to any family other than IPv6 is treated as unresolved.
					if (address.AddressFamily != AddressFamily.InterNetworkV6)
					{
						return null;
					}
					return new IPEndPoint(address, port);
				}
			}
			else
			{
				// The regex allows leading and trailing whitespace and at most three digits per
				// group, so uint.Parse below cannot overflow.
				Regex ipAddressRegex = new Regex(@"^\s*([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})\s*$");
				Match match = ipAddressRegex.Match(hostname);
				if (!match.Success || match.Groups.Count != 5)
				{
					return null;
				}

				uint addressValue = 0;
				for (int i = 0; i < 4; i++)
				{
					uint component = uint.Parse(match.Groups[i + 1].Value);
					if (component > 255)
					{
						return null;
					}

					addressValue |= component << (8 * i);
				}

				return new IPEndPoint(addressValue, port);
			}
			// Reached when a string containing a colon fails IPAddress.TryParse.
			return null;
		}

		private static IPEndPoint GetIPEndPoint(IPHostEntry hostEntry, int port)
		{
			// The first IPv4 address in list order wins, even when IPv6 entries come before it.
			for (int i = 0; i < hostEntry.AddressList.Length; i++)
			{
				IPAddress ip = hostEntry.AddressList[i];
				if (ip.AddressFamily == AddressFamily.InterNetwork)
				{
					return new IPEndPoint(ip, port);
				}
			}

			// With no IPv4 entry, only the first address is considered, and it must be IPv6.
			if (hostEntry.AddressList[0].AddressFamily != AddressFamily.InterNetworkV6)
			{
				throw new InvalidOperationException("Unsupported address family.");
			}
			return new IPEndPoint(hostEntry.AddressList[0], port);
		}

		/// <summary>
		/// Validates protocol parameter.
		/// </summary>
		/// <param name="protocol">Transport protocol ID.</param>
		/// <param name="hostname">Hostname to embedd into the message.</param>
		/// <param name="port">Port number to embedd into the message.</param>
		internal static void ValidateProtocol(TransportProtocol protocol, string hostname, int port)
		{
			// UDP and TCP share the same host and port rules; any other enum value is rejected
			// before validation.
			switch (protocol)
			{
				case TransportProtocol.Udp:
				case TransportProtocol.Tcp:
					ValidateHostNameAndPort(hostname, port);
					return;

				default:
					throw new ArgumentOutOfRangeException("protocol", protocol, "Invalid protocol.");
			}
		}

		/// <summary>
		/// Validates hostname and port parameters.
		/// </summary>
		/// <param name="hostname">Hostname to embedd into the message.</param>
		/// <param name="port">Port number to embedd into the message.</param>
		/// <exception cref="ArgumentNullException">hostname is not specified.</exception>
		/// <exception cref="ArgumentException">hostname is not specified or port is out of range.</exception>
		internal static void ValidateHostNameAndPort(string hostname, int port)
		{
			// A whitespace-only name passes these checks and fails later during resolution.
			if (hostname == null)
			{
				throw new ArgumentNullException("hostname", "Host name must be specified.");
			}
			if (hostname == string.Empty)
			{
				throw new ArgumentException("Host name must be specified.", "hostname");
			}
			ValidatePort(port);
		}

		/// <summary>
		/// Validates port parameter.
		/// </summary>
		/// <param name="port">Port number to embedd into the message.</param>
		/// <exception cref="ArgumentException">port is out of range.</exception>
		internal static void ValidatePort(int port)
		{
			// Both bounds are inclusive, so 0 is rejected and 65535 is accepted.
			if (port < 1 || port > 65535)
			{
				throw new ArgumentException("Invalid port number.", "port");
			}
		}

		/// <summary>
		/// Throws NotSupportedException when running on .NET Compact Framework.
		/// </summary>
		internal static void ValidatePlatform()
		{
			// The check runs first in the Syslog constructor, so no resolving or socket work
			// happens on Windows CE.
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				throw new NotSupportedException("This version of Rebex Syslog does not support .NET Compact Framework. Please use the CF version.");
			}
		}
	}
}
