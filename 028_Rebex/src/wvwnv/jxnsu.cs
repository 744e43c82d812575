/*
 * Handles incoming SSH connection-layer packets on the server side. Global requests named
 * tcpip-forward and cancel-tcpip-forward start or stop TCP listeners. Connections those listeners
 * accept are offered to the client as forwarded-tcpip channel opens and held in pendingChannels
 * until the client confirms or refuses. Client channel opens create session channels or
 * direct-tcpip tunnels, and per-channel packets go to the channel looked up by their leading id.
 * hvmsn must run before any packet is handled, because it sets the connection used for sending and
 * logging; ljaux tears down every listener and pending socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;

namespace wvwnv
{
	class jxnsu : oofhu
	{
		private jvjjb connection;

		/// <summary>
		/// Keyed by the host string exactly as the client sent it, plus the port.
		/// </summary>
		private readonly Dictionary<tvrtk<string, int>, rnyep> listeners;
		/// <summary>
		/// Locked on every access because OnConnectionAccepted, reached through listener callbacks,
		/// writes to it as well as packet handling.
		/// </summary>
		private readonly Dictionary<int, mnhfm<rsten, Socket, int>> pendingChannels;

		public jxnsu(yptcd provider)
			: base(provider)
		{
			listeners = new Dictionary<tvrtk<string, int>, rnyep>();
			pendingChannels = new Dictionary<int, mnhfm<rsten, Socket, int>>();
		}

		protected internal override void hvmsn(jvjjb session)
		{
			base.hvmsn(session);
			connection = session;
		}

		protected internal override void ljaux()
		{
			rnyep[] activeListeners;
			// Both maps are snapshotted and cleared under their locks, then cleaned up outside
			// them, so no lock is held during disposal and a failing item is logged without
			// skipping the rest.
			lock (listeners)
			{
				activeListeners = listeners.Values.ToArray();
				listeners.Clear();
			}
			mnhfm<rsten, Socket, int>[] pendingTunnels;
			lock (pendingChannels)
			{
				pendingTunnels = pendingChannels.Values.ToArray();
				pendingChannels.Clear();
			}

			foreach (rnyep sshTunnelListener in activeListeners)
			{
				try
				{
					sshTunnelListener.Dispose();
				}
				catch (Exception exception)
				{
					connection.tganx(Rebex.LogLevel.Error, "Error while closing reverse tunnel listener: {0}", exception);
				}
			}
			foreach (mnhfm<rsten, Socket, int> tuple in pendingTunnels)
			{
				var channelSocket = tuple.qgsmt;
				if (channelSocket != null)
				{
					try
					{
						channelSocket.Close();
					}
					catch (Exception exception)
					{
						connection.tganx(Rebex.LogLevel.Error, "Error while closing reverse tunnel socket: {0}", exception);
					}
				}
			}
			base.ljaux();
		}

		protected internal override void kujgo(ggrgr packetType, eqbcw packet, int sequenceNumber)
		{
			switch (packetType)
			{
				case ggrgr.zsqeg:
					{
						var request = new ljjxt(packet);
						if (request.xqvlf == "tcpip-forward")
						{
							var data = request.qlvdo();
							string host = data.pwgmb();
							int port = data.xfbyb();

							// On success StartListener has already sent any reply, so return here;
							// every rejected or unrecognised request falls through to the failure
							// reply below, sent only when the client asked for one.
							if (StartListener(host, port, request.dahlj))
							{
								connection.tganx(Rebex.LogLevel.Info, "Started reverse tunnel listener at {0}:{1}", host, port);
								return;
							}
							else
							{
								connection.tganx(Rebex.LogLevel.Debug, "Rejected attempt to start reverse tunnel listener at {0}:{1}", host, port);
							}
						}
						else if (request.xqvlf == "cancel-tcpip-forward")
						{
							var data = request.qlvdo();
							string host = data.pwgmb();
							int port = data.xfbyb();

							if (StopListener(host, port, request.dahlj))
							{
								connection.tganx(Rebex.LogLevel.Info, "Stopped reverse tunnel listener at {0}:{1}", host, port);
								return;
							}
						}
						if (request.dahlj)
						{
							var failure = new dxuxr();
							connection.kbylr(failure, null);
						}
						return;
					}

				case ggrgr.dubok:
					{
						var confirmation = new wlykj(packet);
						int channelId = confirmation.elevi;
						mnhfm<rsten, Socket, int> tuple;
						lock (pendingChannels)
						{
							if (pendingChannels.TryGetValue(channelId, out tuple))
							{
								pendingChannels.Remove(channelId);
							}
						}
						if (tuple == null)
						{
							throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet received.");
						}
						OnChannelOpenConfirmed(tuple.hcztz, confirmation, tuple.qgsmt, tuple.pdmsf);
						return;
					}

				case ggrgr.xfamb:
					{
						var failure = new oekmx(packet);
						int channelId = failure.sjgcn;
						mnhfm<rsten, Socket, int> tuple;
						lock (pendingChannels)
						{
							if (pendingChannels.TryGetValue(channelId, out tuple))
							{
								pendingChannels.Remove(channelId);
							}
						}
						if (tuple == null)
						{
							throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet received.");
						}
						// The client refused, so the accepted socket is closed and its channel id
						// handed back through dukqb.
						connection.tganx(Rebex.LogLevel.Debug, "Incoming tunnel request from {0} to {1} rejected by the client: {2}",
							tuple.qgsmt.RemoteEndPoint, tuple.qgsmt.LocalEndPoint, failure.icxqt());
						tuple.qgsmt.Close();
						dukqb(channelId);
						return;
					}

				// Replies to global requests are not expected by this handler and are treated as
				// protocol errors.
				case ggrgr.wlpua:
					throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected SSH_MSG_REQUEST_SUCCESS packet received.");

				case ggrgr.txuor:
					throw new Rebex.Net.Protocols.Ssh.SshException(true, vwajm.ttaih, "Unexpected SSH_MSG_REQUEST_FAILURE packet received.");

				case ggrgr.vitma:
					{
						var channelOpen = new rsten(packet);
						switch (channelOpen.wvoqc)
						{
							case "session":
								OpenChannel(channelOpen);
								break;
							case "direct-tcpip":
								OpenDirectTunnel(channelOpen);
								break;
							default:
								RejectChannel(channelOpen, owqrn.liqwn, "Unsupported channel type.");
								break;
						}
						return;
					}

				case ggrgr.ghjge:
				case ggrgr.fzryv:
				case ggrgr.tczfi:
				case ggrgr.sgttk:
				case ggrgr.qptyx:
				case ggrgr.djodf:
				case ggrgr.xulde:
				case ggrgr.hnxhk:
					{
						int channelId;
						try
						{
							// Each packet in this group starts with the recipient channel id.
							channelId = packet.xfbyb();
						}
						catch (Exception ex)
						{
							throw new Rebex.Net.Protocols.Ssh.SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
						}
						var channel = zpvgy(channelId);
						channel.lkyzv(packetType, packet, sequenceNumber);
						// qptyx is dispatched to the channel first, and only afterwards is its id
						// passed to dukqb.
						if (packetType == ggrgr.qptyx)
						{
							dukqb(channelId);
						}
						return;
					}

				default:
					connection.kbylr(new mstpb(sequenceNumber), null);
					return;
			}
		}

		private bool StartListener(string host, int port, bool wantReply)
		{
			if (!simjq(host, port))
			{
				return false;
			}

			var key = CreateKey(host, port);
			var callback = new ListenerCallback(this, host, port);
			lock (listeners)
			{
				// This early duplicate check avoids binding a socket for a key already in use; it
				// is repeated under the lock below because another request may register the same
				// key in between.
				if (listeners.ContainsKey(key))
				{
					return false;
				}
			}

			if (host == "")
			{
				host = "0.0.0.0";
			}
			else if (host == "localhost")
			{
				host = "127.0.0.1";
			}
			IPAddress address;
			try
			{
				address = IPAddress.Parse(host);
			}
			catch (ArgumentNullException)
			{
				return false;
			}
			catch (FormatException)
			{
				return false;
			}
			var ep = new IPEndPoint(address, port);
			var listener = new rnyep(ep, null, callback);
			lock (listeners)
			{
				if (listeners.ContainsKey(key))
				{
					listener.Dispose();
					return false;
				}
				// ycerr is called and the listener stored inside the same lock, so two requests
				// racing for one key cannot both register.
				listener.ycerr();
				listeners.Add(key, listener);
			}
			if (wantReply)
			{
				var reply = new fnwzh(port);
				connection.kbylr(reply, null);
			}
			return true;
		}

		private bool StopListener(string host, int port, bool wantReply)
		{
			var key = CreateKey(host, port);
			rnyep listener;
			lock (listeners)
			{
				listeners.TryGetValue(key, out listener);
				if (listener == null)
				{
					return false;
				}
				listeners.Remove(key);
			}
			listener.Dispose();
			if (wantReply)
			{
				var reply = new fnwzh();
				connection.kbylr(reply, null);
			}
			return true;
		}

		/// <summary>
		/// Bridges listener events back to the owner, remembering the host and port the client
		/// originally requested; log messages from the listener are dropped.
		/// </summary>
		private class ListenerCallback : bmgzm
		{
			private readonly jxnsu owner;
			private readonly string host;
			private readonly int port;

			public ListenerCallback(jxnsu owner, string host, int port)
			{
				this.owner = owner;
				this.host = host;
				this.port = port;
			}

			void bmgzm.nmnsp(Rebex.LogLevel level, string message, Exception error)
			{
			}

			void bmgzm.lggkx(Socket socket)
			{
				owner.OnConnectionAccepted(socket, host, port);
			}
		}

		private void OnConnectionAccepted(Socket socket, string host, int port)
		{
			int tunnelTag;
			// sddck decides whether the connection is offered to the client and supplies the tag
			// later passed to yaulq.
			if (sddck(socket, out tunnelTag))
			{
				connection.tganx(Rebex.LogLevel.Debug, "Accepted incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, host, port);
				int channelId = xmfpi();
				var registered = false;
				try
				{
					var originator = socket.RemoteEndPoint as IPEndPoint ?? new IPEndPoint(IPAddress.None, 0);
					uint flags = connection.uflwd ? 1u : 0u;
					var channelOpen = new rsten("forwarded-tcpip", channelId, flags, host, port, originator);
					// The pending entry is added before sending, so a confirmation that arrives
					// right after kbylr finds it.
					lock (pendingChannels)
					{
						pendingChannels.Add(channelId, new mnhfm<rsten, Socket, int>(channelOpen, socket, tunnelTag));
					}
					connection.kbylr(channelOpen, null);
					registered = true;
				}
				finally
				{
					// If building or sending the open throws, the entry and id are released and
					// the exception still propagates.
					if (!registered)
					{
						lock (pendingChannels)
						{
							pendingChannels.Remove(channelId);
						}
						dukqb(channelId);
					}
				}
			}
			else
			{
				connection.tganx(Rebex.LogLevel.Debug, "Rejected incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, host, port);
				socket.Close();
			}
		}

		private void OnChannelOpenConfirmed(rsten channelOpen, wlykj confirmation, Socket socket, int tunnelTag)
		{
			var tunnel = yaulq(socket, tunnelTag);
			if (tunnel == null)
			{
				return;
			}
			connection.tganx(Rebex.LogLevel.Debug, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.",
				socket.RemoteEndPoint, socket.LocalEndPoint, confirmation.elevi);
			var channel = new diusm(connection, this, channelOpen, confirmation, true);
			// Registered under gcfhb, which holds the local id this server put in its
			// forwarded-tcpip open; tunnel and channel are then linked both ways.
			nhpyz(channelOpen.gcfhb, channel);
			tunnel.puooq(channel);
			channel.pamsx(tunnel);
		}
		
		private static tvrtk<string, int> CreateKey(string host, int port)
		{
			return new tvrtk<string, int>(host, port);
		}

		private void OpenDirectTunnel(rsten channelOpen)
		{
			// Two failure paths: nkxca returning false rejects at once with tivsg, while a null
			// tunnel passed to the callback later rejects with zgrfz.
			if (!nkxca(channelOpen.uhdhp, channelOpen.ymuvq, delegate(izjmk tunnel)
			{
				if (tunnel == null)
				{
					RejectChannel(channelOpen, owqrn.zgrfz, "Unable to start tunnel.");
				}
				else
				{
					var r = OpenChannel(channelOpen);
					tunnel.puooq(r);
					r.pamsx(tunnel);
				}
			}))
			{
				RejectChannel(channelOpen, owqrn.tivsg, "Unable to start tunnel.");
			}
		}

		private diusm OpenChannel(rsten channelOpen)
		{
			connection.tganx(Rebex.LogLevel.Debug, "Creating channel {0}.", channelOpen.gcfhb);
			int channelId = xmfpi();
			bool opened = false;
			try
			{
				uint flags = connection.uflwd ? 1u : 0u;
				// The confirmation pairs the client's channel id, gcfhb, with the newly allocated
				// local id.
				var confirmation = new wlykj(channelOpen.gcfhb, channelId, flags);
				var channel = new diusm(connection, this, channelOpen, confirmation, false);
				// The channel is registered before the confirmation is sent, so packets the client
				// sends right after it find the channel.
				nhpyz(channelId, channel);
				connection.kbylr(confirmation, null);
				opened = true;
				return channel;
			}
			finally
			{
				if (!opened)
				{
					dukqb(channelId);
				}
			}
		}

		private void RejectChannel(rsten channelOpen, owqrn reason, string description)
		{
			var failure = new oekmx(channelOpen.gcfhb, reason, description);
			connection.kbylr(failure, null);
		}
	}
}
