/*
 * Static socket and DNS helpers: socket error codes and their messages, the local host name, a
 * status read from Base64 text, host resolution in sync and Begin/End form, IP literal parsing,
 * endpoint choice and default ports. Names with non-ASCII characters go through IdnMapping before
 * every lookup. Lookups of the ez.fo(546) name can be rewritten to loopback addresses.
 */
namespace drxhr
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Net.Sockets;
	using System.Security;
	using System.Text;
	using System.Text.RegularExpressions;

	internal static class jtrpe
	{
		/// <summary>
		/// Integer SocketError codes, compared with the value mdygq returns; xxgkw.ugcam uses
		/// kusab.
		/// </summary>
		public const int sllmy = 995;

		public const int ysfeg = 10004;

		public const int vkxlm = 10035;

		public const int gttit = 10038;

		public const int pqlxf = 10053;

		public const int qwfyf = 10054;

		public const int wdfid = 10058;

		public const int kusab = 10060;

		public static int mdygq(this SocketException exception)
		{
			return (int)exception.SocketErrorCode;
		}

		/// <summary>
		/// True for the SocketError codes 10050 through 10054: NetworkDown, NetworkUnreachable,
		/// NetworkReset, ConnectionAborted and ConnectionReset.
		/// </summary>
		public static bool wvwly(this SocketException exception)
		{
			int n = exception.mdygq();
			switch (n)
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

		public static string ckbnv(this SocketException exception)
		{
			return vpvyl(exception.mdygq());
		}

		public static string vpvyl(int errorCode)
		{
			return nkprv(errorCode, null);
		}

		/// <summary>
		/// Known codes map to fixed texts and ignore message. Any other code returns message, or
		/// when message is null (as vpvyl passes) a text formatted from ez.fo(536) and the code.
		/// </summary>
		public static string nkprv(int errorCode, string message)
		{
			switch (errorCode)
			{
				case 10040: return ez.fo(3561);
				case 10050: return ez.fo(3579);
				case 10051: return ez.fo(3498);
				case 10052: return ez.fo(3438);
				case 10053: return ez.fo(3289);
				case 10054: return ez.fo(3312);
				case 10057: return ez.fo(3255);
				case 10060: return ez.fo(3101);
				case 10061: return ez.fo(838);
				case 10064: return ez.fo(794);
				case 10065: return ez.fo(731);
				case sllmy: return ez.fo(3705);
				case 10013: return ez.fo(3612);
				case 10109: return ez.fo(668);
				case 11001: return ez.fo(703);
				case 11004: return ez.fo(582);
				default:
					if (message == null)
					{
						message = anjla.zhsqr(ez.fo(536), errorCode);
					}

					return message;
			}
		}

		public static string higfb()
		{
			return Dns.GetHostName();
		}

		/// <summary>
		/// On Windows NT the machine's domain is appended after ez.fo(564) unless the name already
		/// contains it, then the result is lowercased invariantly. An empty host name returns
		/// ez.fo(546) without lowercasing; a SecurityException falls back to the machine name.
		/// </summary>
		public static string faqgd()
		{
			string result;

			try
			{
				result = Dns.GetHostName();

				if (!string.IsNullOrEmpty(result))
				{
					if (Environment.OSVersion.Platform == PlatformID.Win32NT)
					{
						IPGlobalProperties isp = IPGlobalProperties.GetIPGlobalProperties();
						if (isp != null)
						{
							string domain = isp.DomainName;

							if (!string.IsNullOrEmpty(domain) && !result.Contains(domain))
							{
								result = result + ez.fo(564) + domain;
							}
						}
					}
				}
				else
				{
					return ez.fo(546);
				}
			}
			catch (SecurityException)
			{
				result = Environment.MachineName;    // fallback
			}

			return result.ToLower(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Decodes Base64 UTF-8 text and reads a status by string search: braces, quotes, tabs and
		/// ez.fo(4460) are removed, then the text after the ez.fo(478) key up to the next comma or
		/// the end is parsed. The decoded text is returned whatever the status; only a decoding
		/// failure returns null.
		/// </summary>
		public static string gfpzd(string encoded, out string statusMessage)
		{
			string result;

			try
			{
				byte[] bin = Convert.FromBase64String(encoded);
				result = Encoding.UTF8.GetString(bin, 0, bin.Length);
			}
			catch
			{
				statusMessage = ez.fo(566);
				return null;
			}

			int status = 0;

			string trial = result.Replace('{', ' ').Replace('}', ' ').Replace('"', ' ').Replace('\t', ' ').Replace(ez.fo(4460), "");
			string sstatus = ez.fo(478);
			int p = trial.IndexOf(sstatus);
			if (p >= 0)
			{
				p += sstatus.Length;
				int q = trial.IndexOf(',', p);
				if (q < 0)
				{
					q = trial.Length;
				}

				// If the key is directly followed by 401 and a comma, the substring is 401 and the
				// status is 401; a missing key or text zzrns rejects leaves 0.
				sstatus = trial.Substring(p, q - p);
				if (!pgxry.zzrns(sstatus, out status))
				{
					status = 0;
				}
			}

			switch (status)
			{
				case 0:
					{
						statusMessage = ez.fo(470);
						break;
					}

				case 400:
					{
						statusMessage = ez.fo(501);
						break;
					}

				case 401:
					{
						statusMessage = ez.fo(430);
						break;
					}

				default:
					{
						statusMessage = ez.fo(433) + status.ToString() + ez.fo(337);
						break;
					}
			}

			return result;
		}

		internal static string dpqdq(string hostName)
		{
			// At the first character above 128 the whole name, not just that label, is converted
			// to its ASCII form.
			for (int i = 0; i < hostName.Length; i++)
			{
				if (hostName[i] > 128)
				{
					// Contains characters which can't be passed to standard DNS resolver and
					// would result in ArgumentException
					return new IdnMapping().GetAscii(hostName);
				}
			}
			return hostName;
		}

		public static IPHostEntry zjvrt(string hostName)
		{
			hostName = dpqdq(hostName);
			return AdjustLocalHostEntry(Dns.GetHostEntry(hostName), hostName);
		}

		/// <summary>
		/// The converted name is passed as AsyncState so uvaaz can hand it to AdjustLocalHostEntry;
		/// uvaaz needs the IAsyncResult this call returns.
		/// </summary>
		public static IAsyncResult qowdk(string hostName, AsyncCallback callback)
		{
			hostName = dpqdq(hostName);
			return Dns.BeginGetHostEntry(hostName, callback, hostName);
		}

		public static IPHostEntry uvaaz(IAsyncResult asyncResult)
		{
			IPHostEntry res = Dns.EndGetHostEntry(asyncResult);
			string hostName = (string)asyncResult.AsyncState;
			return AdjustLocalHostEntry(res, hostName);
		}

		/// <summary>
		/// Only for ez.fo(546) with pgxry.bebus set, the list becomes one IPv4 loopback if any IPv4
		/// address was found and one IPv6 loopback if any IPv6 address was, in order of first
		/// appearance; with neither family it is empty.
		/// </summary>
		private static IPHostEntry AdjustLocalHostEntry(IPHostEntry entry, string hostName)
		{
			if (hostName == ez.fo(546) && pgxry.bebus)
			{
				bool hasIPv4 = false;
				bool hasIPv6 = false;
				IPHostEntry local = new IPHostEntry();
				List<IPAddress> addresses = new List<IPAddress>();

				for (int i = 0; i < entry.AddressList.Length; i++)
				{
					switch (entry.AddressList[i].AddressFamily)
					{
						case AddressFamily.InterNetwork:
							if (!hasIPv4)
							{
								addresses.Add(IPAddress.Loopback);
								hasIPv4 = true;
							}

							break;

						case AddressFamily.InterNetworkV6:
							if (!hasIPv6)
							{
								addresses.Add(IPAddress.IPv6Loopback);
								hasIPv6 = true;
							}

							break;
					}
				}

				local.AddressList = addresses.ToArray();
				local.Aliases = new string[0];
				local.HostName = Environment.MachineName;
				return local;
			}

			return entry;
		}

		/// <summary>
		/// Parses an IP literal without DNS, or returns null. Without the ez.fo(6072) separator the
		/// text must match ez.fo(364) with four parts, each at most 255; with it, only an IPv6
		/// result of IPAddress.TryParse is accepted.
		/// </summary>
		public static IPEndPoint xssfk(string address, int port)
		{
			if (address == null)
			{
				throw new ArgumentNullException(ez.fo(7806));
			}

			int separator = address.IndexOf(ez.fo(6072));
			if (separator < 0)
			{
				Regex matchIpv4Address =
					new Regex(ez.fo(364));

				Match match = matchIpv4Address.Match(address);
				if (!match.Success || match.Groups.Count != 5)
				{
					return null;
				}

				uint num = 0;

				for (int j = 0; j < 4; j++)
				{
					uint x = uint.Parse(match.Groups[j + 1].Value);
					if (x > 255)
					{
						return null;
					}

					num |= x << (8 * j);
				}

				return new IPEndPoint((long)num, port);
			}

			IPAddress res;

			if (IPAddress.TryParse(address, out res) && res.AddressFamily == AddressFamily.InterNetworkV6)
			{
				return new IPEndPoint(res, port);
			}

			return null;
		}

		/// <summary>
		/// First IPv4 address, else first IPv6; a null list, an empty one or one with neither
		/// family throws.
		/// </summary>
		public static IPEndPoint tdpdi(IPHostEntry entry, int port)
		{
			if (entry.AddressList == null)
			{
				throw new InvalidOperationException(ez.fo(275));
			}

			// prefer ipv4
			foreach (IPAddress add in entry.AddressList)
			{
				switch (add.AddressFamily)
				{
					case AddressFamily.InterNetwork:
						{
							return new IPEndPoint(add, port);
						}
				}
			}

			// fall back to ipv6
			for (int i = 0; i < entry.AddressList.Length; i++)
			{
				IPAddress add = entry.AddressList[i];
				if (add.AddressFamily == AddressFamily.InterNetworkV6)
				{
					return new IPEndPoint(add, port);
				}
			}

			throw new InvalidOperationException(ez.fo(275));
		}

		/// <summary>
		/// Digits are skipped; a dot clears ipv4, a hex letter clears ipv6, other letters, '-', '_'
		/// and characters above 128 clear both, and any other character returns false.
		/// </summary>
		public static bool qhuge(string host)
		{
			if (host == null)
			{
				throw new ArgumentNullException(ez.fo(7806));
			}

			if (host.Length == 0)
			{
				return false;
			}

			bool ipv4 = true;
			bool ipv6 = true;

			for (int i = 0; i < host.Length; i++)
			{
				int c = host[i];
				if ((c >= '0') && (c <= '9'))
				{
					continue;
				}
				else if (c == '.')
				{
					ipv4 = false;
				}
				else if (((c >= 'a') && (c <= 'f')) || ((c >= 'A') && (c <= 'F')))
				{
					ipv6 = false;
				}
				else if (((c >= 'g') && (c <= 'z')) || ((c >= 'G') && (c <= 'Z')) || (c > 128) || (c == '-') || (c == '_'))
				{
					ipv6 = false;
					ipv4 = false;
				}
				else if (c == ':' || c == '%')
				{
					if (!ipv4)
					{
						return false;
					}

					return xssfk(host, 0) != null;
				}
				else
				{
					// other chars are not present in domain names and are invalid in IP addresses
					return false;
				}
			}

			if (ipv6)
			{
				return xssfk(host, 0) != null;
			}

			return true;
		}

		/// <summary>
		/// Uri.Port is -1 when the scheme has no known default. Two schemes then get 80 and two get
		/// 443; any other scheme keeps the non-positive value.
		/// </summary>
		public static int pndrz(Uri uri)
		{
			int r = uri.Port;
			if (r <= 0)
			{
				string scheme = uri.Scheme;

				if (scheme == ez.fo(194) || scheme == ez.fo(223))
				{
					r = 80;
				}
				else if (scheme == ez.fo(7490) || scheme == ez.fo(218))
				{
					r = 443;
				}
			}

			return r;
		}

		public static bool lmlvm(string uriString, UriKind uriKind, out Uri result)
		{
			return Uri.TryCreate(uriString, uriKind, out result);
		}

		public static bool kswst(Uri baseUri, string relativeUri, out Uri result)
		{
			return Uri.TryCreate(baseUri, relativeUri, out result);
		}

		public static Func<IAsyncResult, IPHostEntry> xnefz = uvaaz;
	}
}
