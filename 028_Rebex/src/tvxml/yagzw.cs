/*
 * Hosts one FtpModule on a kimav server. For each accepted socket it builds a geaft connection and
 * an aeljp session, registers the session in a dictionary keyed by an id from a shared counter,
 * and starts the connection. Sessions leave the dictionary when their connection closes or fails
 * to start. Authentication, file-system selection and other session requests go to the server.
 * Sessions are read from the dictionary as locked snapshots, which are used to close them.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Servers.Ftp;
using System.Net.Sockets;
using System.Net;
using System.Threading.Tasks;
using Rebex;
using System.Threading;

namespace tvxml
{
	internal class yagzw : bykrj
	{
		private readonly kimav server;
		private readonly Type serverType;
		private readonly FtpModule module;
		private readonly wphoe tlsMode;
		private readonly object syncRoot;
		/// <summary>
		/// The counter is static, so ids come from one sequence for every instance;
		/// Interlocked.Increment makes the first id 1.
		/// </summary>
		private static int sessionCounter;

		/// <summary>
		/// Read and written only under syncRoot.
		/// </summary>
		private readonly Dictionary<int, aeljp> sessions;
		public rjegy kksar
		{
			get;
			private set;
		}

		private bool moduleBound;

		public bool wegxb
		{
			get
			{
				if (tlsMode == wphoe.AlwaysEnabled)
					return true;
				if (tlsMode == wphoe.AlwaysDisabled)
					return false;

				// In any other TLS mode, this is true when kksar.oaccv is its default value, or
				// when oaccv is oajny and sqyrr is fmitu.
				return (kksar.oaccv == default(ssfwl) || (kksar.oaccv == ssfwl.oajny && kksar.sqyrr == ssfwl.fmitu));
			}
		}

		public yagzw(kimav server, FtpModule module, wphoe tlsMode) : base(server)
		{
			syncRoot = new object();
			this.server = server;
			this.module = module;
			this.tlsMode = tlsMode;

			serverType = server.GetType();
			sessions = new Dictionary<int, aeljp>();

			kksar = server.joprm;
		}

		protected internal override void bnxix(kphsh hostedModule)
		{
			FtpModule ftpModule = hostedModule as FtpModule;
			if (ftpModule == null)
				throw new NotSupportedException("The " + hostedModule.dvjqi + " module cannot be hosted as an FTP subsystem.");
			// Only one FtpModule can be bound; moduleBound is set before the base call runs.
			if (moduleBound)
				throw new NotSupportedException("Module of same kind is already bound.");

			moduleBound = true;

			base.bnxix(hostedModule);
		}

		internal override void uzvju(sfvgb channel, object state, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			throw new NotSupportedException("FTP module host does not support custom channels.");
		}

		internal override void elhws(Socket socket, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			// EndPoint has no != operator of its own, so these are reference comparisons against
			// the socket's own endpoint objects.
			if (socket.LocalEndPoint != localEndPoint || socket.RemoteEndPoint != remoteEndPoint)
				throw new NotSupportedException("FTP module host does not support custom sockets.");

			arcda(socket);
		}

		internal override void arcda(Socket socket)
		{
			EndPoint remoteEP;
			aeljp session = null;
			geaft connection = null;

			int sessionId = -1;
			// The finally block closes the socket unless ownership has passed to the new session
			// or to the pending 421 send.
			bool closeSocket = true;

			try
			{
				remoteEP = socket.RemoteEndPoint;
				server.cskie(fqkvi.Debug, "Accepted FTP connection from {0}.", remoteEP);

				// Connections whose remote endpoint is not an IPEndPoint are dropped, and the
				// finally block closes the socket.
				if (!(remoteEP is IPEndPoint))
				{
					server.cskie(fqkvi.Debug, "Rejecting FTP connection from {0} (no IP endpoint).", remoteEP);
					return;
				}

				object state;
				string message;
				int code;

				if (!server.kdsib(remoteEP, socket.LocalEndPoint, out state, out message, out code))
				{
					if (String.IsNullOrEmpty(message))
					{
						server.cskie(fqkvi.Debug, "Rejecting FTP connection from {0}.", remoteEP);
					}
					else
					{
						if (server.nsyph(fqkvi.Debug))
							server.wqysd(fqkvi.Debug, "Rejecting FTP connection from {0} ({1}).", remoteEP, message.Replace("\r\n", " ").Replace("\n", " "));
						// The text of message becomes a 421 reply; newlines were flattened only in
						// the logged copy.
						ArraySegment<byte> response = uyyfi.wgoek("421", message, kksar.rkvmm);

						// The socket is closed in the continuation after the reply is written, so
						// the finally block must not close it first.
						closeSocket = false;
						grbml.cxunb(grbml.bfdho(kimzl.tgpbe(socket, response), (t) => socket.Close()));
					}
					return;
				}

				// Certificates come from server.dfvbm, plus one from each ybqun item whose vavkw
				// is not null, whose sfgvd does not make euxfy return true, and whose wplvz
				// returns a certificate.
				List<yzwyl> certificates = new List<yzwyl>();

				foreach (yzwyl item in server.dfvbm)
					certificates.Add(item);

				foreach (puflg item2 in server.ybqun)
				{
					zjqsy keyInfo = item2.vavkw;
					if (!(keyInfo == null) && !server.euxfy(keyInfo.sfgvd))
					{
						yzwyl certificate = ((rbrbk)item2).wplvz();
						if (!(certificate == null))
							certificates.Add(certificate);
					}
				}

				// When wegxb requires TLS and no certificate was found, the connection is refused
				// and its socket is closed.
				if (wegxb && certificates.Count == 0)
				{
					server.wqysd(fqkvi.Error, "Rejecting FTP connection from {0} (no server certificate, TLS_mode={1}, control_protection={2}, data_protection={3}).", remoteEP, tlsMode, kksar.oaccv, kksar.sqyrr);
					return;
				}

				sessionId = Interlocked.Increment(ref sessionCounter);

				connection = new geaft(this, sessionId, socket, tlsMode, certificates.ToArray(), message);
				session = new aeljp(connection);
				session.costo = state;
				connection.qctfq<aeljp>(session);

				lock (syncRoot)
					sessions.Add(sessionId, session);

				// From here on the session owns the socket.
				closeSocket = false;
			}
			catch (Exception exception)
			{
				lock (syncRoot)
				{
					// If the failure happened before an id was assigned, sessionId is still -1 and
					// nothing is removed.
					sessions.Remove(sessionId);
				}
				server.cskie(fqkvi.Info, "Error while initializing session: {0}", exception);
				return;
			}
			finally
			{
				if (closeSocket)
				{
					socket.Close();
				}
			}

			try
			{
				server.lzrqp(fqkvi.Info, serverType, sessionId, "Started on connection from {0}.", remoteEP);

				connection.kniuw = server.tiomb;
				// The close handler is attached before lnvom starts the connection.
				connection.osxjl += new EventHandler<qupdf<Exception>>(OnConnectionClosed);
				connection.lnvom();
			}
			catch (Exception ex2)
			{
				lock (syncRoot)
				{
					// A connection that fails to start is removed here and reported through brbpw.
					sessions.Remove(sessionId);
				}
				server.brbpw(session, serverType, ex2);
			}
		}

		private void OnConnectionClosed(object sender, qupdf<Exception> e)
		{
			geaft connection = (geaft)sender;

			lock (syncRoot)
			{
				// Remove returns false when the session is already gone, so the cleanup below runs
				// at most once per id.
				if (!sessions.Remove(connection.ztdcf))
					return;
			}

			aeljp session = (aeljp)connection.vhrko;

			if (e.ewbsd != null)
				server.brbpw(session, serverType, e.ewbsd);

			server.lzrqp(fqkvi.Info, serverType, connection.ztdcf, "Closed connection from {0}.", session.wnfxw);
			server.lxtrj(session);
		}

		internal async Task<Tuple<bool, tledx, string>> ruolj(aeljp session, string userName)
		{
			kimav.dpmbz result = await server.crofo(session, userName).ConfigureAwait(false);

			tledx user = result.hshwr;
			// The flag is true when a user was found or when result.fudcq has the pazkk.iyxpy bit
			// set.
			bool flag = user != null || (result.fudcq & pazkk.iyxpy) != 0;

			return new Tuple<bool, tledx, string>(flag, user, result.kidoh);
		}

		internal async Task<Tuple<tledx, string>> pobnu(aeljp session, string userName, string password)
		{
			kimav.csbqt result = await server.tsamw(session, userName, new kimav.kgojm(password), false).ConfigureAwait(false);

			tledx user = result.wnewb;
			bool partial = result.zzhlt;

			// A partial result counts as a failure, so the user is dropped.
			if (user != null && partial)
			{
				server.lzrqp(fqkvi.Info, serverType, session.mfgig, "Partial authentication not supported for FTP.", userName);
				user = null;
			}

			if (user != null)
				server.lzrqp(fqkvi.Info, serverType, session.mfgig, "Authentication for '{0}' succeeded.", userName);
			else
				server.lzrqp(fqkvi.Info, serverType, session.mfgig, "Authentication for '{0}' failed.", userName);

			return new Tuple<tledx, string>(user, result.bkjwa);
		}

		internal async Task<Tuple<bool, string>> lskcy(aeljp session, string arg1, string arg2, string arg3)
		{
			return await server.unotx(session, arg1, arg2, arg3).ConfigureAwait(false);
		}

		internal void unrun(aeljp session)
		{
			server.ojmbj(session);
		}

		internal xcecb flvch(aeljp session, tledx user)
		{
			return new dprzs(server, module, this, session, user);
		}

		internal sxckx uijns(aeljp session, tledx user, xcecb context)
		{
			fbijh fileServer = server as fbijh;
			jwfnx fileUser = user as jwfnx;

			// A per-user file system is used only when the server is an fbijh and the user is a
			// jwfnx; any other pair gets a new viqql.
			if (fileUser != null && fileServer != null)
			{
				sxckx fileSystem = fileUser.qhefj(fileServer, session, context);

				if (fileSystem == null)
					throw new FtpSessionException("File system not available.", false);
				// The file system must resolve "/", otherwise the session cannot start.
				if (fileSystem.emazl("/") == null)
					throw new FtpSessionException("Virtual root directory does not exist.", false);

				return fileSystem;
			}

			return new viqql();
		}

		internal override IEnumerable<aeljp> nhsid()
		{
			lock (syncRoot)
			{
				// Returns a copy, so callers can iterate without holding the lock while sessions
				// are added or removed.
				aeljp[] array = new aeljp[sessions.Count];
				sessions.Values.CopyTo(array, 0);
				return array;
			}
		}

		internal override void jcfum()
		{
			foreach (aeljp item in nhsid())
				grbml.rwfwv(item.axuup());
		}

		internal override async Task nnobb()
		{
			foreach (aeljp item in nhsid())
				await item.axuup().ConfigureAwait(false);
		}
	}
}
