/*
 * Socket and DNS utilities shared by the connection code. Socket error codes are classified and
 * turned into messages, host names are normalized to ASCII and resolved, and literal IPv4 or IPv6
 * strings are parsed. Name validation, URI port defaults and client-puzzle decoding are also
 * provided. Lookups go through GetHostEntry or the Begin/End pair; both rewrite the result with
 * FixLocalhostEntry, which needs the converted hostname. BeginGetHostEntry therefore stores that
 * hostname as the async state for EndGetHostEntry to read back.
 */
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

		public static int GetErrorCode(this SocketException ex)
		{
			return (int)ex.SocketErrorCode;
		}

		/// <summary>
		/// Only the ConnectionAborted, ConnectionReset and 10050 to 10052 codes count as a lost
		/// connection.
		/// </summary>
		public static bool IsConnectionLost(this SocketException ex)
		{
			switch (ex.GetErrorCode())
			{
			default:
				return false;
			case 10050:
			case 10051:
			case 10052:
			case ConnectionAborted:
			case ConnectionReset:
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
		/// Each listed code maps to a fixed message. For any other code, a non-null message is
		/// returned as given, and otherwise a default text is formatted with the code.
		/// </summary>
		public static string GetErrorMessage(int errorCode, string message)
		{
			switch (errorCode)
			{
			case 110:
				return gp.he(27712);
			case OperationAborted:
				return gp.he(28078);
			case AccessDenied:
				return gp.he(28081);
			case 10040:
				return gp.he(28126);
			case AddressInUse:
				return gp.he(27944);
			case AddressNotAvailable:
				return gp.he(27955);
			case 10050:
				return gp.he(28012);
			case 10051:
				return gp.he(27971);
			case 10052:
				return gp.he(25223);
			case ConnectionAborted:
				return gp.he(25138);
			case ConnectionReset:
				return gp.he(25193);
			case 10057:
				return gp.he(25512);
			case TimedOut:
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
			string result;
			if ((result = message) == null)
			{
				result = roihn.ihwnc(gp.he(25043), errorCode);
			}
			return result;
		}

		/// <summary>
		/// Sends repeatedly, slicing off what was sent: with 100 bytes and a first send of 60, the
		/// next send gets the last 40. A zero or negative count ends the loop without an error.
		/// </summary>
		public static async Task SendAllAsync(this Socket socket, ArraySegment<byte> buffer)
		{
			while (buffer.Count > 0)
			{
				int sent = await socket.SendAsync(buffer, SocketFlags.None).ConfigureAwait(false);
				if (sent <= 0 || sent == buffer.Count)
				{
					break;
				}
				buffer = buffer.Slice(sent);
			}
		}

		public static string GetHostForUrl(this Uri uri)
		{
			if (uri.HostNameType != UriHostNameType.IPv6)
			{
				return uri.Host;
			}
			// An IPv6 host is normalized by IPAddress.Parse and ToString, then wrapped in two
			// fixed strings; any other host type is returned as Uri.Host gives it.
			return gp.he(24886) + IPAddress.Parse(uri.Host).ToString() + gp.he(24880);
		}

		public static string GetHostName()
		{
			return Dns.GetHostName();
		}

		/// <summary>
		/// The result is always lowercased with the invariant culture. An empty DNS host name
		/// yields a fixed fallback name. If reading network properties raises SecurityException,
		/// the machine name is used instead.
		/// </summary>
		public static string GetFullHostName()
		{
			string hostName;
			try
			{
				hostName = Dns.GetHostName();
				if (string.IsNullOrEmpty(hostName))
				{
					return gp.he(24882);
				}
				if (Environment.OSVersion.Platform == PlatformID.Win32NT)
				{
					IPGlobalProperties iPGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
					if (iPGlobalProperties != null)
					{
						string domainName = iPGlobalProperties.DomainName;
						// The domain is appended only when it is not already part of the host
						// name, so an already qualified name is not doubled.
						if (!string.IsNullOrEmpty(domainName) && !hostName.Contains(domainName))
						{
							hostName = hostName + gp.he(24836) + domainName;
						}
					}
				}
			}
			catch (SecurityException)
			{
				hostName = Environment.MachineName;
			}
			return hostName.ToLower(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Returns the decoded text whenever Base64 decoding succeeds, and errorMessage is set on
		/// every path. Invalid Base64 gives null and a decoding error message.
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
			// Braces, quotes and tabs become spaces and one fixed string is removed, so the key
			// can be found and the value after it read up to the next comma or the end.
			string text2 = text.Replace('{', ' ').Replace('}', ' ').Replace('"', ' ').Replace('\t', ' ').Replace(gp.he(28972), "");
			string text3 = gp.he(24942);
			int num2 = text2.IndexOf(text3);
			if (num2 >= 0)
			{
				num2 += text3.Length;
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
			// A missing key or an unparsable value leaves num at 0. The values 400 and 401 have
			// their own messages, and any other number is embedded in a generic message.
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
			for (int i = 0; i < hostname.Length; i++)
			{
				if (hostname[i] > '\u0080')
				{
					return new IdnMapping().GetAscii(hostname);
				}
			}
			return hostname;
		}

		private static IPHostEntry FixLocalhostEntry(IPHostEntry entry, string hostname)
		{
			// Applies only to one fixed name and only while xrpcj.tfnqe is set. In that case each
			// family found in the DNS result is replaced by a single loopback address, in order of
			// first appearance, and the host name becomes the machine name.
			if (hostname == gp.he(24882) && xrpcj.tfnqe)
			{
				IPHostEntry iPHostEntry = new IPHostEntry();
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
			return Dns.BeginGetHostEntry(hostname, callback, hostname);
		}

		/// <summary>
		/// A delegate to EndGetHostEntry, handy where an end-callback function is expected.
		/// </summary>
		public static Func<System.IAsyncResult, System.Net.IPHostEntry> EndGetHostEntryHandler = new Func<IAsyncResult, IPHostEntry>(EndGetHostEntry);

		public static IPHostEntry EndGetHostEntry(IAsyncResult aresult)
		{
			IPHostEntry ipHostEntry = Dns.EndGetHostEntry(aresult);
			string hostname = (string)aresult.AsyncState;
			return NetworkHelper.FixLocalhostEntry(ipHostEntry, hostname);
		}

		public static IPEndPoint ParseIPEndPoint(string hostname, int defaultPort)
		{
			if (hostname == null)
			{
				throw new ArgumentNullException(gp.he(31903));
			}
			// A hostname containing the fixed marker string is tried only as an IP address: an
			// IPv6 result gives an endpoint, and anything else gives null.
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
			// The pattern must yield the whole match plus four captured groups, one per dotted
			// part.
			if (!match.Success || match.Groups.Count != 5)
			{
				return null;
			}
			uint address = 0U;
			for (int j = 0; j < 4; j++)
			{
				uint octet = uint.Parse(match.Groups[j + 1].Value);
				if (octet > 255U)
				{
					return null;
				}
				address |= octet << 8 * j;
			}
			return new IPEndPoint((long)((ulong)address), defaultPort);
		}

		/// <summary>
		/// Picks the first IPv4 address, then the first IPv6; a null list or one with neither
		/// family throws the same error.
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
		/// Digits and '.' keep both flags. Hex letters clear only onlyDigitsAndDots, while other
		/// letters, '-', '_' and characters above 128 clear both. ':', '%', '[' and ']' are allowed
		/// only before any DNS-only character, and then ParseIPEndPoint decides. So 'fe80::1' is
		/// parsed as an address, 'host:1' is rejected and 'example.com' is accepted.
		/// </summary>
		public static bool IsValidHostName(string hostname)
		{
			if (hostname == null)
			{
				throw new ArgumentNullException(gp.he(31903));
			}
			if (hostname.Length == 0)
			{
				return false;
			}
			bool onlyDigitsAndDots = true;
			bool noDnsOnlyChar = true;
			for (int i = 0; i < hostname.Length; i++)
			{
				int c = (int)hostname[i];
				if ((c < 48 || c > 57) && c != 46)
				{
					if ((c >= 97 && c <= 102) || (c >= 65 && c <= 70))
					{
						onlyDigitsAndDots = false;
					}
					else if ((c >= 103 && c <= 122) || (c >= 71 && c <= 90) || c > 128 || c == 45 || c == 95)
					{
						onlyDigitsAndDots = false;
						noDnsOnlyChar = false;
					}
					else
					{
						if (c != 58 && c != 37 && c != 91 && c != 93)
						{
							return false;
						}
						if (!noDnsOnlyChar)
						{
							return false;
						}
						return NetworkHelper.ParseIPEndPoint(hostname, 0) != null;
					}
				}
			}
			if (onlyDigitsAndDots)
			{
				return NetworkHelper.ParseIPEndPoint(hostname, 0) != null;
			}
			return true;
		}

		/// <summary>
		/// An explicit positive port wins. Otherwise two schemes default to 80 and two to 443, and
		/// any other scheme gets uri.Port back unchanged.
		/// </summary>
		public static int GetPort(Uri uri)
		{
			int port = uri.Port;
			if (port > 0)
			{
				return port;
			}
			string scheme = uri.Scheme;
			if (scheme == gp.he(26130) || scheme == gp.he(26223))
			{
				port = 80;
				return port;
			}
			if (scheme == gp.he(32223) || scheme == gp.he(26218))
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
