using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Pipes;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace przdo
{
	/// <summary>
	/// Socket error codes in the numbering Windows uses; 995 is the I/O-aborted code and the 100xx
	/// values are the Winsock range.
	/// </summary>
	internal static class NetworkHelper
	{
		public const int OperationAborted = 995;

		public const int Interrupted = 10004;

		public const int AccessDenied = 10013;

		public const int InvalidArgument = 10022;

		public const int WouldBlock = 10035;

		public const int NotSocket = 10038;

		public const int AddressInUse = 10048;

		public const int AddressNotAvailable = 10049;

		public const int ConnectionAborted = 10053;

		public const int ConnectionReset = 10054;

		public const int Shutdown = 10058;

		public const int TimedOut = 10060;

		/// <summary>
		/// Reads SocketErrorCode rather than ErrorCode so the value is the portable SocketError
		/// number on every platform.
		/// </summary>
		public static int GetErrorCode(this SocketException ex)
		{
			return (int)ex.SocketErrorCode;
		}

		public static bool IsConnectionLost(this SocketException ex)
		{
			// Codes 10050 to 10054 count as a lost link; a timeout (10060) or a refused connect
			// (10061) does not.
			switch (ex.GetErrorCode())
			{
			default:
				return false;
			case 10050:
			case 10051:
			case 10052:
			case 10053:
			case 10054:
				return true;
			}
		}

		public static string GetErrorMessage(this SocketException ex)
		{
			return NetworkHelper.GetErrorMessage(ex.GetErrorCode());
		}

		public static string GetErrorMessage(int errorCode)
		{
			return NetworkHelper.GetErrorMessage(errorCode, null);
		}

		/// <summary>
		/// Codes with no entry here fall back to the caller's message, or to a formatted text
		/// carrying the numeric code when that message is null.
		/// </summary>
		public static string GetErrorMessage(int errorCode, string message)
		{
			switch (errorCode)
			{
			case 110:
				return gp.he(27712);
			case 995:
				return gp.he(28078);
			case 10013:
				return gp.he(28081);
			case 10040:
				return gp.he(28126);
			case 10048:
				return gp.he(27944);
			case 10049:
				return gp.he(27955);
			case 10050:
				return gp.he(28012);
			case 10051:
				return gp.he(27971);
			case 10052:
				return gp.he(25223);
			case 10053:
				return gp.he(25138);
			case 10054:
				return gp.he(25193);
			case 10057:
				return gp.he(25512);
			case 10060:
				return gp.he(25590);
			case 10061:
				return gp.he(24767);
			case 10064:
				return gp.he(24819);
			case 10065:
				return gp.he(24588);
			case 10109:
				return gp.he(24693);
			case 11001:
				return gp.he(24656);
			case 11004:
				return gp.he(25023);
			case -2147467259:
				return gp.he(25073);
			}
			// A non-null message is used only for codes outside the switch; known codes always get
			// the fixed text.
			string result;
			if ((result = message) == null)
			{
				result = roihn.ihwnc(gp.he(25043), errorCode);
			}
			return result;
		}

		/// <summary>
		/// Loops because a socket send may accept fewer bytes than offered. For example, sending
		/// 1000 bytes that go out as 600 slices the segment to the remaining 400.
		/// </summary>
		public static async Task SendAllAsync(this Socket socket, ArraySegment<byte> buffer)
		{
			while (buffer.Count > 0)
			{
				int sent = await socket.SendAsync(buffer, SocketFlags.None).ConfigureAwait(false);
				// A result of zero or less ends the loop so that a send that moves nothing cannot
				// spin forever; the loop also ends once the whole remainder has gone.
				if (sent <= 0 || sent == buffer.Count)
				{
					break;
				}
				buffer = buffer.Slice(sent);
			}
		}

		/// <summary>
		/// IPv6 hosts are re-parsed and wrapped so the address can be written into a URL next to a
		/// port; other host types pass through unchanged.
		/// </summary>
		public static string GetHostForUrl(this Uri uri)
		{
			if (uri.HostNameType != UriHostNameType.IPv6)
			{
				return uri.Host;
			}
			return gp.he(24886) + IPAddress.Parse(uri.Host).ToString() + gp.he(24880);
		}

		public static string GetHostName()
		{
			return Dns.GetHostName();
		}

		/// <summary>
		/// Returns the lower-cased host name and, on Windows, appends the domain when the name does
		/// not already contain it.
		/// </summary>
		public static string GetFullHostName()
		{
			string text;
			try
			{
				text = Dns.GetHostName();
				if (string.IsNullOrEmpty(text))
				{
					return gp.he(24882);
				}
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				{
					IPGlobalProperties iPGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
					if (iPGlobalProperties != null)
					{
						string domainName = iPGlobalProperties.DomainName;
						if (!string.IsNullOrEmpty(domainName) && !text.Contains(domainName))
						{
							text = text + gp.he(24836) + domainName;
						}
					}
				}
			}
			catch (SecurityException)
			{
				text = Environment.MachineName;
			}
			return text.ToLower(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Decodes a base64 UTF-8 payload and picks a numeric status from it by plain text search
		/// rather than a JSON parser. The decoded text is returned and errorMessage is always set,
		/// even on success.
		/// </summary>
		public static string ParseClientPuzzle(string clientPuzzleBase64, out string errorMessage)
		{
			string text;
			try
			{
				byte[] bytes = Convert.FromBase64String(clientPuzzleBase64);
				text = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
			}
			catch
			{
				errorMessage = gp.he(24838);
				return null;
			}
			int num = 0;
			// Braces, quotes and tabs become spaces so the key search and the comma split below
			// still work on loosely formatted input.
			string text2 = text.Replace('{', ' ').Replace('}', ' ').Replace('"', ' ').Replace('\t', ' ').Replace(gp.he(28972), "");
			string text3 = gp.he(24942);
			int num2 = text2.IndexOf(text3);
			if (num2 >= 0)
			{
				num2 += text3.Length;
				// The value runs to the next comma, or to the end of the text when no comma
				// follows.
				int num3 = text2.IndexOf(',', num2);
				if (num3 < 0)
				{
					num3 = text2.Length;
				}
				text3 = text2.Substring(num2, num3 - num2);
				if (!roihn.ovskg(text3, out num))
				{
					num = 0;
				}
			}
			// A missing or non-numeric status stays 0, which gets its own message.
			switch (num)
			{
			case 0:
				errorMessage = gp.he(24934);
				break;
			case 400:
				errorMessage = gp.he(24901);
				break;
			case 401:
				errorMessage = gp.he(26302);
				break;
			default:
				errorMessage = gp.he(26241) + num.ToString() + gp.he(26337);
				break;
			}
			return text;
		}

		public static string ToAsciiHostName(string hostname)
		{
			// Only text with a character above U+0080 goes through IDN mapping; any other host
			// name is returned unchanged.
			for (int i = 0; i < hostname.Length; i++)
			{
				if (hostname[i] > '\u0080')
				{
					return new IdnMapping().GetAscii(hostname);
				}
			}
			return hostname;
		}

		/// <summary>
		/// For a matching localhost name, and when xrpcj.tfnqe is set, the resolved addresses are
		/// replaced with at most one loopback address per family. Only families present in the
		/// original result are kept.
		/// </summary>
		private static IPHostEntry FixLocalhostEntry(IPHostEntry entry, string hostname)
		{
			if (hostname == gp.he(24882) && xrpcj.tfnqe)
			{
				IPHostEntry iPHostEntry = new IPHostEntry();
				bool flag = false;
				bool flag2 = false;
				List<IPAddress> list = new List<IPAddress>();
				for (int num = 0; num < entry.AddressList.Length; num++)
				{
					switch (entry.AddressList[num].AddressFamily)
					{
					case AddressFamily.InterNetwork:
						if (!flag)
						{
							list.Add(IPAddress.Loopback);
							flag = true;
						}
						break;
					case AddressFamily.InterNetworkV6:
						if (!flag2)
						{
							list.Add(IPAddress.IPv6Loopback);
							flag2 = true;
						}
						break;
					}
				}
				iPHostEntry.AddressList = list.ToArray();
				iPHostEntry.Aliases = new string[0];
				iPHostEntry.HostName = Environment.MachineName;
				return iPHostEntry;
			}
			return entry;
		}

		public static IPHostEntry GetHostEntry(string hostname)
		{
			hostname = NetworkHelper.ToAsciiHostName(hostname);
			return NetworkHelper.FixLocalhostEntry(Dns.GetHostEntry(hostname), hostname);
		}

		public static IAsyncResult BeginGetHostEntry(string hostname, AsyncCallback callback)
		{
			hostname = NetworkHelper.ToAsciiHostName(hostname);
			// The ASCII host name goes in as async state so EndGetHostEntry can hand it to
			// FixLocalhostEntry.
			return Dns.BeginGetHostEntry(hostname, callback, hostname);
		}

		public static Func<System.IAsyncResult, System.Net.IPHostEntry> EndGetHostEntryHandler = new Func<IAsyncResult, IPHostEntry>(EndGetHostEntry);

		public static IPHostEntry EndGetHostEntry(IAsyncResult aresult)
		{
			IPHostEntry ipHostEntry = Dns.EndGetHostEntry(aresult);
			string hostname = (string)aresult.AsyncState;
			return NetworkHelper.FixLocalhostEntry(ipHostEntry, hostname);
		}

		/// <summary>
		/// Only literal addresses are accepted; a name that would need DNS gives null. Text holding
		/// the IPv6 marker must parse as IPv6, and anything else must match the four-group pattern.
		/// </summary>
		public static IPEndPoint ParseIPEndPoint(string hostname, int defaultPort)
		{
			string text = hostname;
			if (text == null)
			{
				throw new ArgumentNullException(gp.he(31903));
			}
			if (hostname.IndexOf(gp.he(30712)) >= 0)
			{
				IPAddress ipaddress;
				if (IPAddress.TryParse(hostname, out ipaddress))
				{
					if (ipaddress.AddressFamily != AddressFamily.InterNetworkV6)
					{
						return null;
					}
					return new IPEndPoint(ipaddress, defaultPort);
				}
				return null;
			}
			Regex regex = new Regex(gp.he(26364));
			Match match = regex.Match(hostname);
			if (!match.Success || match.Groups.Count != 5)
			{
				return null;
			}
			uint num = 0U;
			for (int j = 0; j < 4; j++)
			{
				uint num2 = uint.Parse(match.Groups[j + 1].Value);
				if (num2 > 255U)
				{
					return null;
				}
				num |= num2 << 8 * j;
			}
			return new IPEndPoint((long)((ulong)num), defaultPort);
		}

		/// <summary>
		/// Prefers the first IPv4 address and falls back to the first IPv6 one; it throws if
		/// neither is present.
		/// </summary>
		public static IPEndPoint GetPreferredEndPoint(IPHostEntry host, int port)
		{
			IPAddress[] addressList = host.AddressList;
			if (addressList == null)
			{
				throw new InvalidOperationException(gp.he(26147));
			}
			for (int i = 0; i < host.AddressList.Length; i++)
			{
				IPAddress ipaddress = host.AddressList[i];
				if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
				{
					return new IPEndPoint(ipaddress, port);
				}
			}
			for (int j = 0; j < host.AddressList.Length; j++)
			{
				IPAddress ipaddress2 = host.AddressList[j];
				if (ipaddress2.AddressFamily == AddressFamily.InterNetworkV6)
				{
					return new IPEndPoint(ipaddress2, port);
				}
			}
			throw new InvalidOperationException(gp.he(26147));
		}

		/// <summary>
		/// Letters a-f and A-F could belong to a hex IPv6 literal, so they only rule out the
		/// all-digits IPv4 case. Other letters, '-', '_' or characters above 128 mark a DNS name.
		/// </summary>
		public static bool IsValidHostName(string hostname)
		{
			string text = hostname;
			if (text == null)
			{
				throw new ArgumentNullException(gp.he(31903));
			}
			if (hostname.Length == 0)
			{
				return false;
			}
			bool result = true;
			bool flag = true;
			for (int i = 0; i < hostname.Length; i++)
			{
				int num = (int)hostname[i];
				if ((num < 48 || num > 57) && num != 46)
				{
					if ((num >= 97 && num <= 102) || (num >= 65 && num <= 70))
					{
						result = false;
					}
					else if ((num >= 103 && num <= 122) || (num >= 71 && num <= 90) || num > 128 || num == 45 || num == 95)
					{
						result = false;
						flag = false;
					}
					else
					{
						// ':', '%', '[' and ']' are allowed only when no DNS-only character came
						// earlier, and then the whole string must parse as an address.
						if (num != 58 && num != 37 && num != 91 && num != 93)
						{
							return false;
						}
						if (!flag)
						{
							return false;
						}
						return NetworkHelper.ParseIPEndPoint(hostname, 0) != null;
					}
				}
			}
			// A string of only digits and dots must be a valid dotted quad to be accepted.
			if (result)
			{
				return NetworkHelper.ParseIPEndPoint(hostname, 0) != null;
			}
			return true;
		}

		/// <summary>
		/// Falls back to 80 or 443 by scheme when the URI has no port of its own; other schemes
		/// keep the original value.
		/// </summary>
		public static int GetPort(Uri uri)
		{
			int port = uri.Port;
			if (port > 0)
			{
				return port;
			}
			string text = uri.Scheme;
			if (text == gp.he(26130) || text == gp.he(26223))
			{
				port = 80;
				return port;
			}
			if (text == gp.he(32223) || text == gp.he(26218))
			{
				port = 443;
				return port;
			}
			return port;
		}

		public static bool TryCreateUri(string uri, UriKind kind, out Uri result)
		{
			return Uri.TryCreate(uri, kind, out result);
		}

		public static bool TryCreateUri(Uri baseUri, string relativeUri, out Uri result)
		{
			return Uri.TryCreate(baseUri, relativeUri, out result);
		}
	}
}
