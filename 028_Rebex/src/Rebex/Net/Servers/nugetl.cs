using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Pairs a session with the task that starts it. Both are required and neither can be null.
	/// </summary>
	readonly struct SessionStartInfo
	{
		public readonly aeljp Session;
		public readonly Task SessionStartTask;

		public SessionStartInfo(aeljp session, Task sessionStartTask)
		{
			if (session == null) throw new ArgumentNullException(nameof(session));
			if (sessionStartTask == null) throw new ArgumentNullException(nameof(sessionStartTask));

			this.Session = session;
			this.SessionStartTask = sessionStartTask;
		}
	}

	/// <summary>
	/// Host keys are indexed by their algorithm value, so the algorithm decides both uniqueness and
	/// lookup. While IsReadOnly is set, Add, Remove and Clear throw.
	/// </summary>
	class HostKeyCollection : ICollection<puflg>, IEnumerable<puflg>, IEnumerable
	{
		private readonly Dictionary<SshHostKeyAlgorithm, puflg> keys;
		private bool isReadOnly;

		internal HostKeyCollection()
		{
			this.keys = new Dictionary<SshHostKeyAlgorithm, puflg>();
		}

		/// <summary>
		/// Adds a key.
		/// </summary>
		/// <param name="item">The key to add.</param>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The key or certificate type is unsupported.</exception>
		/// <exception cref="NotSupportedException">The key algorithm is unsupported on this platform.</exception>
		/// <exception cref="InvalidOperationException">Collection is read-only while the server is running.</exception>
		/// <exception cref="InvalidOperationException">The item is a certificate, but the associated private key is not accessible.</exception>
		public void Add(puflg item)
		{
			if (item == null)
				throw new ArgumentNullException("sshPrivateKey");

			SshHostKeyAlgorithm hostKeyAlgorithm = GetHostKeyAlgorithm(item);
			zjqsy certificate = null;

			switch (hostKeyAlgorithm)
			{
				// For certificates only the private key accessibility is checked later. The
				// platform support checks in the cases below apply only to plain keys.
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.MLDsa65 | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.Certificate:
					certificate = item.vavkw;
					break;

				case SshHostKeyAlgorithm.Certificate:
					throw new ArgumentException("Unsupported certificate type.");

				case SshHostKeyAlgorithm.ECDsaNistP256:
					// The identifier passed here is the same one that GetHostKeyAlgorithm matches
					// for this key type.
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.2.840.10045.3.1.7", 0))
						throw new NotSupportedException("NIST P-256 ECDSA keys are not supported on this platform.");
					break;

				case SshHostKeyAlgorithm.ECDsaNistP384:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0))
						throw new NotSupportedException("NIST P-384 ECDSA keys are not supported on this platform.");
					break;

				case SshHostKeyAlgorithm.ECDsaNistP521:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.35", 0))
						throw new NotSupportedException("NIST P-521 ECDSA keys are not supported on this platform.");
					break;

				case SshHostKeyAlgorithm.ECDsaSecp256k1:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.10", 0))
						throw new NotSupportedException("Secp256k1 ECDSA keys are not supported on this platform.");
					break;

				case SshHostKeyAlgorithm.ED25519:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0))
						throw new NotSupportedException("ED25519 keys are only supported with a plugin.");
					break;

				case SshHostKeyAlgorithm.MLDsa44:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0))
						throw new NotSupportedException("ML-DSA keys are only supported with a plugin.");
					break;

				case SshHostKeyAlgorithm.MLDsa65:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.18", 0))
						throw new NotSupportedException("ML-DSA keys are only supported with a plugin.");
					break;

				case SshHostKeyAlgorithm.MLDsa87:
					if (!nclcf.jpksh(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0))
						throw new NotSupportedException("ML-DSA keys are only supported with a plugin.");
					break;

				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
					break;

				default:
					throw new ArgumentException("Unsupported key type.");
			}

			// The read-only check comes after the type checks. An unsupported or unavailable key
			// type therefore reports its own exception even while the server is running.
			if (this.isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			// The collection holds at most one key per algorithm value. A certificate's algorithm
			// carries the Certificate flag, so a plain key and a certificate for the same key type
			// can both be present.
			if (this.keys.ContainsKey(hostKeyAlgorithm))
				throw new InvalidOperationException(shyef.sbrqz("Already contains a {0} key.", hostKeyAlgorithm));

			// The private key is checked last. A certificate whose key cannot be acquired is
			// rejected without changing the collection.
			if (certificate != null && !certificate.rprpi())
				throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");

			this.keys.Add(hostKeyAlgorithm, item);
		}

		public bool Remove(puflg item)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));

			if (this.isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			SshHostKeyAlgorithm hostKeyAlgorithm = GetHostKeyAlgorithm(item);

			puflg currentKey;
			if (!this.keys.TryGetValue(hostKeyAlgorithm, out currentKey))
				return false;

			// The item must be the very instance that is stored. A different object of the same
			// algorithm returns false and leaves the stored key in place.
			if ((object)item != (object)currentKey)
				return false;

			return this.keys.Remove(hostKeyAlgorithm);
		}

		/// <summary>
		/// A certificate maps to its key type combined with the Certificate flag. Any certificate
		/// algorithm or curve not listed here maps to the bare Certificate value, which Add
		/// rejects.
		/// </summary>
		private static SshHostKeyAlgorithm GetHostKeyAlgorithm(puflg item)
		{
			zjqsy certificate = item.vavkw;
			if (certificate == null)
				return ((rbrbk)item).mtzef;

			switch (certificate.lgcze)
			{
				case KeyAlgorithm.RSA:
					return SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate;

				case KeyAlgorithm.DSA:
					return SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate;

				case KeyAlgorithm.ECDsa:
					switch (certificate.plxfd())
					{
						case "1.2.840.10045.3.1.7":
							return SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate;

						case "1.3.132.0.34":
							return SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate;

						case "1.3.132.0.35":
							return SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate;

						default:
							return SshHostKeyAlgorithm.Certificate;
					}

				case KeyAlgorithm.MLDsa:
					switch (certificate.plxfd())
					{
						case "2.16.840.1.101.3.4.3.17":
							return SshHostKeyAlgorithm.MLDsa44 | SshHostKeyAlgorithm.Certificate;

						case "2.16.840.1.101.3.4.3.18":
							return SshHostKeyAlgorithm.MLDsa65 | SshHostKeyAlgorithm.Certificate;

						case "2.16.840.1.101.3.4.3.19":
							return SshHostKeyAlgorithm.MLDsa87 | SshHostKeyAlgorithm.Certificate;

						default:
							return SshHostKeyAlgorithm.Certificate;
					}

				default:
					return SshHostKeyAlgorithm.Certificate;
			}
		}

		public void Clear()
		{
			if (this.isReadOnly)
				throw new InvalidOperationException("Collection is read-only while the server is running.");

			this.keys.Clear();
		}

		public bool Contains(puflg item)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));

			// The lookup searches values with the dictionary's default comparer, so the cost grows
			// with the number of stored keys.
			return this.keys.ContainsValue(item);
		}

		void ICollection<puflg>.CopyTo(puflg[] array, int arrayIndex)
		{
			this.keys.Values.CopyTo(array, arrayIndex);
		}

		public int Count
		{
			get { return this.keys.Count; }
		}

		public bool IsReadOnly
		{
			get { return this.isReadOnly; }
			internal set { this.isReadOnly = value; }
		}

		public IEnumerator<puflg> GetEnumerator()
		{
			return this.keys.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Reports whether any stored key carries a certificate.
		/// </summary>
		internal bool HasCertificate()
		{
			foreach (puflg item in this.keys.Values)
				if (item.vavkw != null)
					return true;

			return false;
		}
	}

	/// <summary>
	/// Provides data for the tunneling request events.
	/// </summary>
	public class TunnelRequestEventArgs : EventArgs
	{
		private emkti tunnelAction;
		private string hostName;
		private int port;
		private aeljp session;
		private jwfnx user;
		private bool allow;

		public bool IsAccepted
		{
			get { return this.TunnelAction == emkti.waicp; }
		}

		public bool IsConnected
		{
			get { return this.TunnelAction == emkti.kwvpy; }
		}

		/// <summary>
		/// Gets the kind of the tunnel action.
		/// </summary>
		public emkti TunnelAction
		{
			get { return this.tunnelAction; }
			private set { this.tunnelAction = value; }
		}

		/// <summary>
		/// Gets the host name associated with the tunnel.
		/// </summary>
		public string HostName
		{
			get { return this.hostName; }
			private set { this.hostName = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This property has been deprecated. Use HostName instead.", false)]
		public string HostAddress
		{
			get { return this.HostName; }
		}

		/// <summary>
		/// Gets the port number associated with the tunnel.
		/// </summary>
		public int Port
		{
			get { return this.port; }
			private set { this.port = value; }
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("This property has been deprecated. Use Port instead.", false)]
		public int PortNumber
		{
			get { return this.Port; }
		}

		/// <summary>
		/// Gets the session associated with the event.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
			private set { this.session = value; }
		}

		/// <summary>
		/// Gets the user associated with the event.
		/// </summary>
		/// <value>
		/// The user or <b>null</b> if user is not known.
		/// </value>
		public jwfnx User
		{
			get { return this.user; }
			private set { this.user = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the request is allowed.
		/// </summary>
		/// <value>
		/// <b>True</b> by default.
		/// </value>
		public bool Allow
		{
			get { return this.allow; }
			set { this.allow = value; }
		}

		/// <summary>
		/// Allow starts as true, so a handler that does nothing leaves the request permitted as far
		/// as this object goes.
		/// </summary>
		internal TunnelRequestEventArgs(tledx server, aeljp session, string hostName, int port, emkti lis)
		{
			this.User = session.epqhs as jwfnx;
			this.Session = session;
			this.HostName = hostName;
			this.Port = port;
			this.TunnelAction = lis;
			this.Allow = true;
		}
	}

	/// <summary>
	/// Provides data for the tunnel events.
	/// </summary>
	public class TunnelEventArgs : EventArgs
	{
		private emkti tunnelAction;
		private aeljp session;
		private jwfnx user;
		private EndPoint endPoint;
		private int channelId;

		public bool IsConnected
		{
			get { return this.TunnelAction == emkti.kwvpy; }
		}

		public bool IsAccepted
		{
			get { return this.TunnelAction == emkti.waicp; }
		}

		/// <summary>
		/// Gets the kind of the tunnel action.
		/// </summary>
		public emkti TunnelAction
		{
			get { return this.tunnelAction; }
			private set { this.tunnelAction = value; }
		}

		/// <summary>
		/// Gets the session associated with the event.
		/// </summary>
		public aeljp Session
		{
			get { return this.session; }
			private set { this.session = value; }
		}

		/// <summary>
		/// Gets the user of the session.
		/// </summary>
		/// <value>
		/// The user or <b>null</b> if user is not known.
		/// </value>
		public jwfnx User
		{
			get { return this.user; }
			private set { this.user = value; }
		}

		/// <summary>
		/// Gets the remote endpoint of the tunnel connection.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get { return this.endPoint; }
			private set { this.endPoint = value; }
		}

		/// <summary>
		/// Gets the identifier of the tunnel channel.
		/// </summary>
		public int ChannelId
		{
			get { return this.channelId; }
			private set { this.channelId = value; }
		}

		/// <summary>
		/// The user is taken from the session, and is null when the session's user is not of the
		/// expected type.
		/// </summary>
		internal TunnelEventArgs(aeljp session, EndPoint endPoint, int channelId, emkti lis)
		{
			this.TunnelAction = lis;
			this.Session = session;
			this.User = session.epqhs as jwfnx;
			this.RemoteEndPoint = endPoint;
			this.ChannelId = channelId;
		}
	}

	class TunnelingHelper
	{
		/// <summary>
		/// Checks whether the reverse tunnel listener will be started.
		/// </summary>
		public static bool AllowReverseListener(kimav scope, tledx server, aeljp session, string hostName, int port)
		{
			Type moduleType = typeof(TunnelingModule);
			string moduleName = "Tunnel";
			fbijh trusted = scope as fbijh;

			if (trusted != null)
			{
				var args = new TunnelRequestEventArgs(server, session, hostName, port, emkti.irnzn);
				bool handled = trusted.zzhxo(session, args);

				// A request is allowed only when a handler reported it as handled and left Allow
				// set. Because Allow defaults to true, a handled request passes unless the handler
				// turns it off. An unhandled request, or a scope without the event, is always
				// rejected and logged.
				if (args.Allow && handled)
					return true;
			}

			scope.wchqe(fqkvi.Debug, moduleType, 0, moduleName,
							"Rejected request to start reverse tunnel listener at '{0}:{1}'.", new object[] { hostName, port });

			return false;
		}

		/// <summary>
		/// Checks whether the reverse tunnel connection will be accepted.
		/// </summary>
		public static bool AllowReverseConnection(kimav scope, tledx server, aeljp session, Socket socket)
		{
			// determine IP and port of the remote party
			string ip;
			int port;
			IPEndPoint endpoint = socket.RemoteEndPoint as IPEndPoint;
			if (endpoint != null)
			{
				ip = endpoint.Address.ToString();
				port = endpoint.Port;
			}
			else
			{
				ip = "0.0.0.0";
				port = 0;
			}

			Type moduleType = typeof(TunnelingModule);
			fbijh trusted = scope as fbijh;
			if (trusted != null)
			{
				var args = new TunnelRequestEventArgs(server, session, ip, port, emkti.kwvpy);
				bool handled = trusted.zzhxo(session, args);

				if (args.Allow && handled)
					return true;
			}

			scope.wchqe(fqkvi.Debug, moduleType, 0, "Tunnel",
							"Rejected reverse tunneling request from '{0}:{1}'.", new object[] { ip, port });

			return false;
		}

		/// <summary>
		/// Connects to the requested target and creates the tunnel.
		/// </summary>
		public static async Task<iksyc<SSH_OPEN_RESULT, tsqay>> OpenTunnelAsync(fbijh scope, tledx server, aeljp session, int id, string hostName, int port)
		{
			Type moduleType = typeof(TunnelingModule);
			var name = "Tunnel";
			var args = new TunnelRequestEventArgs(server, session, hostName, port, emkti.waicp);
			bool handled = scope.zzhxo(session, args);

			// Outgoing tunnels follow the same rule: the request must be both handled and still
			// allowed, or the client gets AdministrativelyProhibited.
			if (!args.Allow || !handled)
			{
				scope.wchqe(fqkvi.Debug, moduleType, id, name, "Rejected tunneling request to '{0}:{1}'.", new object[] { hostName, port });
				return (iksyc<SSH_OPEN_RESULT, tsqay>)SSH_OPEN_RESULT.AdministrativelyProhibited;
			}

			flohg tunnel = null;
			try
			{
				// resolves the client provided hostname using DNS
				IPEndPoint clientEp = kimzl.iynbm(hostName, port);
				// When the host name does not convert directly to an endpoint, a DNS lookup is
				// done. A lookup failure is logged and reported as ConnectFailed.
				if (clientEp == null)
				{
					try
					{
						IPHostEntry entry = await kimzl.fnlqy(hostName).ConfigureAwait(false);
						clientEp = kimzl.promm(entry, port);
					}
					catch (Exception ex)
					{
						scope.wchqe(fqkvi.Error, moduleType, id, name, "Unable to resolve host name '{0}': {1}", new object[] { hostName, ex });
						return (iksyc<SSH_OPEN_RESULT, tsqay>)SSH_OPEN_RESULT.ConnectFailed;
					}
				}

				Exception exception = null;
				Socket serverSocket = null;
				try
				{
					serverSocket = new Socket(clientEp.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					await serverSocket.ConnectAsync(clientEp).ConfigureAwait(false);
					var clientSocket = new lnvaz(serverSocket);

					EndPoint endPoint = serverSocket.RemoteEndPoint;

					tunnel = new flohg("direct-tcpip", clientSocket, endPoint, id, moduleType, scope.tiomb);
					// The handler captures the connected remote endpoint and the request details,
					// so the stop log and event describe this tunnel even after the socket is
					// gone.
					tunnel.wqkue(delegate(object sender, qupdf<Exception> e) { _OnTunnelStopped(scope, moduleType, name, id, hostName, port, session, endPoint, e); });

					// Clearing the local hands ownership of the socket to the tunnel wrapper. From
					// here on, the failure path below will not dispose a socket that the tunnel
					// now uses.
					serverSocket = null;
				}
				catch (Exception ex)
				{
					scope.wchqe(fqkvi.Error, moduleType, id, name, "Unable to connect to '{0}:{1}': {2}", new object[] { hostName, port, ex });
					exception = ex;
				}

				// Cleanup happens only here, after the inner catch has logged the error. A socket
				// that was never handed over is disposed first, then any partly built tunnel, and
				// the request is reported as ConnectFailed.
				if (exception != null)
				{
					if (serverSocket != null)
					{
						serverSocket.Dispose();
					}
					if (tunnel != null)
					{
						await ((wgfdr)tunnel).DisposeAsync().ConfigureAwait(false);
					}
					return (iksyc<SSH_OPEN_RESULT, tsqay>)SSH_OPEN_RESULT.ConnectFailed;
				}

				return tunnel;
			}
			catch (Exception ex)
			{
				scope.brbpw(session, moduleType, ex);
				return (iksyc<SSH_OPEN_RESULT, tsqay>)SSH_OPEN_RESULT.ConnectFailed;
			}
		}

		/// <summary>
		/// This runs when the tunnel stops. A stop caused by an exception includes that exception
		/// in the log line.
		/// </summary>
		private static void _OnTunnelStopped(fbijh scope, Type moduleType, string moduleName, int id, string hostName, int port, aeljp session, EndPoint remoteEndPoint, qupdf<Exception> args)
		{
			if (args.ewbsd != null)
				scope.wchqe(fqkvi.Debug, moduleType, id, moduleName, "Stopped tunnel to '{0}:{1}': {2}", new object[] { hostName, port, args.ewbsd });
			else
				scope.wchqe(fqkvi.Debug, moduleType, id, moduleName, "Stopped tunnel to '{0}:{1}'.", new object[] { hostName, port });

			// The stop event carries the same action kind as the accepted request, together with
			// the channel id given when the tunnel was opened.
			var dispArgs = new TunnelEventArgs(session, remoteEndPoint, id, emkti.waicp);
			scope.rgsme(session, dispArgs);
		}
	}

	/// <summary>
	/// Provides data for the events raised before the file system is accessed.
	/// </summary>
	public class FileAccessingEventArgs : EventArgs
	{
		private readonly aeljp _session;
		private readonly jwfnx _user;
		private readonly cbpma _locator;
		private readonly FileSystemOperation _operation;
		private readonly FileServerAction _action;
		private bool _allow;

		/// <summary>
		/// Gets the current session.
		/// </summary>
		/// <value>
		/// The current session.
		/// </value>
		public aeljp Session
		{
			get { return this._session; }
		}

		/// <summary>
		/// Gets the path to the accessed file.
		/// </summary>
		/// <value>
		/// The path to the accessed file.
		/// </value>
		public string Path
		{
			get { return this._locator.gjqya; }
		}

		/// <summary>
		/// Gets the virtual path of the accessed file.
		/// </summary>
		/// <value>
		/// The virtual path of the accessed file.
		/// </value>
		public string VirtualPath
		{
			get { return this._locator.rxtld; }
		}

		/// <summary>
		/// Gets the user of the current session.
		/// </summary>
		/// <value>
		/// The user of the current session.
		/// </value>
		public jwfnx User
		{
			get { return this._user; }
		}

		/// <summary>
		/// Gets a value indicating whether the action is allowed.
		/// </summary>
		/// <value>
		/// <b>True</b> if an operation should be performed; otherwise, <b>false</b>.
		/// </value>
		internal bool IsAllowed
		{
			get { return this._allow; }
		}

		/// <summary>
		/// Gets the file server action that queried the file system.
		/// </summary>
		public FileServerAction FileServerAction
		{
			get { return this._action; }
		}

		/// <summary>
		/// Gets the file system operation that accesses the file system.
		/// </summary>
		public FileSystemOperation FileSystemOperation
		{
			get { return this._operation; }
		}

		/// <summary>
		/// Access starts allowed, and a handler must call Deny or one of the overloads to change
		/// it.
		/// </summary>
		internal FileAccessingEventArgs(aeljp session, jwfnx user, cbpma locator, FileSystemOperation operation, FileServerAction action)
		{
			this._session = session;
			this._user = user;
			this._locator = locator;
			this._allow = true;
			this._operation = operation;
			this._action = action;
		}

		/// <summary>
		/// Allows the operation.
		/// </summary>
		public void Allow()
		{
			this._allow = true;
		}

		/// <summary>
		/// Allows the operation only if all its operation flags are among the specified ones.
		/// </summary>
		/// <param name="operation">A value from the enumeration of file system operations. The operations
		/// can be combined using the bitwise OR operator.</param>
		public void Allow(FileSystemOperation operation)
		{
			// Each call replaces the earlier decision rather than narrowing it. The operation is
			// allowed only when it has no flag outside the given set. For example, with a
			// requested operation of 0b011 and an allowed set of 0b001, ~0b001 & 0b011 = 0b010,
			// which is not zero, so the operation is denied. Both values are widened to long
			// before the complement is taken.
			this._allow = (~((long)operation) & ((long) this._operation)) == 0;
		}

		/// <summary>
		/// Denies the operation.
		/// </summary>
		public void Deny()
		{
			this._allow = false;
		}

		/// <summary>
		/// Denies the operation if any of its operation flags is among the specified ones.
		/// </summary>
		/// <param name="operation">A value from the enumeration of file system operations. The operations
		/// can be combined using the bitwise OR operator.</param>
		public void Deny(FileSystemOperation operation)
		{
			// This also replaces the earlier decision, and it can turn a previous Deny back into
			// an allow. For example, with a requested operation of 0b011 and a denied set of
			// 0b100, 0b100 & 0b011 = 0, so the operation is allowed. With a denied set of 0b010
			// the result is not zero, so it is denied.
			this._allow = (operation & this._operation) == 0;
		}
	}

	/// <summary>
	/// Provides data for the events raised after the file system has been accessed.
	/// </summary>
	public class FileAccessedEventArgs : EventArgs
	{
		private readonly aeljp _session;
		private readonly jwfnx _user;
		private readonly cbpma _locator;
		private readonly long _written;
		private readonly bool _operationFailed;

		/// <summary>
		/// Gets the session in which the event has occurred.
		/// </summary>
		public aeljp Session
		{
			get { return this._session; }
		}

		/// <summary>
		/// Gets the path to the accessed file.
		/// </summary>
		/// <value>
		/// The path to the accessed file.
		/// </value>
		public string Path
		{
			get { return this._locator.gjqya; }
		}

		/// <summary>
		/// Gets the virtual path of the accessed file.
		/// </summary>
		/// <value>
		/// The virtual path of the accessed file.
		/// </value>
		public string VirtualPath
		{
			get { return this._locator.rxtld; }
		}

		/// <summary>
		/// Gets the user of the current session.
		/// </summary>
		/// <value>
		/// The user of the current session.
		/// </value>
		public jwfnx User
		{
			get { return this._user; }
		}

		/// <summary>
		/// Gets the number of bytes written.
		/// </summary>
		public long BytesWritten
		{
			get { return this._written; }
		}

		/// <summary>
		/// Gets a value indicating whether the operation has failed.
		/// </summary>
		/// <value>
		/// <b>True</b> if the operation has failed; otherwise, <b>false</b>.
		/// </value>
		public bool OperationFailed
		{
			get { return this._operationFailed; }
		}

		internal FileAccessedEventArgs(aeljp session, jwfnx user, cbpma locator, long written, bool operationFailed)
		{
			this._session = session;
			this._user = user;
			this._locator = locator;
			this._written = written;
			this._operationFailed = operationFailed;
		}
	}
}
