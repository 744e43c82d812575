/*
 * Connection helpers for resolving and describing endpoints, classifying timeouts and opening a
 * connection through a proxy. ResolveAddresses uses NetworkHelper to short-circuit literal IP
 * addresses, and otherwise does a DNS lookup whose results are ordered IPv4 first.
 * ConnectThroughProxy first offers the established transport to the proxy's custom stream callback
 * through CreateCustomProxyTransport. It builds the tbikc proxy transport only when no callback is
 * set, logging through the pipe before and after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace przdo
{
	internal static class ConnectionHelper
	{
		/// <summary>
		/// A null writer gets a new zaxjw carrying the event. A writer that is not a zaxjw is
		/// returned as is, without the event. For a zaxjw, hyegr is set on the object aoyfn
		/// returns, which is what the caller gets back.
		/// </summary>
		public static emphy SetWriterEvent(emphy existingWriter, lppqo event2)
		{
			if (existingWriter != null)
			{
				zaxjw writer = existingWriter as zaxjw;
				if (writer == null)
				{
					return existingWriter;
				}
				writer = writer.aoyfn();
				writer.hyegr = event2;
				return writer;
			}
			return new zaxjw
			{
				hyegr = event2
			};
		}

		/// <summary>
		/// abdis targets report their own state; any other target maps only its Connected flag to
		/// one of two cahlb values.
		/// </summary>
		public static cahlb GetConnectionState(lhgvg target)
		{
			abdis stateSource = target as abdis;
			if (stateSource != null)
			{
				return stateSource.ukytc();
			}
			if (target.Connected)
			{
				return cahlb.jutgs;
			}
			return cahlb.jdcfo;
		}

		public static IPAddress GetAddress(EndPoint endPoint)
		{
			IPEndPoint ipendPoint = endPoint as IPEndPoint;
			if (ipendPoint == null)
			{
				return null;
			}
			return ipendPoint.Address;
		}

		/// <summary>
		/// Keeps IPv4 addresses first, then IPv6, each in DNS order, and drops other families; for
		/// example [v6a, v4a, v6b] becomes [v4a, v6a, v6b].
		/// </summary>
		private static IList<IPAddress> OrderAddresses(IPHostEntry ipe)
		{
			List<IPAddress> list = new List<IPAddress>();
			for (int num = 0; num < ipe.AddressList.Length; num++)
			{
				IPAddress ipaddress = ipe.AddressList[num];
				if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
				{
					list.Add(ipaddress);
				}
			}
			for (int i = 0; i < ipe.AddressList.Length; i++)
			{
				IPAddress ipaddress2 = ipe.AddressList[i];
				if (ipaddress2.AddressFamily == AddressFamily.InterNetworkV6)
				{
					list.Add(ipaddress2);
				}
			}
			return list;
		}

		public static IList<IPAddress> ResolveAddresses(string hostname, int defaultPort)
		{
			// A literal IP address skips DNS entirely. This call is outside the try, so a null
			// hostname throws its ArgumentNullException unwrapped.
			IPEndPoint ipendPoint = NetworkHelper.ParseIPEndPoint(hostname, defaultPort);
			if (ipendPoint != null)
			{
				return new IPAddress[]
				{
					ipendPoint.Address
				};
			}
			IList<IPAddress> result;
			try
			{
				IList<IPAddress> list = ConnectionHelper.OrderAddresses(NetworkHelper.GetHostEntry(hostname));
				if (list.Count == 0)
				{
					// An empty result is thrown here so it reaches the same catch and is wrapped
					// like a lookup failure.
					throw new SocketException(11001);
				}
				result = list;
			}
			catch (Exception ex)
			{
				throw new vmzeg(gp.he(26214) + ex.Message, vtntq.yjcps, ex);
			}
			return result;
		}

		public static string GetHostString(EndPoint endPoint)
		{
			IPEndPoint ipendPoint = endPoint as IPEndPoint;
			if (ipendPoint != null)
			{
				if (ipendPoint.Address == null)
				{
					return null;
				}
				return ipendPoint.Address.ToString();
			}
			else
			{
				DnsEndPoint dnsEndPoint = endPoint as DnsEndPoint;
				if (dnsEndPoint != null)
				{
					return dnsEndPoint.Host;
				}
				return null;
			}
		}

		/// <summary>
		/// Walks the InnerException chain and stops at the first timeout-type exception, at any
		/// depth. The NetworkHelper.TimedOut socket code also counts as a timeout.
		/// </summary>
		public static bool IsTimeout(Exception ex)
		{
			while (ex != null)
			{
				if (ex is TimeoutException)
				{
					return true;
				}
				clifp protocolException = ex as clifp;
				if (protocolException != null && protocolException.pkjra == ofxoa.gjpvd)
				{
					return true;
				}
				SocketException ex2 = ex as SocketException;
				if (ex2 != null && NetworkHelper.GetErrorCode(ex2) == 10060)
				{
					return true;
				}
				ex = ex.InnerException;
			}
			return false;
		}

		public static lhgvg ConnectThroughProxy(kykyy pipe, kztul proxy, int timeout, lhgvg session, pkoeo context)
		{
			pipe.euwdv(jvmqm.inuod, gp.he(31799), gp.he(26180), new object[]
			{
				context.mzlma()
			});
			// A non-null custom transport is returned as is; the tbikc path and the closing log
			// entry are then skipped.
			lhgvg customTransport = ConnectionHelper.CreateCustomProxyTransport(pipe, proxy, session, context);
			if (customTransport != null)
			{
				return customTransport;
			}
			_ = ovcec.iyfpp;
			tbikc proxyTransport = tbikc.cmimz(session, proxy.vcess);
			proxyTransport.jxbio = context;
			proxyTransport.Timeout = timeout;
			proxyTransport.geuzr = pipe.izsgz;
			try
			{
				proxyTransport.gplqd();
			}
			catch
			{
				// Closes the half-built proxy transport before rethrowing, so a failed gplqd does
				// not leave it open.
				proxyTransport.Close();
				throw;
			}
			pipe.euwdv(jvmqm.inuod, gp.he(31799), gp.he(26537), new object[]
			{
				thhxc.gsoju(proxyTransport.lpnbd.gkktk)
			});
			return proxyTransport;
		}

		/// <summary>
		/// Returns null when the proxy has no stream callback, which tells ConnectThroughProxy to
		/// fall back to tbikc. The transport must be a socket-based nbafo whose teunl.ufeas is
		/// false.
		/// </summary>
		public static lhgvg CreateCustomProxyTransport(object owner, kztul proxy, lhgvg transport, pkoeo context)
		{
			Func<object, pkoeo, Stream, Stream> func = proxy.cgswp;
			if (func == null)
			{
				return null;
			}
			nbafo socketTransport = transport as nbafo;
			if (socketTransport == null || socketTransport.teunl.ufeas)
			{
				throw new InvalidOperationException(gp.he(26509));
			}
			// ownsSocket is true, so disposing this stream also closes the underlying socket. The
			// read and write timeouts copy the transport's Timeout.
			NetworkStream networkStream = new NetworkStream(socketTransport.teunl.zqxrh(), true)
			{
				ReadTimeout = socketTransport.Timeout,
				WriteTimeout = socketTransport.Timeout
			};
			Stream stream = func(owner, context, networkStream);
			if (stream == null)
			{
				throw new InvalidOperationException(gp.he(26601));
			}
			// The wrapper keeps the original transport's local and remote endpoints, even though
			// traffic now goes through the callback's stream.
			return new ujrjs(new cctro(stream), socketTransport.LocalEndPoint, socketTransport.RemoteEndPoint);
		}
	}
}
