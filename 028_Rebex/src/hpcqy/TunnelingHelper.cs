/*
 * Decides whether tunneling connections may proceed and opens outbound ones. Each method builds a
 * ForwardingEventArgs with a gmlsp type and, when the server is a vunvv, passes it to oiude; the
 * request counts as allowed only if oiude returns true and Allow is still true, since Allow starts
 * true. Denials are logged with the host and port. ConnectToRemote then resolves the address,
 * connects a TCP socket asynchronously and hands the wrapped stream, or null on failure, to the
 * callback.
 */
namespace hpcqy {
	using System;
	using System.Net;
	using System.Net.Sockets;

	internal class TunnelingHelper {
		public static bool IsRemoteForwardingAllowed(cjmol server, xtgzw user, hknlu session, string hostName, int port) {
			Type t = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string n = b.q(4855);

			vunvv se = server as vunvv;
			if (se != null) {
				var forwardingEvArgs = new ForwardingEventArgs(user, session, hostName, port, gmlsp.jwpto);
				// When the server is not a vunvv, no event is raised and the request is denied.
				if (se.oiude(session, forwardingEvArgs) && forwardingEvArgs.Allow)
					return true;
			}

			server.ggypz(hyvnx.LogInformation, t, 0, n, b.q(41), new object[] { hostName, port });
			return false;
		}
		public static bool IsIncomingConnectionAllowed(cjmol server, xtgzw user, hknlu session, Socket socket) {
			// RemoteEndPoint may not be an IPEndPoint; then a fixed host string and port 0 are
			// reported instead of failing.
			var remote = socket.RemoteEndPoint as IPEndPoint;
			string remoteHost;
			int remotePort;
			if (remote != null) {
				remoteHost = remote.Address.ToString();
				remotePort = remote.Port;
			} else {
				remoteHost = b.q(9037);
				remotePort = 0;
			}

			Type t = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string n = b.q(4855);

			vunvv se = server as vunvv;
			if (se != null) {
				var forwardingEvArgs = new ForwardingEventArgs(user, session, remoteHost, remotePort, gmlsp.zwees);
				if (se.oiude(session, forwardingEvArgs) && forwardingEvArgs.Allow)
					return true;
			}

			server.ggypz(hyvnx.LogInformation, t, 0, n, b.q(105), new object[] { remoteHost, remotePort });
			return false;
		}
		/// <summary>
		/// Returning true means only that a connection attempt was started; success or failure
		/// later reaches the callback as a stream or null. In the DNS path it returns true before
		/// resolution finishes.
		/// </summary>
		public static bool ConnectToRemote(cjmol server, xtgzw user, hknlu session, int tunnelId, string hostName, int port, Action<engdf> callback) {
			Type t = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string n = b.q(4855);

			vunvv se = server as vunvv;
			if (se != null) {
				var forwardingEvArgs = new ForwardingEventArgs(user, session, hostName, port, gmlsp.sdjmh);
				bool handled = se.oiude(session, forwardingEvArgs);
				// Unlike the two checks above, a server that is not a vunvv skips this check and
				// the connection goes ahead.
				if (!forwardingEvArgs.Allow || !handled) {
					server.ggypz(hyvnx.LogInformation, t, tunnelId, n, b.q(924), new object[] { hostName, port });
					return false;
				}
			}

			try {
				// A null endPoint means hostName must be resolved through DNS first.
				IPEndPoint endPoint = auphz.luwlh(hostName, port);

				// Exceptions thrown by the callback are logged here, so they do not escape into
				// the asynchronous completion thread.
				void Complete(engdf stream) {
					try {
						callback(stream);
					} catch (Exception ex) {
						server.ggypz(hyvnx.LogError, t, tunnelId, n, b.q(949), new object[] { ex });
					}
				}

				void OnStreamClosed(object sender, wucjv<Exception> e) {
					if (e.ssekq != null) { // exception
						server.ggypz(hyvnx.LogInformation, t, tunnelId, n, b.q(993), new object[] { hostName, port, e.ssekq });
					}
					else { // regular closure
						server.ggypz(hyvnx.LogInformation, t, tunnelId, n, b.q(770), new object[] { hostName, port });
					}
				}

				bool OpenConnection() {
					try {
						Socket socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
						// On a failed connect the socket is closed and the callback gets null; on
						// success the close handler is attached before the stream reaches the
						// callback.
						socket.BeginConnect(endPoint, delegate (IAsyncResult result) {
							tqvdf stream;
							try {
								socket.EndConnect(result);
								stream = new tqvdf(b.q(8970), socket, tunnelId, server.mjwqa);
								stream.lnqyy += OnStreamClosed;
							} catch (Exception connectError) {
								server.ggypz(hyvnx.LogError, t, tunnelId, n, b.q(815), new object[] { hostName, port, connectError });
								socket.Close();
								Complete(null);
								return;
							}

							Complete(stream);
							server.ggypz(hyvnx.LogInformation, t, tunnelId, n, b.q(890), new object[] { hostName, port });
						}, null);
						return true;
					} catch (Exception socketError) {
						server.ggypz(hyvnx.LogError, t, tunnelId, n, b.q(815), new object[] { hostName, port, socketError });
						return false;
					}
				}

				if (endPoint == null) { // require resolving DNS name
					auphz.mrknp(hostName, delegate (IAsyncResult result) {
						try {
							IPHostEntry hostEntry = auphz.qmpce(result);
							// OpenConnection captures endPoint, so assigning the resolved address
							// here is what makes the connect below use it.
							endPoint = auphz.alaro(hostEntry, port);
						} catch (Exception dnsError) {
							server.ggypz(hyvnx.LogError, t, tunnelId, n, b.q(835), new object[] { hostName, dnsError });
							Complete(null);
							return;
						}

						// OpenConnection logs its own synchronous failure, but the callback still
						// needs a null result here.
						if (!OpenConnection())
							Complete(null);
					});
				} else {
					return OpenConnection();
				}
				return true;
			} catch (Exception ex) {
				// Synchronous failures in address lookup or starting DNS resolution are reported
				// through tiphg, and the method returns false.
				server.tiphg(session, t, ex);
				return false;
			}
		}
	}
}
