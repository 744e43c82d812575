/*
 * Accepts incoming sockets for one FTP mode, decides whether each connection may become a session,
 * and tracks live sessions by id. arffo checks the remote endpoint, asks the server through cfxob
 * whether to accept, gathers protocol objects from the server's lpxaw entries, then creates,
 * registers and starts a vwaoq session. OnSessionClosed later removes the session and reports its
 * end. The sessions dictionary is used by the accept, close and enumeration paths, so each access
 * takes syncRoot.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;

namespace grcdc
{
	internal class ykfti : wfjqs
	{
		/// <summary>
		/// This field is static, so ids come from one counter across all instances.
		/// Interlocked.Increment makes the first id 1 and gives concurrent accepts distinct ids.
		/// </summary>
		private static int lastSessionId;
		private readonly tmgfb server;
		private readonly Type serverType;
		private readonly FtpModule module;
		private readonly eiukm mode;
		private readonly object syncRoot;
		private readonly Dictionary<int, csecb> sessions;
		private bool attached;
		private lepts settings;

		public lepts owmty { get => settings; private set => settings = value; }


		public ykfti(tmgfb server, FtpModule module, eiukm mode) : base(server)
		{
			syncRoot = new object();
			this.server = server;
			this.module = module;
			this.mode = mode;
			serverType = server.GetType();
			sessions = new Dictionary<int, csecb>();
			owmty = server.vcphz;
		}

		public bool kjzif
		{
			get
			{
				// Implicit mode yields true and mode 0 yields false. Otherwise an apxbv of 0
				// yields true, and an apxbv equal to jdemd yields true only when pnpjk equals
				// fodld.
				if (mode == eiukm.FtpImplicit)
				{
					return true;
				}
				if (mode == 0)
				{
					return false;
				}
				if (owmty.apxbv == 0)
				{
					return true;
				}
				if (owmty.apxbv == buxio.jdemd)
				{
					return owmty.pnpjk == buxio.fodld;
				}
				return false;
			}
		}

		protected internal override void jushm(uvegk target)
		{
			FtpModule ftpModule = target as FtpModule;
			if (ftpModule == null)
			{
				throw new NotSupportedException(global::cf.cu(12890) + target.ylaoy + global::cf.cu(12901));
			}
			if (attached)
			{
				throw new NotSupportedException(global::cf.cu(19970));
			}
			attached = true;
			base.jushm(target);
		}

		protected internal override void arffo(Socket socket)
		{
			int num = -1;
			// flag stays true until the socket is handed off, so every early return or exception
			// in this block closes it in finally.
			bool flag = true;
			EndPoint remoteEndPoint;
			vwaoq session;
			csecb state;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				server.wicff(scnxi.General, global::cf.cu(12823), remoteEndPoint);
				if (!(remoteEndPoint is IPEndPoint))
				{
					server.wicff(scnxi.General, global::cf.cu(12853), remoteEndPoint);
					return;
				}
				if (!server.cfxob(remoteEndPoint, socket.LocalEndPoint, out var userState, out var responseText))
				{
					if (string.IsNullOrEmpty(responseText))
					{
						server.wicff(scnxi.General, global::cf.cu(13281), remoteEndPoint);
					}
					else
					{
						if (server.nahjp(scnxi.General))
						{
							server.hjldg(scnxi.General, global::cf.cu(13198), new object[2]
							{
								remoteEndPoint,
								responseText.Replace(global::cf.cu(29400), global::cf.cu(30814)).Replace(global::cf.cu(31137), global::cf.cu(30814))
							});
						}
						ArraySegment<byte> arraySegment = hianc.dqlqo(global::cf.cu(13237), responseText, owmty.clrzv);
						// The send takes over the socket, and the delegate passed with it closes
						// the socket, so finally must not.
						flag = false;
						pfmgp.mlmpw(pfmgp.ijeyu(wekme.vrfpz(socket, arraySegment), delegate(Task t)
						{
							socket.Close();
						}));
					}
					return;
				}
				List<mnydc> list = new List<mnydc>(server.chfth);
				foreach (tpvsg lpxaw in server.lpxaw)
				{
					ruoko value = lpxaw.ciuzw;
					// Only entries with a non-null ciuzw whose vkdnt mbrtg does not reject
					// contribute, and null results from hkwrv are dropped.
					if (value != null && !server.mbrtg(value.vkdnt))
					{
						mnydc protocol = ((yptjb)lpxaw).hkwrv();
						if (protocol != null)
						{
							list.Add(protocol);
						}
					}
				}
				// When kjzif holds and no protocol is available, the connection is refused.
				// Because flag is still true, finally closes the socket.
				if (kjzif && list.Count == 0)
				{
					server.hjldg(scnxi.Error, global::cf.cu(13233), new object[4]
					{
						remoteEndPoint,
						mode,
						owmty.apxbv,
						owmty.pnpjk
					});
					return;
				}
				num = Interlocked.Increment(ref lastSessionId);
				session = new vwaoq(this, num, socket, mode, list.ToArray(), responseText);
				state = new csecb(session);
				state.zxqfo = userState;
				session.ttupa(state);
				lock (syncRoot)
				{
					sessions.Add(num, state);
				}
				flag = false;
			}
			catch (Exception ex)
			{
				// num is still -1 if the failure came before registration, and removing an absent
				// key only returns false.
				lock (syncRoot)
				{
					sessions.Remove(num);
				}
				server.wicff(scnxi.FileTransferStatus, global::cf.cu(16621), ex);
				return;
			}
			finally
			{
				if (flag)
				{
					socket.Close();
				}
			}
			try
			{
				server.tovja(scnxi.FileTransferStatus, serverType, num, global::cf.cu(16535), new object[1] { remoteEndPoint });
				session.arceu = server.jaesf;
				// The handler is attached before gdgam starts the session, so a close raised
				// during start is still handled.
				session.jleha += OnSessionClosed;
				session.gdgam();
			}
			catch (Exception ex)
			{
				// Removing the entry here makes a later OnSessionClosed return early, so this
				// failure is reported only once, through tflrq.
				lock (syncRoot)
				{
					sessions.Remove(num);
				}
				server.tflrq(state, serverType, ex);
			}
		}

		private void OnSessionClosed(object sender, wsztv<Exception> e)
		{
			vwaoq session = (vwaoq)sender;
			lock (syncRoot)
			{
				// Only the caller that actually removes the entry goes on, so a session's end is
				// reported at most once.
				if (!sessions.Remove(session.rzqno))
				{
					return;
				}
			}
			csecb state = (csecb)session.hepvs;
			if (e.mtkdg != null)
			{
				server.tflrq(state, serverType, e.mtkdg);
			}
			server.tovja(scnxi.FileTransferStatus, serverType, session.rzqno, global::cf.cu(16410), new object[1] { state.yrwzc });
			server.ylsqn(state);
		}

		internal bool njoky(csecb session, string userName, out rspmx user, out string message)
		{
			hposm builtIn;
			// Succeeds when the returned flags include dlabl.xtfkw or when a user came back.
			return (server.dijxz(session, userName, out user, out builtIn, out message) & dlabl.xtfkw) != 0 || user != null;
		}

		internal rspmx umfri(csecb session, string userName, string password, out string message)
		{
			bool flag = false;
			rspmx result = server.vvcps(session, userName, password, null, IntPtr.Zero, ref flag, out message);
			rspmx user = result;
			// When flag comes back set, a separate message is logged and the user is dropped. The
			// failure message below is then logged as well, and null is returned.
			if (user != null && flag)
			{
				server.tovja(scnxi.FileTransferStatus, serverType, session.uyozw, global::cf.cu(13099), new object[1] { userName });
				user = null;
			}
			if (user != null)
			{
				server.tovja(scnxi.FileTransferStatus, serverType, session.uyozw, global::cf.cu(24139), new object[1] { userName });
			}
			else
			{
				server.tovja(scnxi.FileTransferStatus, serverType, session.uyozw, global::cf.cu(22185), new object[1] { userName });
			}
			return user;
		}

		internal bool ofreu(csecb session, string userName, string password, string newPassword, out string message)
		{
			return server.bwrdm(session, userName, password, newPassword, out message);
		}

		internal void zpwej(csecb session)
		{
			server.ddqkn(session);
		}

		internal mpmla pxkxi(csecb session, rspmx user)
		{
			return new qcjzl(server, module, this, session, user);
		}

		internal phvhi tfhqa(csecb session, rspmx user, mpmla fileSystem)
		{
			// A zhwtc user on a bbpjs server gets its own provider, which must be non-null and
			// give a non-null oenvy result for the fixed key, or the session fails with a
			// non-temporary error. Any other combination gets a new tzmio.
			if (user is zhwtc && server is bbpjs)
			{
				phvhi provider = ((zhwtc)user).kdnbh((bbpjs)server, session, fileSystem);
				if (provider == null)
				{
					throw new FtpSessionException(global::cf.cu(13533), isTemporary: false);
				}
				if (provider.oenvy(global::cf.cu(30809)) == null)
				{
					throw new FtpSessionException(global::cf.cu(13554), isTemporary: false);
				}
				return provider;
			}
			return new tzmio();
		}

		internal override IEnumerable<csecb> ffgfh()
		{
			lock (syncRoot)
			{
				// The copy is made under the lock, so callers such as vqgkn can iterate it while
				// sessions are added or removed.
				csecb[] array = new csecb[sessions.Count];
				sessions.Values.CopyTo(array, 0);
				return array;
			}
		}

		internal override void vqgkn()
		{
			foreach (csecb item in ffgfh())
			{
				item.zqags();
			}
		}
	}
}
