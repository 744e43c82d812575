/*
 * Stores an SSH server's host private keys, one per host-key algorithm, and carries tunnel and
 * file-system authorization decisions through event-argument objects. ServerKeyCollection works
 * out each key's algorithm, adding a certificate flag when the key has a public key attached. It
 * rejects unsupported or duplicate algorithms and refuses changes once marked read-only.
 * TunnelRequestHelper builds a TunnelRequestEventArgs and passes it to the server's handler when
 * the server is an fbvxs, granting only when the handler returns true and Allow is still true;
 * otherwise it logs a denial. For granted connect requests it resolves the host if needed, opens a
 * TCP socket asynchronously and gives the caller's callback either the wrapped connection or null.
 */
using Rebex.Net.Servers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Rebex.Security.Certificates;

namespace rsawl
{
	/// <summary>
	/// Each key is stored under the algorithm derived from it, so there is at most one key per
	/// algorithm; Contains and the enumerator work on the stored keys, and Remove only succeeds for
	/// the key stored under the argument's algorithm.
	/// </summary>
	internal class ServerKeyCollection : ICollection<jbimo>, IEnumerable<jbimo>, IEnumerable
	{
		/// <summary>
		/// One entry per derived algorithm; enumeration and CopyTo follow the dictionary's value
		/// order.
		/// </summary>
		private readonly Dictionary<Rebex.Net.SshHostKeyAlgorithm, jbimo> keys;

		/// <summary>
		/// Set through the internal IsReadOnly setter; while true, Add, Remove and Clear throw
		/// InvalidOperationException.
		/// </summary>
		private bool readOnly;

		internal ServerKeyCollection()
		{
			this.keys = new Dictionary<Rebex.Net.SshHostKeyAlgorithm, jbimo>();
		}

		/// <summary>
		/// The null check and the algorithm checks run before the read-only check, so an
		/// unsupported key raises ArgumentException or NotSupportedException even on a read-only
		/// collection; only then come the read-only, duplicate-algorithm and certificate checks.
		/// </summary>
		public void Add(jbimo sshPrivateKey)
		{
			if (sshPrivateKey == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			Rebex.Net.SshHostKeyAlgorithm sshHostKeyAlgorithm = ServerKeyCollection.GetHostKeyAlgorithm(sshPrivateKey);
			jnenj publicKey = null;
			// Plain RSA and DSS pass with no further check, while a bare Certificate value is
			// rejected; a bare Certificate is what GetHostKeyAlgorithm returns for a certificate
			// key or curve it doesn't recognize. Certificate-flagged variants keep the public key
			// for the check further down. ED25519 and the ECDSA curves also need iskzp.mfgfk to
			// accept their algorithm id.
			switch (sshHostKeyAlgorithm)
			{
			case Rebex.Net.SshHostKeyAlgorithm.RSA:
			case Rebex.Net.SshHostKeyAlgorithm.DSS:
				break;
			case Rebex.Net.SshHostKeyAlgorithm.Certificate:
				throw new ArgumentException("");
			case Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.RSA:
			case Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.DSS:
			case Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
			case Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
			case Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
				publicKey = sshPrivateKey.xwnxn;
				break;
			case Rebex.Net.SshHostKeyAlgorithm.ED25519:
				if (!iskzp.mfgfk(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.Ed25519, "", 0))
				{
					throw new NotSupportedException("");
				}
				break;
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
				if (!iskzp.mfgfk(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "", 0))
				{
					throw new NotSupportedException("");
				}
				break;
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
				if (!iskzp.mfgfk(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "", 0))
				{
					throw new NotSupportedException("");
				}
				break;
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
				if (!iskzp.mfgfk(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, "", 0))
				{
					throw new NotSupportedException("");
				}
				break;
			default:
				throw new ArgumentException("");
			}
			if (this.readOnly)
			{
				throw new InvalidOperationException("");
			}
			if (this.keys.ContainsKey(sshHostKeyAlgorithm))
			{
				throw new InvalidOperationException(srmrk.mibby("SSH_AddKey_AlreadyContainsType", sshHostKeyAlgorithm));
			}
			// Only certificate-flagged keys set publicKey, so plain keys skip this; for those keys
			// qhxsb must return true.
			if (publicKey != null && !publicKey.qhxsb())
			{
				throw new InvalidOperationException("");
			}
			// Reached only after every check passes, so a failed Add leaves the collection
			// unchanged.
			this.keys.Add(sshHostKeyAlgorithm, sshPrivateKey);
		}

		/// <summary>
		/// Returns false rather than throwing when nothing matches. Example: with key A stored
		/// under RSA, Remove(B) for a different RSA key finds A, sees that it differs from B,
		/// returns false and keeps A.
		/// </summary>
		public bool Remove(jbimo sshPrivateKey)
		{
			if (sshPrivateKey == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			if (this.readOnly)
			{
				throw new InvalidOperationException("");
			}
			Rebex.Net.SshHostKeyAlgorithm key = ServerKeyCollection.GetHostKeyAlgorithm(sshPrivateKey);
			jbimo existing;
			if (!this.keys.TryGetValue(key, out existing))
			{
				return false;
			}
			if (sshPrivateKey != existing)
			{
				return false;
			}
			return this.keys.Remove(key);
		}

		/// <summary>
		/// With no attached public key, the key's own havms is returned unchanged. Otherwise the
		/// Certificate flag is combined with the public key's algorithm; for ECDsa, kiwls names the
		/// curve, and the names nistp384 and nistp521 select those curves. Unrecognized curves and
		/// key algorithms fall back to a bare Certificate value, which Add rejects.
		/// </summary>
		private static Rebex.Net.SshHostKeyAlgorithm GetHostKeyAlgorithm(jbimo key)
		{
			jnenj publicKey = key.xwnxn;
			if (publicKey == null)
			{
				return key.havms;
			}
			switch (publicKey.dbekv)
			{
			case Rebex.Security.Certificates.KeyAlgorithm.RSA:
				return Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.RSA;
			case Rebex.Security.Certificates.KeyAlgorithm.DSA:
				return Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.DSS;
			case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
			{
				string hashedCurveName = publicKey.kiwls();
				if (hashedCurveName == "")
				{
					return Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
				}
				if (hashedCurveName == "nistp384")
				{
					return Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
				}
				if (hashedCurveName == "nistp521")
				{
					return Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
				}
				return Rebex.Net.SshHostKeyAlgorithm.Certificate;
			}
			default:
				return Rebex.Net.SshHostKeyAlgorithm.Certificate;
			}
		}

		/// <summary>
		/// Throws when read-only, even if the collection is already empty.
		/// </summary>
		public void Clear()
		{
			if (this.readOnly)
			{
				throw new InvalidOperationException("");
			}
			this.keys.Clear();
		}

		/// <summary>
		/// Searches the stored values one by one rather than looking the key up by its algorithm.
		/// </summary>
		public bool Contains(jbimo sshPrivateKey)
		{
			if (sshPrivateKey == null)
			{
				throw new ArgumentNullException("sshPrivateKey");
			}
			return this.keys.ContainsValue(sshPrivateKey);
		}

		/// <summary>
		/// Uses Dictionary's value copy, which throws if the array is null or has too little room
		/// after arrayIndex.
		/// </summary>
		void ICollection<jbimo>.CopyTo(jbimo[] array, int arrayIndex)
		{
			this.keys.Values.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get
			{
				return this.keys.Count;
			}
		}

		/// <summary>
		/// Only code in this assembly can lock or unlock the collection, because the setter is
		/// internal.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				return this.readOnly;
			}
			internal set
			{
				this.readOnly = value;
			}
		}

		public IEnumerator<jbimo> GetEnumerator()
		{
			return this.keys.Values.GetEnumerator();
		}

		IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	/// <summary>
	/// A handler reads the request details and may set Allow to false. Requests built with
	/// rktdh.wbyjp report false for both IsConnect and IsReverseConnect.
	/// </summary>
	public class TunnelRequestEventArgs : EventArgs
	{
		private rktdh requestType;
		private string hostName;
		private int port;
		private hswro session;
		private psvqk user;
		private bool allow;

		public bool IsConnect
		{
			get
			{
				return this.RequestType == rktdh.bgkiu;
			}
		}

		public bool IsReverseConnect
		{
			get
			{
				return this.RequestType == rktdh.llqlo;
			}
		}

		public rktdh RequestType
		{
			get
			{
				return this.requestType;
			}
			private set
			{
				this.requestType = value;
			}
		}

		public string HostName
		{
			get
			{
				return this.hostName;
			}
			private set
			{
				this.hostName = value;
			}
		}

		public int Port
		{
			get
			{
				return this.port;
			}
			private set
			{
				this.port = value;
			}
		}

		/// <summary>
		/// Hidden aliases that return HostName and Port.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public string Address
		{
			get
			{
				return this.HostName;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.ComponentModel.Browsable(false)]
		public int RemotePort
		{
			get
			{
				return this.Port;
			}
		}

		public hswro Session
		{
			get
			{
				return this.session;
			}
			private set
			{
				this.session = value;
			}
		}

		public psvqk User
		{
			get
			{
				return this.user;
			}
			private set
			{
				this.user = value;
			}
		}

		public bool Allow
		{
			get
			{
				return this.allow;
			}
			set
			{
				this.allow = value;
			}
		}

		/// <summary>
		/// The user is cast with as, so a riocz that isn't a psvqk leaves User null. Allow starts
		/// true, so a handler that returns true without touching Allow permits the request.
		/// </summary>
		internal TunnelRequestEventArgs(riocz user, hswro session, string hostName, int port, rktdh type)
		{
			this.User = (user as psvqk);
			this.Session = session;
			this.HostName = hostName;
			this.Port = port;
			this.RequestType = type;
			this.Allow = true;
		}
	}

	internal class TunnelRequestHelper
	{
		/// <summary>
		/// A server that isn't an fbvxs always gets a denial. Otherwise access is granted only when
		/// cjard returns true and the handler left Allow true. A denial is logged at NeedMoreInfo
		/// with session id 0.
		/// </summary>
		public static bool AuthorizeTunnelAccess(wxosq server, riocz user, hswro session, string hostName, int port)
		{
			Type typeFromHandle = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string text = "";
			fbvxs fbvxs = server as fbvxs;
			if (fbvxs != null)
			{
				TunnelRequestEventArgs args = new TunnelRequestEventArgs(user, session, hostName, port, rktdh.wbyjp);
				bool flag = fbvxs.cjard(session, args);
				if (args.Allow && flag)
				{
					return true;
				}
			}
			server.wkxxk(jqfcq.NeedMoreInfo, typeFromHandle, 0, text, "Tunnel access request: {0}:{1} (DENY)", new object[]
			{
				hostName,
				port
			});
			return false;
		}

		/// <summary>
		/// The host and port come from the socket's remote endpoint; if that endpoint isn't an
		/// IPEndPoint, fixed fallback values are used instead.
		/// </summary>
		public static bool AuthorizeReverseConnect(wxosq server, riocz user, hswro session, Socket socket)
		{
			IPEndPoint iPEndPoint = socket.RemoteEndPoint as IPEndPoint;
			string hostName;
			int port;
			if (iPEndPoint != null)
			{
				hostName = iPEndPoint.Address.ToString();
				port = iPEndPoint.Port;
			}
			else
			{
				hostName = "";
				port = 0;
			}
			Type typeFromHandle = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string text = "";
			fbvxs fbvxs = server as fbvxs;
			if (fbvxs != null)
			{
				TunnelRequestEventArgs args = new TunnelRequestEventArgs(user, session, hostName, port, rktdh.llqlo);
				bool flag = fbvxs.cjard(session, args);
				if (args.Allow && flag)
				{
					return true;
				}
			}
			server.wkxxk(jqfcq.NeedMoreInfo, typeFromHandle, 0, text, "Tunnel reverse connect request: {0}:{1} (DENY)", new object[]
			{
				hostName,
				port
			});
			return false;
		}

		/// <summary>
		/// Returns true when a connection attempt is under way and the callback will receive its
		/// result, and false when the request is denied, when starting the connection fails at
		/// once, or when an exception is reported through nxagq. In those false cases this path
		/// doesn't call the callback.
		/// </summary>
		public static bool ConnectTunnel(wxosq server, riocz user, hswro session, int sessionId, string hostName, int port, Action<nopnq> callback)
		{
			TunnelRequestHelper.ConnectState state = new TunnelRequestHelper.ConnectState();
			state.callback = callback;
			state.server = server;
			state.sessionId = sessionId;
			state.hostName = hostName;
			state.port = port;
			state.moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			state.category = "";
			bool granted = false;
			fbvxs fbvxs = state.server as fbvxs;
			if (fbvxs != null)
			{
				TunnelRequestEventArgs args = new TunnelRequestEventArgs(user, session, state.hostName, state.port, rktdh.bgkiu);
				bool flag = fbvxs.cjard(session, args);
				granted = args.Allow && flag;
			}
			if (!granted)
			{
				state.server.wkxxk(jqfcq.NeedMoreInfo, state.moduleType, state.sessionId, state.category, "Tunnel connect request: {0}:{1} (DENY)", new object[]
				{
					state.hostName,
					state.port
				});
				return false;
			}
			try
			{
				TunnelRequestHelper.ResolveState resolve = new TunnelRequestHelper.ResolveState();
				resolve.state = state;
				// A null endpoint means the host name still has to be resolved; resolution then
				// runs asynchronously and continues in OnResolved.
				resolve.endPoint = fxoeh.jwkja(resolve.state.hostName, resolve.state.port);
				// The caller's callback is reached through OnOperation, so any exception it throws
				// is logged and doesn't escape onto the asynchronous thread.
				resolve.complete = new Action<nopnq>(resolve.state.OnOperation);
				resolve.connect = new Func<bool>(resolve.BeginConnect);
				if (resolve.endPoint == null)
				{
					fxoeh.axokq(resolve.state.hostName, new AsyncCallback(resolve.OnResolved));
				}
				else
				{
					return resolve.connect();
				}
				// Resolution has only been started; the outcome reaches the callback later through
				// complete.
				return true;
			}
			catch (Exception ex)
			{
				state.server.nxagq(session, state.moduleType, ex);
			}
			return false;
		}

		/// <summary>
		/// Holds the details of one connect attempt for the resolve and connect steps and for
		/// logging.
		/// </summary>
		private sealed class ConnectState
		{
			public Action<nopnq> callback;
			public wxosq server;
			public Type moduleType;
			public int sessionId;
			public string category;
			public string hostName;
			public int port;
			/// <summary>
			/// Created on the first successful connection and then reused for the finished event.
			/// </summary>
			public EventHandler<rulsg<Exception>> finishedHandler;

			public ConnectState()
			{
			}

			internal void OnOperation(nopnq operation)
			{
				try
				{
					this.callback(operation);
				}
				catch (Exception ex)
				{
					this.server.wkxxk(jqfcq.Error, this.moduleType, this.sessionId, this.category, "OnOperation: {0}", new object[]
					{
						ex
					});
				}
			}

			/// <summary>
			/// Runs when the connection raises jcjud; a non-null logfu means the tunnel failed and
			/// is logged with its error.
			/// </summary>
			internal void OnFinished(object sender, rulsg<Exception> e)
			{
				if (e.logfu != null)
				{
					this.server.wkxxk(jqfcq.NeedMoreInfo, this.moduleType, this.sessionId, this.category, "Asynchronous tunnel connection to {0}:{1} has failed. ({2})", new object[]
					{
						this.hostName,
						this.port,
						e.logfu
					});
					return;
				}
				this.server.wkxxk(jqfcq.NeedMoreInfo, this.moduleType, this.sessionId, this.category, "Asynchronous tunnel connection to {0}:{1} has succeeded.", new object[]
				{
					this.hostName,
					this.port
				});
			}
		}

		/// <summary>
		/// Carries the resolved endpoint; connect points at BeginConnect so that OnResolved can
		/// continue the same attempt.
		/// </summary>
		private sealed class ResolveState
		{
			public IPEndPoint endPoint;
			public Action<nopnq> complete;
			public Func<bool> connect;
			public TunnelRequestHelper.ConnectState state;

			public ResolveState()
			{
			}

			/// <summary>
			/// The socket uses the endpoint's address family, so IPv4 and IPv6 targets both work. A
			/// synchronous failure is logged and gives false, and the caller decides whether to
			/// report null.
			/// </summary>
			internal bool BeginConnect()
			{
				try
				{
					TunnelRequestHelper.ConnectCallback connectCallback = new TunnelRequestHelper.ConnectCallback();
					connectCallback.owner = this;
					connectCallback.socket = new Socket(this.endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					connectCallback.socket.BeginConnect(this.endPoint, new AsyncCallback(connectCallback.OnConnected), null);
					return true;
				}
				catch (Exception ex)
				{
					this.state.server.wkxxk(jqfcq.Error, this.state.moduleType, this.state.sessionId, this.state.category, "Failed to asynchronously establish tunnel connection to {0}:{1}. ({2})", new object[]
					{
						this.state.hostName,
						this.state.port,
						ex
					});
				}
				return false;
			}

			/// <summary>
			/// On a resolution failure, it logs the host name and reports null. After resolving, it
			/// starts the connection; if that fails at once it also reports null, and otherwise
			/// OnConnected reports the result later.
			/// </summary>
			internal void OnResolved(IAsyncResult result)
			{
				try
				{
					IPHostEntry iphostEntry = fxoeh.wthxs(result);
					this.endPoint = fxoeh.aqvaq(iphostEntry, this.state.port);
				}
				catch (Exception ex)
				{
					this.state.server.wkxxk(jqfcq.Error, this.state.moduleType, this.state.sessionId, this.state.category, "Failed to obtain IP address of address {0}. ({1})", new object[]
					{
						this.state.hostName,
						ex
					});
					this.complete(null);
					return;
				}
				if (!this.connect())
				{
					this.complete(null);
				}
			}
		}

		private sealed class ConnectCallback
		{
			public Socket socket;
			public TunnelRequestHelper.ResolveState owner;

			public ConnectCallback()
			{
			}

			/// <summary>
			/// EndConnect throws if the connection failed. On success the socket is wrapped in a
			/// phask with the session id and the server's hcbgk, and OnFinished is subscribed to
			/// its jcjud event.
			/// </summary>
			internal void OnConnected(IAsyncResult result)
			{
				phask phask;
				try
				{
					this.socket.EndConnect(result);
					phask = new phask("", this.socket, this.owner.state.sessionId, this.owner.state.server.hcbgk);
					phask.jcjud += (this.owner.state.finishedHandler ?? (this.owner.state.finishedHandler = new EventHandler<rulsg<Exception>>(this.owner.state.OnFinished)));
				}
				catch (Exception ex)
				{
					this.owner.state.server.wkxxk(jqfcq.Error, this.owner.state.moduleType, this.owner.state.sessionId, this.owner.state.category, "Failed to asynchronously establish tunnel connection to {0}:{1}. ({2})", new object[]
					{
						this.owner.state.hostName,
						this.owner.state.port,
						ex
					});
					this.owner.complete(null);
					return;
				}
				// Called outside the try block; OnOperation already catches exceptions from the
				// callback, so they aren't logged here as connection failures.
				this.owner.complete(phask);
				this.owner.state.server.wkxxk(jqfcq.NeedMoreInfo, this.owner.state.moduleType, this.owner.state.sessionId, this.owner.state.category, "Asynchronous tunnel connection to {0}:{1} has succeeded.", new object[]
				{
					this.owner.state.hostName,
					this.owner.state.port
				});
			}
		}
	}

	/// <summary>
	/// The access decision starts as allowed; each Allow or Deny call replaces the previous
	/// decision, so the last call wins.
	/// </summary>
	public class FileSystemAccessEventArgs : EventArgs
	{
		private readonly hswro session;
		private readonly psvqk user;
		private readonly mwvfe path;
		private readonly FileSystemOperation operations;
		private readonly FileServerAction action;
		private bool allowed;

		public hswro Session
		{
			get
			{
				return this.session;
			}
		}

		public string Path
		{
			get
			{
				return this.path.khkdg;
			}
		}

		public string FullPath
		{
			get
			{
				return this.path.fxxoo;
			}
		}

		public psvqk User
		{
			get
			{
				return this.user;
			}
		}

		internal bool IsAllowed
		{
			get
			{
				return this.allowed;
			}
		}

		public FileServerAction Action
		{
			get
			{
				return this.action;
			}
		}

		public FileSystemOperation Operations
		{
			get
			{
				return this.operations;
			}
		}

		internal FileSystemAccessEventArgs(hswro session, psvqk user, mwvfe path, FileSystemOperation operations, FileServerAction action)
		{
			this.session = session;
			this.user = user;
			this.path = path;
			this.allowed = true;
			this.operations = operations;
			this.action = action;
		}

		public void Allow()
		{
			this.allowed = true;
		}

		/// <summary>
		/// Allows only if every requested operation is in the given set. Example: with Read|Write
		/// requested, Allow(Read) gives Write outside the set, so allowed becomes false;
		/// Allow(Read|Write) gives zero, so allowed is true.
		/// </summary>
		public void Allow(FileSystemOperation operations)
		{
			this.allowed = ((~operations & this.operations) == 0);
		}

		public void Deny()
		{
			this.allowed = false;
		}

		/// <summary>
		/// Denies only if some requested operation is in the given set. Example: with Read|Write
		/// requested, Deny(Delete) overlaps nothing and sets allowed to true, which can overturn an
		/// earlier Deny().
		/// </summary>
		public void Deny(FileSystemOperation operations)
		{
			this.allowed = ((operations & this.operations) == 0);
		}
	}

	/// <summary>
	/// The values are fixed at construction; Path and FullPath are read from the stored path object
	/// each time they are accessed.
	/// </summary>
	public class TransferCompletedEventArgs : EventArgs
	{
		private readonly hswro session;
		private readonly psvqk user;
		private readonly mwvfe path;
		private readonly long bytesTransferred;
		private readonly bool hasFailed;

		public hswro Session
		{
			get
			{
				return this.session;
			}
		}

		public string Path
		{
			get
			{
				return this.path.khkdg;
			}
		}

		public string FullPath
		{
			get
			{
				return this.path.fxxoo;
			}
		}

		public psvqk User
		{
			get
			{
				return this.user;
			}
		}

		public long BytesTransferred
		{
			get
			{
				return this.bytesTransferred;
			}
		}

		public bool HasFailed
		{
			get
			{
				return this.hasFailed;
			}
		}

		internal TransferCompletedEventArgs(hswro session, psvqk user, mwvfe path, long bytesTransferred, bool hasFailed)
		{
			this.session = session;
			this.user = user;
			this.path = path;
			this.bytesTransferred = bytesTransferred;
			this.hasFailed = hasFailed;
		}
	}
}
