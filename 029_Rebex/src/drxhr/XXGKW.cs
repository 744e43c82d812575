/*
 * Connection helpers: resolving a host with IPv4 addresses first, reading addresses and names from
 * endpoints, finding timeouts in exception chains, and opening connections. vourh first lets vkufx
 * pass an existing miofv socket to the settings' uagzi callback. Only when no callback is set does
 * it build a connection through fyktg.rcirp.
 */
namespace drxhr
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Net.Sockets;

	internal static class xxgkw
	{
		/// <summary>
		/// A null current gives a new lcrut holding value. For an lcrut, value is set on the object
		/// tozmo returns, not on current; any other type is returned unchanged and value is
		/// dropped.
		/// </summary>
		public static gqofv uirai(gqofv current, pdnsr value)
		{
			if (current == null)
			{
				return new lcrut
				{
					emgex = value
				};
			}
			else if (current is lcrut lcrut)
			{
				lcrut copy = lcrut.tozmo();
				copy.emgex = value;

				return copy;
			}
			else
			{
				return current;
			}
		}

		public static tzfsw rhqoz(kwoxs connection)
		{
			udvdi udvdi = connection as udvdi;
			if (udvdi != null)
			{
				return udvdi.tlirw();
			}

			if (!connection.frivn)
			{
				return tzfsw.rdgwd;
			}

			return tzfsw.dweln;
		}

		public static IPAddress caews(EndPoint endPoint)
		{
			IPEndPoint ipep = endPoint as IPEndPoint;

			if (ipep != null)
			{
				return ipep.Address;
			}

			return null;
		}

		/// <summary>
		/// IPv4 addresses come first, then IPv6, despite the list's name; other families are left
		/// out.
		/// </summary>
		private static IList<IPAddress> SortAddresses(IPHostEntry entry)
		{
			List<IPAddress> ipv6 = new List<IPAddress>();

			for (int i = 0; i < entry.AddressList.Length; i++)
			{
				IPAddress res = entry.AddressList[i];

				switch (res.AddressFamily)
				{
					case AddressFamily.InterNetwork:
						{
							ipv6.Add(res);
							break;
						}
				}
			}

			for (int i = 0; i < entry.AddressList.Length; i++)
			{
				IPAddress res = entry.AddressList[i];

				if (res.AddressFamily == AddressFamily.InterNetworkV6)
				{
					ipv6.Add(res);
				}
			}

			return ipv6;
		}

		/// <summary>
		/// An IP literal is returned without DNS. Every failure, including the SocketException for
		/// an empty result, is rethrown below as wcjnr with the original as inner exception.
		/// </summary>
		public static IList<IPAddress> qgudh(string host, int port)
		{
			if (jtrpe.xssfk(host, port) is { } ip)
			{
				return new[] { ip.Address };
			}

			try
			{
				IList<IPAddress> res = SortAddresses(jtrpe.zjvrt(host));

				if (res.Count == 0)
				{
					throw new SocketException(11001);
				}
				else
				{
					return res;
				}
			}
			catch (Exception ex)
			{
				throw new wcjnr(ez.fo(214) + ex.Message, xrhwc.cntnp, ex);
			}
		}

		public static string tbheu(EndPoint endPoint)
		{
			switch (endPoint)
			{
				case IPEndPoint ep:
					return ep.Address?.ToString();

				case DnsEndPoint dns:
					return dns.Host;

				default:
					return null;
			}
		}

		/// <summary>
		/// Walks the InnerException chain, so a timeout wrapped at any depth still counts.
		/// </summary>
		public static bool ugcam(Exception exception)
		{
			while (exception != null)
			{
				switch (exception)
				{
					case TimeoutException ex:
						return true;

					case uylmw ex:
						if (ex.lhquh == ymvaj.rmtgr)
						{
							return true;
						}

						break;

					case SocketException ex0:
						if (ex0.mdygq() == jtrpe.kusab)
						{
							return true;
						}

						break;
				}

				exception = exception.InnerException;
			}

			return false;
		}

		public static kwoxs vourh(egskx owner, fzwvz settings, int timeout, kwoxs connection, pqpxq target)
		{
			owner.uefut(msomh.Debug, ez.fo(7638), ez.fo(244), new object[] { target.xlqop() });

			kwoxs r = vkufx(owner, settings, connection, target);

			if (r != null)
			{
				return r;
			}

			_ = zcdyp.fytfz;
			var s = fyktg.rcirp(connection, settings.wcwlm);
			s.yhzwx = target;
			s.ieipt = timeout;
			s.bolvg = owner.jwaxf;

			// If fszwz fails the new connection is closed before the error is rethrown.
			try
			{
				s.fszwz();
			}
			catch
			{
				s.Close();
				throw;
			}

			owner.uefut(msomh.Debug, ez.fo(7638), ez.fo(153), new object[] { jxkqa.zfpyt(s.tpnpp.smogf) });
			return s;
		}

		public static kwoxs vkufx(object sender, fzwvz settings, kwoxs connection, pqpxq target)
		{
			if (settings.uagzi is not { } f)
			{
				return null;
			}

			// With a uagzi callback set there is no fallback: only a miofv whose lqldl.qssdw is
			// false works. The NetworkStream owns the socket and uses the connection's ieipt for
			// read and write timeouts.
			if (connection is miofv miofv && !miofv.lqldl.qssdw)
			{
				qhsiu<Socket> r = miofv.lqldl;
				var stream = new NetworkStream(r.pivie(), ownsSocket: true) { ReadTimeout = connection.ieipt, WriteTimeout = connection.ieipt };
				var outputStream = f(sender, target, stream);
				if (outputStream is null)
				{
					throw new InvalidOperationException(ez.fo(89));
				}

				return new czrbx(new kcnfg(outputStream), connection.vhzif, connection.uwpog);
			}

			throw new InvalidOperationException(ez.fo(189));
		}
	}
}
