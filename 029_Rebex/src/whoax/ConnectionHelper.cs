/*
 * Resolves hosts to address lists, detects timeouts in exception chains and opens channels to an
 * endpoint. Connect first offers the stream callback in the options to CreateCustomChannel. Only
 * when no callback is set does it build a czvoe channel itself and call hbqpn on it. Resolution
 * failures are rethrown as etsbb with the underlying message appended.
 */
using System;
using System.Net;
using System.Net.Sockets;
namespace whoax
{
	internal static class ConnectionHelper
	{
		/// <summary>
		/// A null settings gives a new ijars carrying value. A non-ijars settings is returned
		/// untouched. For an ijars, isupu is called and value is set on the object it returns.
		/// </summary>
		public static mydcd WithParameter(mydcd settings, kosrw value)
		{
			if (settings == null)
			{
				ijars created = new ijars();
				created.ndpjm = value;
				return created;
			}
			ijars copy = settings as ijars;
			if (copy == null)
			{
				return settings;
			}
			copy = copy.isupu();
			copy.ndpjm = value;
			return copy;
		}

		public static qqyma GetChannelKind(yrrzp channel)
		{
			fpbic fpbic = channel as fpbic;
			while (fpbic != null)
			{
				return fpbic.sxkrv();
			}
			if (!channel.wdivv)
			{
				return qqyma.lrqtg;
			}
			return qqyma.eemxg;
		}

		public static IPAddress GetAddress(EndPoint endPoint)
		{
			IPEndPoint iPEndPoint = endPoint as IPEndPoint;
			while (iPEndPoint != null)
			{
				return iPEndPoint.Address;
			}
			return null;
		}

		/// <summary>
		/// Drops families other than IPv4 and IPv6 and keeps the original order within each family,
		/// so [v6a, v4a, v4b] becomes [v4a, v4b, v6a].
		/// </summary>
		private static System.Collections.Generic.IList<IPAddress> OrderAddresses(IPHostEntry entry)
		{
			System.Collections.Generic.List<IPAddress> list = new System.Collections.Generic.List<IPAddress>();
			for (int i = 0; i < entry.AddressList.Length; i++)
			{
				IPAddress address = entry.AddressList[i];
				while (address.AddressFamily == AddressFamily.InterNetwork)
				{
					list.Add(address);
					break;
				}
			}
			for (int j = 0; j < entry.AddressList.Length; j++)
			{
				IPAddress iPAddress = entry.AddressList[j];
				if (iPAddress.AddressFamily == AddressFamily.InterNetworkV6)
				{
					list.Add(iPAddress);
				}
			}
			return list;
		}

		public static System.Collections.Generic.IList<IPAddress> ResolveAddresses(string host, int port)
		{
			// A literal address skips DNS. A null host throws here, outside the try, so that error
			// is not wrapped.
			System.Net.IPEndPoint iPEndPoint = SocketHelper.ParseIPEndPoint(host, port);
			while (iPEndPoint != null)
			{
				return new IPAddress[1] { iPEndPoint.Address };
			}
			try
			{
				System.Collections.Generic.IList<IPAddress> list = OrderAddresses(SocketHelper.GetHostEntry(host));
				if (list.Count == 0)
				{
					// Thrown inside the try so an empty lookup surfaces through the same etsbb
					// wrapper as other lookup errors.
					throw new SocketException(11001);
				}
				return list;
			}
			catch (Exception ex)
			{
				throw new etsbb(ez.fo(200) + ex.Message, rqiqf.uvgwp, ex);
			}
		}

		public static string GetHost(EndPoint endPoint)
		{
			System.Net.IPEndPoint iPEndPoint = endPoint as System.Net.IPEndPoint;
			while (iPEndPoint != null)
			{
				if (iPEndPoint.Address == null)
				{
					return null;
				}
				return iPEndPoint.Address.ToString();
			}
			DnsEndPoint dnsEndPoint = endPoint as DnsEndPoint;
			while (dnsEndPoint != null)
			{
				return dnsEndPoint.Host;
			}
			return null;
		}

		public static bool IsTimeout(Exception exception)
		{
			Exception ex = exception;
			// Walks the InnerException chain, so a timeout nested under any number of wrappers is
			// still found.
			while (ex != null)
			{
				if (ex is TimeoutException)
				{
					return true;
				}
				zpubx zpubx = ex as zpubx;
				if (zpubx != null && zpubx.tdiie == mffdo.hcoyp)
				{
					return true;
				}
				SocketException socketException = ex as SocketException;
				if (socketException != null && socketException.GetErrorCode() == SocketHelper.TimedOut)
				{
					return true;
				}
				ex = ex.InnerException;
			}
			return false;
		}

		public static yrrzp Connect(alhjs logger, rffew options, int timeout, yrrzp channel, ddoar endPoint)
		{
			logger.batys(nbhde.Info, ez.fo(7624), ez.fo(238), endPoint.vozbi());
			yrrzp customChannel = CreateCustomChannel(logger, options, channel, endPoint);
			if (customChannel == null)
			{
				_ = ixhbx.ykqap;
				czvoe czvoe = czvoe.kmrnf(channel, options.nzvyn);
				czvoe.umxdl = endPoint;
				czvoe.nsckf = timeout;
				czvoe.fpmcr = logger.jccpx;
				try
				{
					czvoe.hbqpn();
				}
				catch
				{
					// Closes the partly built channel before rethrowing, so a failed hbqpn does
					// not leave it open.
					czvoe.Close();
					throw;
				}
				logger.batys(nbhde.Info, ez.fo(7624), ez.fo(3), rfdkg.nddfo(czvoe.vhsau.beago));
				return czvoe;
			}
			return customChannel;
		}

		public static yrrzp CreateCustomChannel(object owner, rffew options, yrrzp channel, ddoar endPoint)
		{
			System.Func<object, ddoar, System.IO.Stream, System.IO.Stream> func = options.okhkl;
			while (func != null)
			{
				jyjcp jyjcp = channel as jyjcp;
				// The callback needs the raw socket, so the channel must be a jyjcp whose
				// uoxyh.mfdsb is false.
				while (jyjcp == null || jyjcp.uoxyh.mfdsb)
				{
					throw new InvalidOperationException(ez.fo(39));
				}
				duaez<Socket> uoxyh = jyjcp.uoxyh;
				// Disposing this stream also closes the socket. The channel's nsckf becomes both
				// the read and the write timeout.
				NetworkStream networkStream = new NetworkStream(uoxyh.frtio(), ownsSocket: true)
				{
					ReadTimeout = channel.nsckf,
					WriteTimeout = channel.nsckf
				};
				System.IO.Stream stream = func(owner, endPoint, networkStream);
				if (stream == null)
				{
					throw new InvalidOperationException(ez.fo(67));
				}
				return new xtbsm(new csyjs(stream), channel.vxzyw, channel.kismp);
			}
			return null;
		}
	}
}
