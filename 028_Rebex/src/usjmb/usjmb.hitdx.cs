/*
 * Accepts incoming sockets, gives each one a session id from a counter that wraps at 20 bits, and
 * builds an SSH session configured from the server settings and the shared parameter set. Live
 * sessions are tracked in a dictionary guarded by syncRoot. Registered modules are indexed by
 * their ovagb key, and subsystem and tunneling requests look modules up by name and delegate to
 * them. A session leaves the dictionary when it closes, or when its setup or startup throws. vuajz
 * returns a snapshot of only those sessions whose setup has finished.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace usjmb
{
	internal partial class hitdx : vbqnm
	{
		/// <summary>
		/// Guards sessions and lastSessionId, which wcaew (one call per accepted socket) and
		/// OnSessionClosed (session events) both change.
		/// </summary>
		private readonly object syncRoot = new object();

		private readonly kezrh server;

		private readonly Type serverType;

		private readonly int serverOption;

		/// <summary>
		/// The last id handed out, kept within 0..0xFFFFF by the mask in wcaew.
		/// </summary>
		private int lastSessionId;

		private kfvbh parameters;

		private ikshl algorithmTable;

		/// <summary>
		/// Maps session id to session info; a null value marks an id that is reserved while its
		/// session is still being built.
		/// </summary>
		private readonly Dictionary<int, adhnm> sessions;

		private readonly SessionCallbacks callbacks;

		private readonly Dictionary<string, hkyvx> modules;

		internal ikshl rnpvx
		{
			get
			{
				return algorithmTable;
			}
			set
			{
				// A null assignment is replaced by a fresh default table, so readers never see
				// null.
				algorithmTable = value ?? new ikshl();
			}
		}

		internal kfvbh rykdk
		{
			get
			{
				return parameters;
			}
			set
			{
				// Like rnpvx, a null assignment becomes a fresh default instance.
				parameters = value ?? new kfvbh();
			}
		}

		public hitdx(kezrh server)
			: base(server)
		{
			this.server = server;
			serverType = this.server.GetType();
			serverOption = this.server.nxtdp;
			sessions = new Dictionary<int, adhnm>();
			parameters = new kfvbh();
			callbacks = new SessionCallbacks(server, this);
			modules = new Dictionary<string, hkyvx>();
		}

		/// <summary>
		/// Only hkyvx items are accepted, and a duplicate ovagb key is rejected before base.ooccb
		/// runs, so the base list and the modules map stay in step.
		/// </summary>
		protected internal override void ooccb(xlqzc item)
		{
			hkyvx module = item as hkyvx;
			if (module == null)
			{
				throw new NotSupportedException(global::b.q(41488));
			}
			if (modules.ContainsKey(module.ovagb))
			{
				throw new InvalidOperationException(global::b.q(41702));
			}
			modules.Add(module.ovagb, module);
			base.ooccb(item);
		}

		protected internal override bool mqvuo(xlqzc item)
		{
			// The map entry is dropped only if the base list really held the item; the cast holds
			// because ooccb admits only hkyvx items.
			bool removed = base.mqvuo(item);
			if (removed)
			{
				modules.Remove(((hkyvx)item).ovagb);
			}
			return removed;
		}

		/// <summary>
		/// A null name falls back to a default constant. If a module is found, it builds the
		/// subsystem from a fresh context. Any success clears error; a null result that comes with
		/// no message gets a generic error naming the subsystem.
		/// </summary>
		internal override vrrsw zjanu(wiknn channel, adhnm session, string subsystemName, out string error)
		{
			if (subsystemName == null)
			{
				subsystemName = global::b.q(40092);
			}
			vrrsw subsystem = null;
			hkyvx module;
			modules.TryGetValue(subsystemName, out module);
			if (module != null)
			{
				ombly context = new ombly(server, module, this, session, channel);
				server.btlpo(lcvit.Debug, serverType, session.nlhca, global::b.q(41672), module.GetType().Name, context.letfo);
				subsystem = module.CreateSubsystem(context, out error);
			}
			else
			{
				error = global::b.q(41637) + subsystemName + global::b.q(41647);
			}
			if (subsystem != null)
			{
				error = null;
				return subsystem;
			}
			if (error == null)
			{
				error = global::b.q(41611) + subsystemName + global::b.q(41826);
			}
			server.btlpo(lcvit.Debug, serverType, session.nlhca, global::b.q(41839), subsystemName);
			return subsystem;
		}

		/// <summary>
		/// Forwarding is allowed only when the tunneling module is registered, the settings are a
		/// thahl with ahyoy set, and xmemv.mcydq accepts the request.
		/// </summary>
		internal override bool kbmkc(wiknn channel, adhnm session, string host, int port)
		{
			hkyvx module;
			modules.TryGetValue(global::b.q(41797), out module);
			Rebex.Net.Servers.Core.TunnelingModule tunnelingModule = module as Rebex.Net.Servers.Core.TunnelingModule;
			if (tunnelingModule != null)
			{
				thahl settings = server.jczpa as thahl;
				if (settings != null && settings.ahyoy && xmemv.mcydq(server, channel, session, host, port))
				{
					return true;
				}
			}
			return false;
		}

		internal override bool jeozk(wiknn channel, adhnm session, Socket socket, out int port)
		{
			// port stays 0 whenever the request is refused.
			port = 0;
			hkyvx module;
			modules.TryGetValue(global::b.q(41797), out module);
			if (module is Rebex.Net.Servers.Core.TunnelingModule && xmemv.wdwer(server, channel, session, socket))
			{
				port = ombly.phcsh();
				return true;
			}
			return false;
		}

		internal override phman jxptt(adhnm session, Socket socket, int port)
		{
			hkyvx module;
			modules.TryGetValue(global::b.q(41797), out module);
			// Returns null when no tunneling module is registered.
			if (module is Rebex.Net.Servers.Core.TunnelingModule)
			{
				server.btlpo(lcvit.Debug, serverType, session.nlhca, global::b.q(41672), module.GetType().Name, port);
				return new phman(global::b.q(33950), socket, port, server.gtkaw);
			}
			return null;
		}

		internal override bool fzlrh(wiknn channel, adhnm session, string host, int port, Action<vrrsw> callback)
		{
			hkyvx module;
			modules.TryGetValue(global::b.q(41797), out module);
			if (module is Rebex.Net.Servers.Core.TunnelingModule)
			{
				// A channel number is taken from ombly.phcsh before delegating, and the same
				// number is logged.
				int channelNumber = ombly.phcsh();
				server.btlpo(lcvit.Debug, serverType, session.nlhca, global::b.q(41672), module.GetType().Name, channelNumber);
				return xmemv.vsexn(server, channel, session, channelNumber, host, port, callback);
			}
			server.btlpo(lcvit.Debug, serverType, session.nlhca, global::b.q(41779), host, port);
			return false;
		}

		internal override void djbsw()
		{
			// vuajz returns a copied list, so hvgtj runs on each session outside the lock.
			foreach (adhnm item in vuajz())
			{
				item.hvgtj();
			}
		}

		protected internal override void wcaew(Socket socket)
		{
			int sessionId = -1;
			EndPoint remoteEndPoint;
			muwbc session;
			adhnm sessionInfo;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				server.ghubr(lcvit.Debug, global::b.q(41971), remoteEndPoint);
				object connectionState;
				// A rejected connection is closed before any id is reserved.
				if (!server.jvqjk(remoteEndPoint, socket.LocalEndPoint, out connectionState))
				{
					server.ghubr(lcvit.Debug, global::b.q(41965), remoteEndPoint);
					socket.Close();
					return;
				}
				lock (syncRoot)
				{
					do
					{
						// The id is incremented and masked, so after 0xFFFFF (1048575) the next
						// value is 0x100000 & 0xFFFFF = 0; ids still in use, including null
						// reservations, are skipped.
						lastSessionId = lastSessionId + 1 & 0xFFFFF;
					}
					while (sessions.ContainsKey(lastSessionId));
					sessionId = lastSessionId;
					// Reserving the id with null keeps concurrent accepts from taking it, and
					// vuajz skips the entry.
					sessions.Add(sessionId, null);
				}
				session = CreateSession(socket, sessionId);
				if (session == null)
				{
					throw new NotSupportedException(global::b.q(41932));
				}
				sessionInfo = new adhnm(session);
				sessionInfo.qnyad = connectionState;
				// This back-reference lets OnSessionClosed and the authentication callback reach
				// the info object from the session.
				session.fxqiw = sessionInfo;
				lock (syncRoot)
				{
					sessions[sessionId] = sessionInfo;
				}
			}
			catch (Exception ex)
			{
				// sessionId can still be -1 here if the failure came before reservation; removing
				// an absent key does nothing.
				server.ghubr(lcvit.Info, global::b.q(41894), ex);
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}
				return;
			}
			try
			{
				server.btlpo(lcvit.Info, serverType, sessionId, global::b.q(41864), remoteEndPoint);
				session.dbmsp = server.gtkaw;
				// The close handler is attached before mykdb starts the session, so a close during
				// startup is still seen.
				session.cthnc += new EventHandler<uxsqd<Exception>>(OnSessionClosed);
				session.mykdb();
			}
			catch (Exception ex2)
			{
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}
				SocketException socketException = ex2 as SocketException;
				int errorCode = socketException == null ? 0 : buwfu.prwtj(socketException);
				// 10053 and 10054 are the Winsock connection-aborted and connection-reset codes; a
				// peer dropping the connection is logged at Info instead of being reported as an
				// error.
				if (errorCode == 10053 || errorCode == 10054)
				{
					server.btlpo(lcvit.Info, serverType, sessionId, global::b.q(41064), remoteEndPoint);
				}
				else
				{
					server.qtqvt(sessionInfo, serverType, ex2);
				}
			}
		}

		private void OnSessionClosed(object sender, uxsqd<Exception> e)
		{
			muwbc session = (muwbc)sender;
			adhnm sessionInfo = (adhnm)session.fxqiw;
			int sessionId = session.jymmv;
			lock (syncRoot)
			{
				// Remove returns false if the entry is already gone, so this handler does its
				// reporting only the first time it removes the id.
				if (!sessions.Remove(sessionId))
				{
					return;
				}
			}
			Exception ex = e.vbvqj;
			Rebex.Net.Protocols.Ssh.SshException ex2 = ex as Rebex.Net.Protocols.Ssh.SshException;
			// Exceptions are reported except an SshException whose IsSafe is true.
			if (ex != null && (ex2 == null || !ex2.IsSafe))
			{
				server.qtqvt(sessionInfo, serverType, e.vbvqj);
			}
			server.btlpo(lcvit.Info, serverType, sessionId, global::b.q(40998), sessionInfo.gllbn);
			server.wrgkx(sessionInfo);
		}

		private muwbc CreateSession(Socket socket, int sessionId)
		{
			// Each session gets its own copy of the current settings values and a fresh pkdcm()
			// result.
			return new hajqi(socket, serverType, serverOption, sessionId, callbacks)
			{
				bmwrw = server.jczpa.svcwa,
				edfql = parameters.pkdcm(),
				oeonm = server.jczpa.geydt,
				qzgnn = server.jczpa.oedun,
				hjiul = server.jczpa.qlrjb,
				yapvs = server.jczpa.eizkj,
				skabe = server.jczpa.zqgfu,
				riuxx = server.jczpa.kfxav,
				ftbvf = server.jczpa.bplfq,
				cjliz = server.jczpa.jlrdd,
				aypuj = server.jczpa.vvtye
			};
		}

		/// <summary>
		/// The Certificate flag is split off first. Plain keys (kmufy null) match only requests
		/// without that flag, by equality of izouj. Certificate keys match only requests with the
		/// flag, by key type and, for ECDsa, by curve name. The first match in server.vuwiz order
		/// wins. For example, ECDsaNistP384|Certificate skips every plain key and returns the first
		/// ECDsa certificate whose curve equals the second curve constant.
		/// </summary>
		private axfdv SelectHostKey(SshHostKeyAlgorithm algorithm)
		{
			bool certificate = (algorithm & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;
			algorithm &= ~SshHostKeyAlgorithm.Certificate;
			foreach (axfdv item in server.vuwiz)
			{
				ozwqz certificateKey = item.kmufy;
				if (certificateKey == null)
				{
					if (!certificate && ((psynl)item).izouj == algorithm)
					{
						return item;
					}
					continue;
				}
				if (!certificate)
				{
					continue;
				}
				switch (certificateKey.sbcwa)
				{
				case KeyAlgorithm.RSA:
					if (algorithm == SshHostKeyAlgorithm.RSA)
					{
						return item;
					}
					break;
				case KeyAlgorithm.ECDsa:
					string curve = certificateKey.acdgk();
					if (curve == global::b.q(33429))
					{
						if (algorithm == SshHostKeyAlgorithm.ECDsaNistP256)
						{
							return item;
						}
					}
					else if (curve == global::b.q(46402))
					{
						if (algorithm == SshHostKeyAlgorithm.ECDsaNistP384)
						{
							return item;
						}
					}
					else if (curve == global::b.q(33417))
					{
						if (algorithm == SshHostKeyAlgorithm.ECDsaNistP521)
						{
							return item;
						}
					}
					break;
				case KeyAlgorithm.DSA:
					if (algorithm == SshHostKeyAlgorithm.DSS)
					{
						return item;
					}
					break;
				}
			}
			return null;
		}

		internal override IEnumerable<adhnm> vuajz()
		{
			List<adhnm> list = new List<adhnm>();
			// The copy is made under the lock and skips null reservations, so callers can iterate
			// without holding syncRoot.
			lock (syncRoot)
			{
				foreach (adhnm value in sessions.Values)
				{
					if (value != null)
					{
						list.Add(value);
					}
				}
				return list;
			}
		}
	}
}
