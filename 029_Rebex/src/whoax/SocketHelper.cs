/*
 * Maps socket error codes to messages and handles host names, DNS lookups, literal addresses and
 * URI ports for the connection code. Before any lookup, host names with characters above 128 are
 * converted to IDN ASCII. Lookups of the ez.fo(420) name can be rewritten to loopback addresses.
 * ParseIPEndPoint recognizes literal addresses without DNS, and IsValidHost and address resolution
 * rely on it. BeginGetHostEntry stores the converted host as async state, which EndGetHostEntry
 * reads back, so the two must be used as a pair.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
namespace whoax
{
	internal static class SocketHelper
	{
		/// <summary>
		/// These values are compared with SocketException.SocketErrorCode. 995 is the Windows
		/// aborted-operation code, and the others are Winsock codes.
		/// </summary>
		public const int OperationAborted = 995;

		public const int Interrupted = 10004;

		public const int WouldBlock = 10035;

		public const int NotSocket = 10038;

		public const int ConnectionAborted = 10053;

		public const int ConnectionReset = 10054;

		public const int Shutdown = 10058;

		public const int TimedOut = 10060;
		public static int GetErrorCode(this SocketException exception)
		{
			return (int)exception.SocketErrorCode;
		}

		/// <summary>
		/// Codes 10050 to 10054 cover network down, network unreachable, reset by network,
		/// connection aborted and connection reset.
		/// </summary>
		public static bool IsConnectionError(this SocketException exception)
		{
			switch (GetErrorCode(exception))
			{
			case 10050:
			case 10051:
			case 10052:
			case 10053:
			case 10054:
				return true;
			default:
				return false;
			}
		}

		public static string GetErrorMessage(this SocketException exception)
		{
			return GetErrorMessage(GetErrorCode(exception));
		}

		public static string GetErrorMessage(int code)
		{
			return GetErrorMessage(code, null);
		}

		/// <summary>
		/// A listed code gets a fixed message. Any other code gets fallback, or, when fallback is
		/// null, text formatted with the code.
		/// </summary>
		public static string GetErrorMessage(int code, string fallback)
		{
			switch (code)
			{
			case OperationAborted:
				return ez.fo(3683);
			case 10013:
				return ez.fo(3462);
			case 10040:
				return ez.fo(3539);
			case 10050:
				return ez.fo(3565);
			case 10051:
				return ez.fo(3356);
			case 10052:
				return ez.fo(3408);
			case 10053:
				return ez.fo(3267);
			case 10054:
				return ez.fo(3306);
			case 10057:
				return ez.fo(3113);
			case 10060:
				return ez.fo(903);
			case 10061:
				return ez.fo(824);
			case 10064:
				return ez.fo(652);
			case 10065:
				return ez.fo(717);
			case 10109:
				return ez.fo(518);
			case 11001:
				return ez.fo(545);
			case 11004:
				return ez.fo(568);
			default:
				return fallback ?? tlehv.qzfti(ez.fo(386), code);
			}
		}

		public static string GetHostName()
		{
			return Dns.GetHostName();
		}

		public static string GetFullHostName()
		{
			string text;
			try
			{
				text = Dns.GetHostName();
				// An empty name returns ez.fo(420) directly, skipping the domain suffix and the
				// lower-casing below.
				if (string.IsNullOrEmpty(text))
				{
					return ez.fo(420);
				}
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				{
					System.Net.NetworkInformation.IPGlobalProperties iPGlobalProperties = System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties();
					if (iPGlobalProperties != null)
					{
						string domainName = iPGlobalProperties.DomainName;
						// Appends ez.fo(430) and the domain only on Windows NT, and only when the
						// name does not already contain the domain.
						if (!string.IsNullOrEmpty(domainName) && !text.Contains(domainName))
						{
							text = text + ez.fo(430) + domainName;
						}
					}
				}
			}
			catch (System.Security.SecurityException)
			{
				text = Environment.MachineName;
			}
			return text.ToLower(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the decoded UTF-8 text, or null with a fixed message when the input is not valid
		/// Base64. message is set on every path.
		/// </summary>
		public static string DecodeErrorResponse(string encoded, out string message)
		{
			string text;
			try
			{
				byte[] bytes = Convert.FromBase64String(encoded);
				text = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
			}
			catch
			{
				message = ez.fo(424);
				return null;
			}
			int result = 0;
			// Braces, quotes and tabs become spaces and ez.fo(4438) is removed, so the key search
			// below runs on flat text.
			string text2 = text.Replace('{', ' ').Replace('}', ' ').Replace('"', ' ').Replace('\t', ' ')
				.Replace(ez.fo(4438), "");
			string text3 = ez.fo(448);
			int start = text2.IndexOf(text3);
			// The code is read from just after the key up to the next comma or the end of the
			// text. A missing key or an unparsable number leaves 0. Text such as 401 after the key
			// selects the 401 message.
			if (start >= 0)
			{
				start += text3.Length;
				int end = text2.IndexOf(',', start);
				if (end < 0)
				{
					end = text2.Length;
				}
				text3 = text2.Substring(start, end - start);
				if (!hdvdu.rhazd(text3, out result))
				{
					result = 0;
				}
			}
			switch (result)
			{
			case 0:
				message = ez.fo(456);
				break;
			case 400:
				message = ez.fo(495);
				break;
			case 401:
				message = ez.fo(272);
				break;
			default:
				message = ez.fo(299) + result.ToString() + ez.fo(331);
				break;
			}
			return text;
		}

		internal static string ToAsciiHost(string host)
		{
			// Only characters above 128 trigger IDN mapping. Pure ASCII names come back unchanged.
			for (int i = 0; i < host.Length; i++)
			{
				if (host[i] > 128)
				{
					return new System.Globalization.IdnMapping().GetAscii(host);
				}
			}
			return host;
		}

		public static IPHostEntry GetHostEntry(string host)
		{
			host = ToAsciiHost(host);
			return FixLocalHostEntry(Dns.GetHostEntry(host), host);
		}

		public static IAsyncResult BeginGetHostEntry(string host, AsyncCallback callback)
		{
			host = ToAsciiHost(host);
			// host is passed as the state so that EndGetHostEntry can hand the same converted name
			// to FixLocalHostEntry.
			return Dns.BeginGetHostEntry(host, callback, host);
		}

		public static IPHostEntry EndGetHostEntry(IAsyncResult asyncResult)
		{
			IPHostEntry entry = Dns.EndGetHostEntry(asyncResult);
			string host = (string)asyncResult.AsyncState;
			return FixLocalHostEntry(entry, host);
		}

		private static IPHostEntry FixLocalHostEntry(IPHostEntry entry, string host)
		{
			if (host == ez.fo(420) && hdvdu.jxdxs)
			{
				bool hasIPv4 = false;
				bool hasIPv6 = false;
				List<IPAddress> list = new List<IPAddress>();
				for (int i = 0; i < entry.AddressList.Length; i++)
				{
					switch (entry.AddressList[i].AddressFamily)
					{
					case AddressFamily.InterNetwork:
						if (!hasIPv4)
						{
							list.Add(IPAddress.Loopback);
							hasIPv4 = true;
						}
						break;
					case AddressFamily.InterNetworkV6:
						if (!hasIPv6)
						{
							list.Add(IPAddress.IPv6Loopback);
							hasIPv6 = true;
						}
						break;
					}
				}
				return new IPHostEntry
				{
					AddressList = list.ToArray(),
					Aliases = new string[0],
					HostName = Environment.MachineName
				};
			}
			return entry;
		}

		public static IPEndPoint ParseIPEndPoint(string host, int port)
		{
			string text = host;
			while (text == null)
			{
				throw new ArgumentNullException(ez.fo(7776));
			}
			IPAddress result;
			// A host containing ez.fo(5922) must parse as IPv6 or null is returned. It never falls
			// through to the IPv4 pattern.
			while (host.IndexOf(ez.fo(5922)) >= 0)
			{
				if (!IPAddress.TryParse(host, out result) || result.AddressFamily != AddressFamily.InterNetworkV6)
				{
					return null;
				}
				return new IPEndPoint(result, port);
			}
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(ez.fo(342));
			System.Text.RegularExpressions.Match match = regex.Match(host);
			if (!match.Success || match.Groups.Count != 5)
			{
				return null;
			}
			uint address = 0u;
			for (int i = 0; i < 4; i++)
			{
				uint part = uint.Parse(match.Groups[i + 1].Value);
				if (part > 255)
				{
					return null;
				}
				address |= part << 8 * i;
			}
			return new IPEndPoint(address, port);
		}

		public static IPEndPoint GetPreferredEndPoint(IPHostEntry entry, int port)
		{
			IPAddress[] addressList = entry.AddressList;
			while (addressList == null)
			{
				throw new InvalidOperationException(ez.fo(149));
			}
			// The first IPv4 address wins even if IPv6 addresses come earlier. With neither family
			// present, the null-list exception is thrown.
			for (int i = 0; i < entry.AddressList.Length; i++)
			{
				IPAddress iPAddress = entry.AddressList[i];
				while (iPAddress.AddressFamily == AddressFamily.InterNetwork)
				{
					return new IPEndPoint(iPAddress, port);
				}
			}
			for (int j = 0; j < entry.AddressList.Length; j++)
			{
				IPAddress iPAddress2 = entry.AddressList[j];
				if (iPAddress2.AddressFamily == AddressFamily.InterNetworkV6)
				{
					return new IPEndPoint(iPAddress2, port);
				}
			}
			throw new InvalidOperationException(ez.fo(149));
		}

		public static bool IsValidHost(string host)
		{
			string text = host;
			while (text == null)
			{
				throw new ArgumentNullException(ez.fo(7776));
			}
			if (host.Length == 0)
			{
				return false;
			}
			bool isIPv4Candidate = true;
			bool isIPv6Candidate = true;
			// Digits fit both literal forms. A dot rules out IPv6, a hex letter rules out IPv4,
			// and any other letter, a character above 128, a hyphen or an underscore rules out
			// both.
			for (int i = 0; i < host.Length; i++)
			{
				char c = host[i];
				if (c >= '0' && c <= '9')
				{
					continue;
				}
				if (c == '.')
				{
					isIPv6Candidate = false;
				}
				else if ((c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'))
				{
					isIPv4Candidate = false;
				}
				else if ((c >= 'g' && c <= 'z') || (c >= 'G' && c <= 'Z') || c > 128 || c == '-' || c == '_')
				{
					isIPv4Candidate = false;
					isIPv6Candidate = false;
				}
				else if (c == ':' || c == '%')
				{
					// A colon or percent ends the scan. The host is valid only if no dot or
					// non-hex letter came earlier and ParseIPEndPoint accepts the whole text.
					if (!isIPv6Candidate)
					{
						return false;
					}
					return ParseIPEndPoint(host, 0) != null;
				}
				else
				{
					return false;
				}
			}
			if (isIPv4Candidate)
			{
				return ParseIPEndPoint(host, 0) != null;
			}
			return true;
		}

		public static int GetDefaultPort(Uri uri)
		{
			int port = uri.Port;
			// An explicit or scheme-default port is returned as is. Otherwise two schemes map to
			// 80 and two to 443, and any other scheme returns the non-positive port.
			if (port > 0)
			{
				return port;
			}
			string scheme = uri.Scheme;
			if (scheme == ez.fo(196) || scheme == ez.fo(193))
			{
				return 80;
			}
			if (scheme == ez.fo(7492) || scheme == ez.fo(204))
			{
				return 443;
			}
			return port;
		}

		public static bool TryCreateUri(string uriString, UriKind kind, out Uri result)
		{
			return Uri.TryCreate(uriString, kind, out result);
		}

		public static bool TryCreateUri(Uri baseUri, string relativeUri, out Uri result)
		{
			return Uri.TryCreate(baseUri, relativeUri, out result);
		}

		/// <summary>
		/// Shared delegate for callers that take a Func&lt;IAsyncResult, IPHostEntry&gt; to finish
		/// a BeginGetHostEntry lookup.
		/// </summary>
		public static Func<IAsyncResult, IPHostEntry> EndGetHostEntryCallback = new Func<IAsyncResult, IPHostEntry>(EndGetHostEntry);
	}
}
