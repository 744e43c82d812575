/*
 * Picks socket factories, reads socket state and endpoint addresses, resolves host names, detects
 * timeouts and upgrades sockets to TLS for Rebex network sessions. ResolveHost uses
 * ExtractAddresses to order the resolved addresses. UpgradeToTls first tries
 * CreateCustomSecureSocket and uses the built-in TLS socket only when that returns null.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;


namespace aymjo
{
	static class NetworkHelpers
	{


		// === ISocketFactory

		public static ISocketFactory GetSocketFactory(ISocketFactory socketFactory, ILogWriter logWriter)
		{
			// With no factory given, a new Proxy is built that carries only the given log writer.
			if (socketFactory == null)
			{
				return new Proxy
				{
					 LogWriter = logWriter,
				};
			}
			if (socketFactory is Proxy)
			{
				// The Proxy is cloned so the caller's instance keeps its own LogWriter. Any other
				// factory type is returned unchanged, without the log writer.
				var proxy = (Proxy)((Proxy)socketFactory).Clone();
				proxy.LogWriter = logWriter;
				return proxy;
			}
			return socketFactory;
		}




		// === other

		public static Rebex.Net.SocketState GetConnectionState(Rebex.Net.ISocket socket)
		{
			if (socket is Rebex.Net.ISocketExt)
			{
				return ((Rebex.Net.ISocketExt)socket).GetConnectionState();
			}
			// Without the extended interface, only Connected or NotConnected can be reported.
			return (socket.Connected ? Rebex.Net.SocketState.Connected : Rebex.Net.SocketState.NotConnected);
		}

		public static IPAddress GetAddress(System.Net.EndPoint endPoint)
		{
			if (endPoint is IPEndPoint)
			{
				return ((IPEndPoint)endPoint).Address;
			}
			return null;
		}

		/// <summary>
		/// Extracts IPv4 and IPv6 addresses from given IPHostEntry.
		/// </summary>
		static IList<IPAddress> ExtractAddresses(IPHostEntry hostEntry)
		{
			var addresses = new List<IPAddress>();

			// Two passes put every IPv4 address before every IPv6 one and keep the order within
			// each family. Other families are dropped. Example: [v6a, v4a, v6b] gives [v4a, v6a,
			// v6b].
			for (int i = 0; i < hostEntry.AddressList.Length; i++)
			{
				var current = hostEntry.AddressList[i];
				if (current.AddressFamily == AddressFamily.InterNetwork)
				{
					addresses.Add(current);
				}
			}

			for (int i = 0; i < hostEntry.AddressList.Length; i++)
			{
				var current = hostEntry.AddressList[i];
				if (current.AddressFamily == AddressFamily.InterNetworkV6)
				{
					addresses.Add(current);
				}
			}
			return addresses;
		}

		public static IList<IPAddress> ResolveHost(string host, int port)
		{
			List<IPAddress> addresses = new List<IPAddress>();

			// 
			// check for already resolved address
			// 

			IPEndPoint preResolveEndPoint = pirap.nxntt(host, port);
			// When nxntt yields an endpoint, its address alone is returned and no name lookup is
			// done.
			if (preResolveEndPoint != null)
			{
                return new IPAddress[] { preResolveEndPoint.Address };
			}

			// 
			// RESOLVE HOST NAME
			// 

			try
			{
				var hostEntry = pirap.ojphx(host);

				var addressList = NetworkHelpers.ExtractAddresses(hostEntry);
				// An empty result is thrown as a SocketException. The catch below then reports it
				// like any other lookup failure.
				if (addressList.Count == 0)
				{
					throw new SocketException(11001);
				}

				return addressList;
			}
			catch (Exception ex)
			{
				// Every failure inside the try becomes a NameResolutionFailure, with the original
				// exception kept as the inner exception.
				throw new Rebex.Net.ProxySocketException("Unable to resolve host name: " + ex.Message, ProxySocketExceptionStatus.NameResolutionFailure, ex);
			}
		}

		public static string GetHostName(System.Net.EndPoint endPoint)
		{
			if (endPoint is IPEndPoint)
			{
				var iep = (IPEndPoint)endPoint;
				// IP endpoints give their address as text. A DnsEndPoint gives its host string
				// unchanged.
				return (iep.Address != null) ? iep.Address.ToString() : null;
			}
			else if (endPoint is DnsEndPoint)
			{
				return ((DnsEndPoint)endPoint).Host;
			}

			return null;
		}

		// 
		// exceptions
		// 

		public static bool IsTimeout(Exception exc)
		{
			var ex = exc;
			// The whole InnerException chain is checked, so a timeout wrapped at any depth still
			// counts.
			while (ex != null)
			{
				if (ex is TimeoutException)
				{
					return true;
				}

				if (ex is NetworkSessionException && ((NetworkSessionException)ex).Status == NetworkSessionExceptionStatus.Timeout)
				{
					return true;
				}

				if (ex is SocketException && pirap.aarju((SocketException)ex) == 10060)
				{
					return true;
				}

				ex = ex.InnerException;
			}

			return false;
		}

		public static Rebex.Net.ISocket UpgradeToTls(Rebex.Net.NetworkSession owner, Rebex.Net.SslSettings settings, int timeout, Rebex.Net.ISocket socket, Rebex.Net.TlsParameters parms)
		{
			owner.bctxa(Rebex.LogLevel.Debug, "Info", "Upgrading connection to {0}.", new object[] { parms.iykcq() });

			// A custom secure socket takes precedence. When one is returned, built-in negotiation
			// and the "upgraded" log line are skipped.
			var cipher = CreateCustomSecureSocket(owner, settings, socket, parms);
			if (cipher != null)
			{
				return cipher;
			}

			_ = khwhj.vwmyl;
			var tls = Rebex.Net.TlsSocket.bvkxu(socket, settings.rerxt);
			tls.Parameters = parms;
			tls.Timeout = timeout;
			tls.LogWriter = owner.potyi;
			try
			{
				tls.Negotiate();
			}
			catch
			{
				// The half-built TLS socket is closed before the negotiation error is rethrown.
				tls.Close();
				throw;
			}

			owner.bctxa(Rebex.LogLevel.Debug, "Info", "Connection upgraded to {0}.", new object[] { Rebex.Net.TlsCipher.elhvk(tls.Cipher.Protocol) });
			return tls;
		}

		public static Rebex.Net.ISocket CreateCustomSecureSocket(object caller, Rebex.Net.SslSettings settings, Rebex.Net.ISocket socket, Rebex.Net.TlsParameters parms)
		{
			var callback = (settings.idrce);
			// Null tells UpgradeToTls to fall back to the built-in TLS socket.
			if (callback == null) return null;

			var transport = socket as Rebex.Net.nhjduvv.elguj;
			if (transport == null || !transport.hhoey.fjrqe)
				throw new InvalidOperationException("Unable to acquire transport stream.");

			// The NetworkStream owns the socket, so disposing it also closes the socket. Both
			// timeouts copy the socket's Timeout.
			var transportStream = new NetworkStream(transport.hhoey.fnnqs(), true) { ReadTimeout = socket.Timeout, WriteTimeout = socket.Timeout };
			System.IO.Stream secureStream = callback(caller, parms, transportStream);
			if (secureStream == null) throw new InvalidOperationException("Unable to acquire custom secure transport stream.");

			// The callback's stream is wrapped, and the original socket's local and remote
			// endpoints are kept.
			return new Rebex.Net.nhjduvv.qytlp(new Rebex.Net.ssnso.gqesh(secureStream), socket.LocalEndPoint, socket.RemoteEndPoint);
		}
	}
}
