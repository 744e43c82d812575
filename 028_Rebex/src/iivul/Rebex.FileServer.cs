/*
 * Runs the server side of an SSH connection layer, handles key exchange for it, and holds a small
 * authentication setting. ynfjp keeps a locked table of channel ids to channels and reserves each
 * id before its channel exists. lmrqw builds on that table: it answers global forwarding requests
 * by starting or stopping socket listeners, and it opens "session" and "direct-tcpip" channels.
 * For sockets accepted by a listener it sends "forwarded-tcpip" opens and keeps them pending until
 * the client confirms or refuses. jqwrk and its subclasses compute a shared secret and an exchange
 * hash from fixed or negotiated Diffie-Hellman groups, ECDH or SSPI.
 */
namespace iivul {
	/// <summary>
	/// Keeps the channel table under syncRoot. An id is reserved with a null entry by emzrz, filled
	/// by xrxgv and released by rdzrb, so every lookup has to allow for a null channel.
	/// </summary>
	internal abstract class ynfjp : rdoht {
		private readonly object syncRoot;
		private auvvs session;
		private readonly System.Collections.Generic.Dictionary<int, qdnin> channels;
		private readonly pssar provider;
		/// <summary>
		/// Next id to try. emzrz skips ids that are still in use, so ids are handed out in rising
		/// order.
		/// </summary>
		private int nextChannelId;
		public override string zvajb {
			get { return "ssh-connection"; }
		}
		/// <summary>
		/// Returns a snapshot taken under the lock. Reserved ids whose channel is still null are
		/// left out.
		/// </summary>
		public override kmmff[] drzhx() {
			System.Collections.Generic.List<kmmff> result;
			result = new System.Collections.Generic.List<kmmff>();
			lock (syncRoot) {
				foreach (kmmff channel in channels.Values) {
					if (channel != null)
						result.Add(channel);
				}
			}
			return result.ToArray();
		}
		public ynfjp(pssar serverProvider) {
			syncRoot = new object();
			channels = new System.Collections.Generic.Dictionary<int, qdnin>();
			provider = serverProvider;
		}
		/// <summary>
		/// With ids 0 and 1 taken and nextChannelId at 0, the loop tries 0, then 1, and returns 2,
		/// leaving the counter at 3.
		/// </summary>
		internal int emzrz() {
			int channelId;
			lock (syncRoot) {
				do {
					channelId = nextChannelId++;
				} while (channels.ContainsKey(channelId));
				// The null placeholder keeps a later call from returning the same id before xrxgv
				// stores the channel.
				channels.Add(channelId, null);
				return channelId;
			}
		}
		internal void xrxgv(int channelId, qdnin channel) {
			lock (syncRoot) {
				channels[channelId] = channel;
			}
		}
		/// <summary>
		/// Releases an id whether or not a channel was ever stored for it. An unknown id raises
		/// SshException, so calling this twice for the same id fails the second time.
		/// </summary>
		internal void rdzrb(int channelId) {
			qdnin channel;
			lock (syncRoot) {
				if (!channels.TryGetValue(channelId, out channel))
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, nbeek.yhxje("Channel {0} does not exist.", channelId));
				channels.Remove(channelId);
				// Logging uses session, so optby must have run first.
				if (channel != null)
					session.ynnpw(Rebex.LogLevel.Debug, "Shutting down channel {0}.", channel.zstbb);
			}
		}
		internal qdnin qfyxx(int channelId) {
			qdnin channel;
			lock (syncRoot) {
				if (!channels.TryGetValue(channelId, out channel))
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, nbeek.yhxje("Channel {0} does not exist.", channelId));
				return channel;
			}
		}
		/// <summary>
		/// Must be called before any method that logs through session.
		/// </summary>
		protected internal override void optby(auvvs serverSession) {
			session = serverSession;
		}
		/// <summary>
		/// Calls gfoyv on every stored channel while holding the lock and then empties the table,
		/// so no id is valid afterwards.
		/// </summary>
		protected internal override void cgkfe() {
			session.sjspf(Rebex.LogLevel.Debug, "Shutting down session.");
			lock (syncRoot) {
				foreach (qdnin channel in channels.Values) {
					if (channel != null) {
						session.ynnpw(Rebex.LogLevel.Debug, "Shutting down channel {0}.", channel.zstbb);
						channel.gfoyv();
					}
				}
				channels.Clear();
			}
		}
		internal ftnew yuudu(string first, string second, out string result) {
			return provider.nltjj(first, second, out result);
		}
		protected bool iqdao(string host, int port, System.Action<ftnew> callback) {
			return provider.ooyjm(host, port, callback);
		}
		protected bool gytzh(string address, int port) {
			return provider.mgpce(address, port);
		}
		protected bool myeph(System.Net.Sockets.Socket socket, out int state) {
			return provider.msorv(socket, out state);
		}
		protected ydsqd xqfbt(System.Net.Sockets.Socket socket, int state) {
			return provider.atvvb(socket, state);
		}
		internal object vdymo() {
			return provider.ovtkk();
		}
	}
	/// <summary>
	/// Dispatches connection-layer packets. It keeps forwarding listeners keyed by the requested
	/// address string and port, and keeps server-initiated channel opens waiting for the client's
	/// reply.
	/// </summary>
	internal class lmrqw : ynfjp {
		/// <summary>
		/// Set by optby together with the base field.
		/// </summary>
		private auvvs session;
		private readonly System.Collections.Generic.Dictionary<wqrhv<string, int>, qmyex> listeners;
		/// <summary>
		/// Maps each reserved channel id to its open request, the accepted socket and the state
		/// value from myeph. An entry is removed when the client confirms or refuses the open.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<int, kvwpf<zlhvs, System.Net.Sockets.Socket, int>> pendingConnections;
		public lmrqw(pssar serverProvider) : base(serverProvider) {
			listeners = new System.Collections.Generic.Dictionary<wqrhv<string, int>, qmyex>();
			pendingConnections = new System.Collections.Generic.Dictionary<int, kvwpf<zlhvs, System.Net.Sockets.Socket, int>>();
		}
		protected internal override void optby(auvvs serverSession) {
			base.optby(serverSession);
			session = serverSession;
		}
		/// <summary>
		/// Copies and clears both tables under their locks, then disposes the items outside the
		/// locks. A failing close is logged and the loop moves on; the base shutdown runs last.
		/// </summary>
		protected internal override void cgkfe() {
			qmyex[] listenerList;
			kvwpf<zlhvs, System.Net.Sockets.Socket, int>[] pendingList;
			lock (listeners) {
				listenerList = System.Linq.Enumerable.ToArray(listeners.Values);
				listeners.Clear();
			}
			lock (pendingConnections) {
				pendingList = System.Linq.Enumerable.ToArray(pendingConnections.Values);
				pendingConnections.Clear();
			}
			foreach (qmyex listener in listenerList) {
				try {
					listener.Dispose();
				} catch (System.Exception ex) {
					session.ynnpw(Rebex.LogLevel.Error, "Error while closing reverse tunnel listener: {0}", ex);
				}
			}
			foreach (kvwpf<zlhvs, System.Net.Sockets.Socket, int> pending in pendingList) {
				System.Net.Sockets.Socket socket = pending.hjaak;
				if (socket != null) {
					try {
						socket.Close();
					} catch (System.Exception ex) {
						session.ynnpw(Rebex.LogLevel.Error, "Error while closing reverse tunnel socket: {0}", ex);
					}
				}
			}
			base.cgkfe();
		}
		/// <summary>
		/// Global requests, channel opens, replies to server opens and per-channel packets are
		/// handled here. Any other packet type is answered with a tpqii built from its sequence
		/// number.
		/// </summary>
		protected internal override void talzk(jqirt packetType, sqfdu reader, int sequenceNumber) {
			switch (packetType) {
				case jqirt.ugbhf:
					{
						cuqix request = new cuqix(reader);
						if (request.ctrvp == "tcpip-forward") {
							sqfdu data;
							data = request.gjqeq();
							string address = data.fuzmg();
							int port = data.dbmvq();
							// StartForwarding sends its own success reply, so this path returns
							// without falling through to the failure reply below.
							if (StartForwarding(address, port, request.nxsmw)) {
								session.ynnpw(Rebex.LogLevel.Info, "Started reverse tunnel listener at {0}:{1}", address, port);
								return;
							}
							session.ynnpw(Rebex.LogLevel.Debug, "Rejected attempt to start reverse tunnel listener at {0}:{1}", address, port);
						} else if (request.ctrvp == "cancel-tcpip-forward") {
							sqfdu data;
							data = request.gjqeq();
							string address = data.fuzmg();
							int port = data.dbmvq();
							if (CancelForwarding(address, port, request.nxsmw)) {
								session.ynnpw(Rebex.LogLevel.Info, "Stopped reverse tunnel listener at {0}:{1}", address, port);
								return;
							}
						}
						// Reached by rejected forwarding requests and by any unknown request name.
						// A failure reply is sent only when the client asked for one.
						if (request.nxsmw) {
							evqpg failure;
							failure = new evqpg();
							session.yeynd(failure, null);
						}
						break;
					}
				// Nothing here sends global requests, so a reply to one is treated as a protocol
				// error.
				case jqirt.rhlpb:
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected SSH_MSG_REQUEST_SUCCESS packet received.");
				case jqirt.mdkaa:
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected SSH_MSG_REQUEST_FAILURE packet received.");
				case jqirt.nmhnd:
					{
						zlhvs openRequest;
						openRequest = new zlhvs(reader);
						// Only "session" and "direct-tcpip" are accepted. "forwarded-tcpip" flows
						// only from server to client, so the client opening one, or any other
						// type, is refused.
						switch (openRequest.ufzsy) {
							case "session":
								{
									OpenSessionChannel(openRequest);
									break;
								}
							case "direct-tcpip":
								{
									OpenDirectTunnel(openRequest);
									break;
								}
							default:
								{
									RejectChannel(openRequest, Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, "Unsupported channel type.");
									break;
								}
						}
						break;
					}
				// vfbjj is the id this side put in its own open request, so it selects the pending
				// entry. The entry is taken out under the lock and handled after the lock is
				// released.
				case jqirt.aqwmr:
					{
						yleze confirmation;
						confirmation = new yleze(reader);
						int channelId = confirmation.vfbjj;
						kvwpf<zlhvs, System.Net.Sockets.Socket, int> pending;
						lock (pendingConnections) {
							if (pendingConnections.TryGetValue(channelId, out pending)) {
								pendingConnections.Remove(channelId);
							}
						}
						if (pending == null)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet received.");
						OnForwardedChannelConfirmed(pending.yooda, confirmation, pending.hjaak, pending.berui);
						break;
					}
				case jqirt.drnyb:
					{
						ivitq openFailure;
						openFailure = new ivitq(reader);
						int channelId = openFailure.cjttl;
						kvwpf<zlhvs, System.Net.Sockets.Socket, int> pending;
						lock (pendingConnections) {
							if (pendingConnections.TryGetValue(channelId, out pending)) {
								pendingConnections.Remove(channelId);
							}
						}
						if (pending == null)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet received.");
						session.ynnpw(Rebex.LogLevel.Debug, "Incoming tunnel request from {0} to {1} rejected by the client: {2}", pending.hjaak.RemoteEndPoint, pending.hjaak.LocalEndPoint, openFailure.vaaol());
						// The refused connection's socket is closed and its reserved id is
						// released.
						pending.hjaak.Close();
						rdzrb(channelId);
						break;
					}
				case jqirt.znnyg:
				case jqirt.xdqgs:
				case jqirt.qmwln:
				case jqirt.evqui:
				case jqirt.ufpgi:
				case jqirt.raimy:
				case jqirt.nctsh:
				case jqirt.woluq:
					{
						int channelId;
						// The recipient channel id comes first in each of these packets. A parse
						// failure becomes an SshException whose first argument is false, unlike
						// the other errors here.
						try {
							channelId = reader.dbmvq();
						} catch (System.Exception ex) {
							throw new Rebex.Net.Protocols.Ssh.SshException(false, lubhk.etnly, "Error while parsing packet.", ex);
						}
						qfyxx(channelId).qjcqi(packetType, reader, sequenceNumber);
						// For packet type ufpgi the id is released only after the channel has
						// processed the packet.
						if (packetType == jqirt.ufpgi) {
							rdzrb(channelId);
						}
						break;
					}
				default:
					session.yeynd(new tpqii(sequenceNumber), null);
					break;
			}
		}
		private bool StartForwarding(string address, int port, bool wantReply) {
			if (!gytzh(address, port)) {
				return false;
			}
			wqrhv<string, int> key;
			key = CreateListenerKey(address, port);
			lock (listeners) {
				// Early duplicate check that avoids creating a listener needlessly. It is repeated
				// below because the lock is released in between.
				if (listeners.ContainsKey(key)) {
					return false;
				}
			}
			// The handler gets the address as the client sent it, before the rewriting below, so
			// connection logs and forwarded opens report the requested name.
			lmrqw.ForwardListenerHandler handler;
			handler = new lmrqw.ForwardListenerHandler(this, address, port);
			if (address == "") {
				address = "0.0.0.0";
			} else if (address == "localhost") {
				address = "127.0.0.1";
			}
			System.Net.IPAddress ipAddress;
			// Host names other than "localhost" do not parse as addresses and are rejected.
			if (!System.Net.IPAddress.TryParse(address, out ipAddress)) {
				return false;
			}
			qmyex listener;
			listener = new qmyex(new System.Net.IPEndPoint(ipAddress, port), null, handler);
			// A concurrent request may have added the same key. The new listener is then disposed
			// instead of replacing the one already stored.
			lock (listeners) {
				if (listeners.ContainsKey(key)) {
					listener.Dispose();
					return false;
				}
				listener.saxzr();
				listeners.Add(key, listener);
			}
			if (wantReply) {
				lsfyu success;
				// The success reply is built from the port as requested.
				success = new lsfyu(port);
				session.yeynd(success, null);
			}
			return true;
		}
		/// <summary>
		/// The lookup uses the exact address string given when forwarding started. The listener is
		/// disposed outside the lock.
		/// </summary>
		private bool CancelForwarding(string address, int port, bool wantReply) {
			qmyex listener;
			wqrhv<string, int> key;
			key = CreateListenerKey(address, port);
			lock (listeners) {
				listeners.TryGetValue(key, out listener);
				if (listener == null) {
					return false;
				}
				listeners.Remove(key);
			}
			listener.Dispose();
			if (wantReply) {
				lsfyu success;
				success = new lsfyu();
				session.yeynd(success, null);
			}
			return true;
		}
		/// <summary>
		/// Called from a listener's handler for each accepted socket. The myeph check decides
		/// acceptance and supplies the state that is later handed to xqfbt.
		/// </summary>
		private void OnIncomingConnection(System.Net.Sockets.Socket socket, string address, int port) {
			int state;
			if (!myeph(socket, out state)) {
				session.ynnpw(Rebex.LogLevel.Debug, "Rejected incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, address, port);
				socket.Close();
				return;
			}
			session.ynnpw(Rebex.LogLevel.Debug, "Accepted incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, address, port);
			int channelId;
			channelId = emzrz();
			bool success;
			success = false;
			try {
				System.Net.IPEndPoint remoteEndPoint;
				// A non-IP remote endpoint is reported as IPAddress.None with port 0.
				remoteEndPoint = socket.RemoteEndPoint as System.Net.IPEndPoint ?? new System.Net.IPEndPoint(System.Net.IPAddress.None, 0);
				uint flags;
				flags = session.mkvst ? (uint)1 : 0;
				zlhvs openRequest;
				openRequest = new zlhvs("forwarded-tcpip", channelId, flags, address, port, remoteEndPoint);
				// The entry is stored before the open is sent, so a confirmation that arrives
				// quickly still finds it.
				lock (pendingConnections) {
					pendingConnections.Add(channelId, new kvwpf<zlhvs, System.Net.Sockets.Socket, int>(openRequest, socket, state));
				}
				session.yeynd(openRequest, null);
				success = true;
			} finally {
				if (!success) {
					lock (pendingConnections) {
						pendingConnections.Remove(channelId);
					}
					rdzrb(channelId);
				}
			}
		}
		/// <summary>
		/// A null tunnel from xqfbt ends the handling here, and no channel is registered.
		/// </summary>
		private void OnForwardedChannelConfirmed(zlhvs openRequest, yleze confirmation, System.Net.Sockets.Socket socket, int state) {
			ftnew tunnel;
			tunnel = xqfbt(socket, state);
			if (tunnel == null) {
				return;
			}
			session.ynnpw(Rebex.LogLevel.Debug, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.", socket.RemoteEndPoint, socket.LocalEndPoint, confirmation.vfbjj);
			qdnin channel;
			channel = new qdnin(session, this, openRequest, confirmation, true);
			// pourn of a server-built request is the reserved channel id, so this replaces that
			// id's null placeholder.
			xrxgv(openRequest.pourn, channel);
			// Links tunnel and channel in both directions so that data can pass either way.
			tunnel.fnwit(channel, null);
			channel.xlagz(tunnel);
		}
		private static wqrhv<string, int> CreateListenerKey(string address, int port) {
			return new wqrhv<string, int>(address, port);
		}
		/// <summary>
		/// iqdao may call OnTunnelReady later. If it returns false at once, the open is refused as
		/// administratively prohibited.
		/// </summary>
		private void OpenDirectTunnel(zlhvs openRequest) {
			DirectTunnelRequest tunnelRequest = new DirectTunnelRequest();
			tunnelRequest.owner = this;
			tunnelRequest.request = openRequest;
			if (!(iqdao(tunnelRequest.request.fecav, tunnelRequest.request.ymxiq, tunnelRequest.OnTunnelReady))) {
				RejectChannel(tunnelRequest.request, Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, "Unable to start tunnel.");
			}
		}
		/// <summary>
		/// Reserves an id and registers the channel before the confirmation is sent, so channel
		/// packets that follow the confirmation find it. A failure before success releases the id.
		/// </summary>
		private qdnin OpenSessionChannel(zlhvs openRequest) {
			session.ynnpw(Rebex.LogLevel.Debug, "Creating channel {0}.", openRequest.pourn);
			int channelId;
			channelId = emzrz();
			bool success;
			success = false;
			try {
				uint flags;
				flags = session.mkvst ? (uint)1 : 0;
				yleze confirmation;
				// The confirmation pairs the client's channel number (pourn) with the newly
				// reserved local id.
				confirmation = new yleze(openRequest.pourn, channelId, flags);
				qdnin channel;
				channel = new qdnin(session, this, openRequest, confirmation, false);
				xrxgv(channelId, channel);
				session.yeynd(confirmation, null);
				success = true;
				return channel;
			} finally {
				if (!success) {
					rdzrb(channelId);
				}
			}
		}
		/// <summary>
		/// The failure is addressed to the client's channel number from the open request.
		/// </summary>
		private void RejectChannel(zlhvs openRequest, Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT reason, string description) {
			ivitq openFailure;
			openFailure = new ivitq(openRequest.pourn, reason, description);
			session.yeynd(openFailure, null);
		}
		private class ForwardListenerHandler : bebot {
			private readonly lmrqw owner;
			private readonly string address;
			private readonly int port;
			public ForwardListenerHandler(lmrqw listenerOwner, string listenAddress, int listenPort) {
				owner = listenerOwner;
				address = listenAddress;
				port = listenPort;
			}
			/// <summary>
			/// Log messages from the listener are ignored.
			/// </summary>
			public void pzslj(Rebex.LogLevel level, string message, System.Exception error) {
			}
			public void qunnu(System.Net.Sockets.Socket socket) {
				owner.OnIncomingConnection(socket, address, port);
			}
		}
		private sealed class DirectTunnelRequest {
			public DirectTunnelRequest() {}
			public lmrqw owner;
			public zlhvs request;
			/// <summary>
			/// Runs when iqdao has a result. A null tunnel refuses the open with a connect failure;
			/// otherwise a channel is confirmed and linked to the tunnel.
			/// </summary>
			internal void OnTunnelReady(ftnew tunnel) {
				if (tunnel == null) {
					owner.RejectChannel(request, Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, "Unable to start tunnel.");
					return;
				}
				qdnin channel;
				channel = owner.OpenSessionChannel(request);
				tunnel.fnwit(channel, null);
				channel.xlagz(tunnel);
			}
		}
	}
	/// <summary>
	/// Holds either a provider or a non-empty list of additional method names, depending on which
	/// constructor ran. xopph is true only for the list form.
	/// </summary>
	internal class wodaq {
		private pssar provider;
		private bool hasAdditionalMethods;
		private System.Collections.Generic.IEnumerable<string> additionalMethods;
		public pssar lnyfs {
			get { return provider; }
			private set { provider = value; }
		}
		public bool xopph {
			get { return hasAdditionalMethods; }
			private set { hasAdditionalMethods = value; }
		}
		public System.Collections.Generic.IEnumerable<string> slsjp {
			get { return additionalMethods; }
			private set { additionalMethods = value; }
		}
		public wodaq(pssar provider) {
			if (provider == null)
				throw new System.ArgumentNullException("provider");
			lnyfs = provider;
		}
		/// <summary>
		/// The list is stored as given, not copied.
		/// </summary>
		public wodaq(System.Collections.Generic.IList<string> additionalAuthenticationMethods) {
			if (additionalAuthenticationMethods == null)
				throw new System.ArgumentNullException("additionalAuthenticationMethods");
			if (additionalAuthenticationMethods.Count == 0)
				throw new System.ArgumentException("No additional authentication method specified.");
			slsjp = additionalAuthenticationMethods;
			xopph = true;
		}
	}
	/// <summary>
	/// Base for key exchange handlers. xvspj handles one incoming packet and returns true while
	/// more packets are expected. wngfs and imdlj expose the shared secret and the exchange hash
	/// once they are computed.
	/// </summary>
	internal abstract class jqwrk {
		protected Rebex.Security.Cryptography.HashingAlgorithm avuac;
		protected byte[] kxone;
		protected byte[] tkbtp;
		protected byte[] sunuj;
		protected byte[] olway;
		public abstract byte[] wngfs { get; }
		public abstract byte[] imdlj { get; }
		public abstract bool xvspj(jqirt packetType, sqfdu reader);
		/// <summary>
		/// The four arrays are written first, in this order, into the exchange-hash input, so this
		/// must be called before the hash is computed.
		/// </summary>
		public virtual void hhhfw(Rebex.Security.Cryptography.HashingAlgorithm hashAlgorithm, byte[] value1, byte[] value2, byte[] value3, byte[] value4) {
			avuac = hashAlgorithm;
			kxone = value1;
			tkbtp = value2;
			sunuj = value3;
			olway = value4;
		}
	}
	/// <summary>
	/// Runs SSPI token exchange on top of yomal's Diffie-Hellman computation. Replies carry a token
	/// and, once SSPI completes, an SSPI signature of the exchange hash instead of a host-key
	/// signature.
	/// </summary>
	internal class ffefi : yomal {
		private byte[] clientValue;
		private byte[] serverValue;
		private byte[] hostKey;
		private Rebex.Security.Authentication.SspiAuthentication sspi;
		public ffefi(gowmg transport, aiutq sspiProvider, wpwhq groupProvider, emyzn serverKey, int groupId) : base(transport, groupProvider, serverKey, groupId) {
			sspi = sspiProvider.nrquo();
		}
		public ffefi(gowmg transport, aiutq sspiProvider, wpwhq groupProvider, emyzn serverKey) : base(transport, groupProvider, serverKey) {
			sspi = sspiProvider.nrquo();
		}
		/// <summary>
		/// The first jfhrv computes the DH values and starts SSPI. Each clbgg feeds the next token.
		/// Returning true means another token round is expected.
		/// </summary>
		public override bool xvspj(jqirt packetType, sqfdu reader) {
			try {
				bool completed;
				byte[] token;
				jcahv response;
				switch (packetType) {
					case jqirt.jfhrv:
						if (clientValue != null || serverValue != null)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected packet received.");
						// An empty host key goes into the exchange hash in place of a public key.
						// A non-null hostKey also marks that the first packet has already been
						// seen.
						hostKey = new byte[0];
						wglqd init;
						init = new wglqd(reader);
						dudme(init, out clientValue, out serverValue);
						token = sspi.GetNextMessage(init.xulew, out completed);
						break;
					case jqirt.clbgg:
						if (clientValue == null || serverValue == null || hostKey == null)
							throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected packet received.");
						kryca continuation;
						continuation = new kryca(reader);
						token = sspi.GetNextMessage(continuation.laseh, out completed);
						break;
					default:
						// Only cuxxn is passed on to yomal's handling.
						if (packetType == jqirt.cuxxn) {
							return base.xvspj(packetType, reader);
						}
						throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected packet received.");
				}
				// Only on completion is the exchange hash computed and signed through SSPI. Until
				// then just the next token is sent.
				if (completed) {
					fhomp(hostKey, clientValue, serverValue);
					byte[] signature;
					signature = sspi.MakeSignature(imdlj);
					response = new yxbrm(serverValue, signature, token);
				} else {
					response = new kryca(token);
				}
				psuxn.yeynd(response, null);
				return !completed;
			} catch (Rebex.Security.Authentication.SspiException ex) {
				string message;
				message = "Error during SSPI key exchange. ";
				psuxn.ynnpw(Rebex.LogLevel.Error, "{0} Exception: {1}", message, ex);
				psuxn.yeynd(new qgqud(0, 0, message), null);
				throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.uxhun, message);
			}
		}
	}
	/// <summary>
	/// Server side of Diffie-Hellman key exchange. With a groupId the group is fixed and one packet
	/// completes the exchange. Without one, the first packet negotiates a group size and step moves
	/// to the second phase.
	/// </summary>
	internal class yomal : jqwrk {
		private readonly bool isGroupExchange;
		private readonly wpwhq groupProvider;
		protected readonly gowmg psuxn;
		protected readonly emyzn tvtci;
		private int step;
		private Rebex.Security.Cryptography.DiffieHellmanParameters dhParameters;
		private byte[] sharedSecret;
		private byte[] exchangeHash;
		private zujgx groupRequest;
		public override byte[] wngfs {
			get { return sharedSecret; }
		}
		public override byte[] imdlj {
			get { return exchangeHash; }
		}
		public yomal(gowmg transport, wpwhq groups, emyzn serverKey, int groupId) : this(transport, groups, serverKey) {
			isGroupExchange = false;
			dhParameters = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm.jrqkj(groupId);
		}
		public yomal(gowmg transport, wpwhq groups, emyzn serverKey) {
			isGroupExchange = true;
			psuxn = transport;
			groupProvider = groups;
			tvtci = serverKey;
		}
		/// <summary>
		/// Returns true after sending the group, meaning the init packet is still expected, and
		/// false after sending the signed reply.
		/// </summary>
		public override bool xvspj(jqirt packetType, sqfdu reader) {
			if (step == 0 && isGroupExchange) {
				jqirt replyType;
				switch (packetType) {
					case jqirt.jfhrv:
					case jqirt.orvuv:
						replyType = jqirt.clbgg;
						break;
					case jqirt.cuxxn:
						replyType = jqirt.hxzlz;
						break;
					default:
						throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected packet received.");
				}
				groupRequest = new zujgx(reader, packetType);
				int[] sizes;
				sizes = groupProvider.btcei();
				int preferred;
				preferred = groupRequest.pvyeh;
				int selected;
				selected = 0;
				int index;
				// Keeps the last size within the client's range and stops at the first one that
				// reaches the preferred size. With sizes 1024, 2048, 4096, a range of 1024 to 8192
				// and a preferred size of 3072, the result is 4096. With a preferred size of 8192
				// it ends at 4096, the last size in range.
				for (index = 0; index < sizes.Length; index++) {
					int size;
					size = sizes[index];
					if (groupRequest.xhmxx <= size && size <= groupRequest.xjiay) {
						selected = size;
						if (selected >= preferred) {
							break;
						}
					}
				}
				// Zero means no offered size fell within the range.
				if (selected == 0 || !groupProvider.hpgoz(selected, out dhParameters)) {
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Requested key size is not supported.");
				}
				jqequ group;
				group = new jqequ(dhParameters.P, dhParameters.G, replyType);
				psuxn.yeynd(group, null);
				step++;
				return true;
			}
			// In group exchange only dnjcz is accepted at this point; with a fixed group only
			// jfhrv is.
			noxrf init;
			if (isGroupExchange) {
				if (packetType != jqirt.dnjcz) {
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected packet received.");
				}
				init = new pplja(reader);
			} else {
				if (packetType != jqirt.jfhrv) {
					throw new Rebex.Net.Protocols.Ssh.SshException(true, lubhk.etnly, "Unexpected packet received.");
				}
				init = new nomvq(reader);
			}
			byte[] clientValue;
			byte[] serverValue;
			dudme(init, out clientValue, out serverValue);
			byte[] publicKey;
			publicKey = tvtci.afwqb();
			fhomp(publicKey, clientValue, serverValue);
			byte[] signature;
			signature = tvtci.nqskd(imdlj);
			islis reply;
			if (isGroupExchange) {
				reply = new ckhak(publicKey, serverValue, signature);
			} else {
				reply = new rkokc(publicKey, serverValue, signature);
			}
			psuxn.yeynd(reply, null);
			return false;
		}
		/// <summary>
		/// Requires dhParameters, which is set either by the fixed-group constructor or by the
		/// group step. The shared secret is stored in the field; the public values go to the
		/// caller.
		/// </summary>
		protected void dudme(noxrf init, out byte[] clientValue, out byte[] serverValue) {
			using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm()) {
				algorithm.ImportKey(dhParameters);
				clientValue = init.xgpii;
				sharedSecret = algorithm.ejoyv(clientValue);
				serverValue = algorithm.qhfsq();
			}
		}
		/// <summary>
		/// The order of fields decides the hash, so both sides must write them identically. The
		/// host key is written as a string and the numbers as dwysj values.
		/// </summary>
		protected void fhomp(byte[] publicKey, byte[] clientValue, byte[] serverValue) {
			sqfdu writer = new sqfdu();
			writer.nvgtb(kxone);
			writer.nvgtb(tkbtp);
			writer.nvgtb(sunuj);
			writer.nvgtb(olway);
			writer.nvgtb(publicKey);
			if (isGroupExchange) {
				// When eiwmt is set, only the preferred size goes into the hash, without the
				// minimum and maximum.
				if (!groupRequest.eiwmt) {
					writer.kchcs(groupRequest.xhmxx);
				}
				writer.kchcs(groupRequest.pvyeh);
				if (!groupRequest.eiwmt) {
					writer.kchcs(groupRequest.xjiay);
				}
				writer.dwysj(dhParameters.P);
				writer.dwysj(dhParameters.G);
			}
			writer.dwysj(clientValue);
			writer.dwysj(serverValue);
			writer.dwysj(sharedSecret);
			exchangeHash = avuac.ComputeHash(writer.cooyo());
		}
	}
	/// <summary>
	/// ECDH key exchange on a named curve. It completes in a single packet with a fresh key pair
	/// each time.
	/// </summary>
	internal class bmdck : jqwrk {
		private readonly wpwhq groupProvider;
		protected readonly gowmg fdacy;
		protected readonly emyzn yiybc;
		private readonly string curveName;
		private readonly int size;
		private byte[] sharedSecret;
		private byte[] exchangeHash;
		public override byte[] wngfs {
			get { return sharedSecret; }
		}
		public override byte[] imdlj {
			get { return exchangeHash; }
		}
		public bmdck(gowmg transport, wpwhq groups, emyzn serverKey, string curve, int keySize) {
			fdacy = transport;
			groupProvider = groups;
			yiybc = serverKey;
			curveName = curve;
			size = keySize;
		}
		/// <summary>
		/// The reply is signed by the server key over the exchange hash. Returning false ends the
		/// exchange.
		/// </summary>
		public override bool xvspj(jqirt packetType, sqfdu reader) {
			ylucq init;
			init = new ylucq(reader);
			byte[] clientValue;
			byte[] serverValue;
			bdntt(init, out clientValue, out serverValue);
			byte[] publicKey;
			publicKey = yiybc.afwqb();
			eptxj(publicKey, clientValue, serverValue);
			byte[] signature;
			signature = yiybc.nqskd(imdlj);
			iscac reply;
			reply = new iscac(publicKey, serverValue, signature);
			fdacy.yeynd(reply, null);
			return false;
		}
		protected void bdntt(ylucq init, out byte[] clientValue, out byte[] serverValue) {
			using (Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm()) {
				algorithm.GenerateKey(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, curveName);
				clientValue = init.rsxaf();
				serverValue = algorithm.qhfsq();
				sharedSecret = algorithm.ejoyv(clientValue);
			}
		}
		/// <summary>
		/// Unlike fhomp, the client and server points are written as strings, and no group values
		/// are included.
		/// </summary>
		protected void eptxj(byte[] publicKey, byte[] clientValue, byte[] serverValue) {
			sqfdu writer = new sqfdu();
			writer.nvgtb(kxone);
			writer.nvgtb(tkbtp);
			writer.nvgtb(sunuj);
			writer.nvgtb(olway);
			writer.nvgtb(publicKey);
			writer.nvgtb(clientValue);
			writer.nvgtb(serverValue);
			writer.dwysj(sharedSecret);
			exchangeHash = avuac.ComputeHash(writer.cooyo());
		}
	}
	/// <summary>
	/// Declares a single abstract check, xzhls, that maps an SshPublicKey to a bool.
	/// </summary>
	internal abstract class bryil {
		public abstract bool xzhls(Rebex.Net.SshPublicKey publicKey);
	}
}
