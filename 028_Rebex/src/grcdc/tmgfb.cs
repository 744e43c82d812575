/*
 * Hosts a network server built from listeners keyed by endpoint, each backed by a protocol
 * listener that carries one or more rules, and lets host code decide authentication, password
 * changes, connection acceptance and session events through handlers. Starting validates the
 * channel and binding setup, freezes both channel collections and starts every listener under
 * syncRoot; stopping and Dispose undo this under the same lock. Binding calls add a rule to an
 * existing or new listener, while RemoveBindings detaches rules and disposes listeners left
 * without any. Event dispatch copies the handler, runs it inside the session scope, logs handler
 * exceptions through rufwa and falls back to built-in defaults when no handler is attached.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace grcdc
{
	/// <summary>
	/// Represents a generic protocol server.
	/// </summary>
	public class tmgfb : IDisposable
	{
		/// <summary>
		/// Lock that guards isRunning, isDisposed, the listener dictionary and binding changes;
		/// start, stop, Dispose, binding and removal all take it.
		/// </summary>
		private readonly object syncRoot = new object();
		private readonly int id;
		private fwzzs logWriter;
		private kizzf settings = new kizzf();
		private readonly ryqvw channels = new ryqvw();
		private readonly dqhyy dynamicChannels = new dqhyy();
		/// <summary>
		/// Keys compare ordinal ignoring case, so "Admin" and "admin" name the same account, both
		/// here and in the fallback login in vvcps.
		/// </summary>
		private readonly Dictionary<string, rspmx> users = new Dictionary<string, rspmx>(StringComparer.OrdinalIgnoreCase);
		private readonly xgqgk userCollection;
		private readonly List<uvegk> rules = new List<uvegk>();
		/// <summary>
		/// Listeners are keyed by IPEndPoint value equality, so binding a second rule to an equal
		/// endpoint reuses the listener found here.
		/// </summary>
		private readonly Dictionary<System.Net.IPEndPoint, yyhph> listeners = new Dictionary<System.Net.IPEndPoint, yyhph>();
		private readonly ooavy bindings = new ooavy();
		private readonly List<wfjqs> protocolListeners = new List<wfjqs>();
		private readonly IEnumerable<csecb> sessions;
		/// <summary>
		/// Shared by all instances and bumped atomically in the constructor, so successive servers
		/// get ids 1, 2, 3 and so on for log lines.
		/// </summary>
		private static int instanceCounter;
		private bool isRunning;
		private bool isDisposed;

		/// <summary>
		/// Raised by dijxz to pick the authentication outcome, the user and the allowed methods for
		/// a login name.
		/// </summary>
		public event EventHandler<vmlwh> hkuvr;

		/// <summary>
		/// Raised by vvcps to verify credentials; without a handler the users dictionary is checked
		/// instead.
		/// </summary>
		public event EventHandler<jvdin> gdpea;

		public event EventHandler<ztclj> nykmd;

		public event EventHandler<zrrit> gloam;

		public event EventHandler<bgxgr> ntvhj;

		public event EventHandler<qgjgv> frzrl;

		public event EventHandler<gucuk> qqgus;

		/// <summary>
		/// Initializes a new instance of <see cref="tmgfb"/>.
		/// </summary>
		public tmgfb()
		{
			id = System.Threading.Interlocked.Increment(ref instanceCounter);
			userCollection = new xgqgk(users);
			sessions = new aaqno(this);
		}

		/// <summary>
		/// Gets the identificator
		/// </summary>
		internal int tirbt => id;

		/// <summary>
		/// Logs an exception thrown by a host handler at level qgsdm, with the exception as the
		/// format argument, so a failing handler never reaches the protocol code.
		/// </summary>
		internal void rufwa(Exception ex)
		{
			wicff(scnxi.qgsdm, cf.cu(5214), ex);
		}

		/// <summary>
		/// The result starts from settings.yloei. With a handler, every output comes from the event
		/// args after the call. If the handler throws, the call yields dgsel with methods xeywo.
		/// Without a handler, methods is xqsme, plus rwnvj when the default result has the vkqeo or
		/// jhmtx flag set.
		/// </summary>
		internal dlabl dijxz(csecb session, string userName, out rspmx user, out hposm methods, out string message)
		{
			var result = settings.yloei;
			user = null;
			message = null;

			var handler = hkuvr;
			if (handler != null)
			{
				var args = new vmlwh(userName, session, userCollection, result);
				// The session scope covers only the handler call; the args are read after the
				// scope is disposed.
				using (session.kxqnp())
				{
					try
					{
						handler(this, args);
					}
					catch (Exception ex)
					{
						rufwa(ex);
						methods = hposm.xeywo;
						return dlabl.dgsel;
					}
				}
				result = args.snzpo;
				user = args.zxwrz;
				methods = args.poxgs;
				message = args.qcpzo;
				session.zxqfo = args.sguzz;
				return result;
			}

			methods = hposm.xqsme;
			// Flag test: the result counts if either bit is present, so a default holding only
			// jhmtx still adds rwnvj.
			if ((result & (dlabl.vkqeo | dlabl.jhmtx)) != 0)
			{
				methods |= hposm.rwnvj;
			}
			return result;
		}

		/// <summary>
		/// With no handler, the account is looked up case-insensitively and checked with qxrto; an
		/// unknown name or a failed check returns null, and needsMore is forced to false. With a
		/// handler, needsMore goes in and is read back, so the handler can ask for another round. A
		/// throwing handler yields null and leaves needsMore as passed.
		/// </summary>
		internal rspmx vvcps(csecb session, string userName, string password, yptjb key, nint handle, ref bool needsMore, out string message)
		{
			message = null;
			var handler = gdpea;
			if (handler == null)
			{
				remvf.TryGetValue(userName, out var user);
				if (user is not null && !user.qxrto(password))
				{
					user = null;
				}

				needsMore = false;
				return user;
			}

			var args = new jvdin(userName, session, userCollection, password, key, handle, needsMore);
			using (session.kxqnp())
			{
				try
				{
					handler(this, args);
				}
				catch (Exception ex)
				{
					rufwa(ex);
					return null;
				}
			}

			message = args.qwnap;
			var result = args.gjmgn;
			needsMore = args.zpzmf;
			session.zxqfo = args.sguzz;
			return result;
		}

		/// <summary>
		/// Password change succeeds only through a handler; without one it returns false with a
		/// fixed message, and a throwing handler also returns false.
		/// </summary>
		internal bool bwrdm(csecb session, string userName, string oldPassword, string newPassword, out string message)
		{
			message = null;
			var handler = gloam;
			if (handler != null)
			{
				var args = new zrrit(userName, session, userCollection, oldPassword, newPassword);
				using (session.kxqnp())
				{
					try
					{
						handler(this, args);
					}
					catch (Exception ex)
					{
						rufwa(ex);
						return false;
					}
				}

				message = args.dwkee;
				session.zxqfo = args.sguzz;
				return args.ugvzy;
			}
			else
			{
				message = cf.cu(5122);
				return false;
			}
		}

		/// <summary>
		/// Decides whether a connection may proceed before any session exists, so no session scope
		/// is used. No handler means accept with null state. A throwing handler means reject.
		/// </summary>
		internal bool cfxob(EndPoint localEndPoint, EndPoint remoteEndPoint, out object state, out string message)
		{
			var handler = ntvhj;
			if (handler != null)
			{
				var args = new bgxgr(localEndPoint, remoteEndPoint);
				try
				{
					handler(this, args);
				}
				catch (Exception ex)
				{
					rufwa(ex);
					state = null;
					message = null;
					return false;
				}
				state = args.bcpgr;
				message = args.pyltr;
				return args.bktcu;
			}
			else
			{
				state = null;
			}
			message = null;
			return true;
		}

		/// <summary>
		/// Unlike the other dispatchers, this one uses no session scope and no catch, so a handler
		/// exception reaches the caller.
		/// </summary>
		internal void ddqkn(csecb session)
		{
			var handler = nykmd;
			if (handler is null)
			{
				return;
			}

			handler(this, new ztclj(session));
		}

		internal void ylsqn(csecb session)
		{
			var handler = frzrl;
			if (handler is null)
			{
				return;
			}

			var args = new qgjgv(session);
			// The scope is taken before the try and disposed in finally even if the handler
			// throws; the null check allows kxqnp to return no scope.
			var scope = session.kxqnp();
			try
			{
				handler(this, args);
			}
			catch (Exception ex)
			{
				rufwa(ex);
			}
			finally
			{
				if (scope != null)
				{
					scope.Dispose();
				}
			}

		}

		/// <summary>
		/// Logs the session error first, then raises the event. The outer empty catch swallows
		/// anything thrown by logging, scope handling or rufwa, so reporting an error never throws
		/// to the caller.
		/// </summary>
		internal void tflrq(csecb session, Type sourceType, Exception error)
		{
			try
			{
				achmz(scnxi.qgsdm, sourceType, session.uyozw, cf.cu(5155), error);

				var handler = qqgus;
				if (handler is null)
				{
					return;
				}

				var args = new gucuk(session, sourceType, error);
				var scope = session.kxqnp();
				try
				{
					handler(this, args);
				}
				catch (Exception ex)
				{
					rufwa(ex);
				}
				finally
				{
					if (scope != null)
					{
						scope.Dispose();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// True only when a writer is set and its threshold aqndm is at or below level; with
		/// threshold 2, level 3 gives true and level 1 gives false. Callers can use this to skip
		/// building costly messages.
		/// </summary>
		internal bool nahjp(scnxi level)
		{
			var writer = logWriter;
			return writer is not null && writer.aqndm <= level;
		}

		internal void sqipw(scnxi level, string message)
		{
			var writer = logWriter;
			if (writer is null || logWriter.aqndm > level)
			{
				return;
			}

			// Server-level entries carry this instance's id instead of a session id.
			logWriter.xrvtw(level, GetType(), id, cf.cu(5160), message);
		}

		internal void wicff(scnxi level, string format, object arg)
		{
			var writer = logWriter;
			if (writer is null || logWriter.aqndm > level)
			{
				return;
			}

			// The level is checked before formatting, so filtered calls never format their
			// arguments.
			sqipw(level, xtexa.pygjj(format, arg));
		}

		internal void hjldg(scnxi level, string format, params object[] args)
		{
			var writer = logWriter;
			if (writer is null || logWriter.aqndm > level)
			{
				return;
			}

			sqipw(level, xtexa.czhqf(format, args));
		}

		internal void mnoya(scnxi level, Type sourceType, int sessionId, string message)
		{
			var writer = logWriter;
			if (writer is null || logWriter.aqndm > level)
			{
				return;
			}

			// Session messages are prefixed with the session id by a fixed format, but the entry
			// is still tagged with the server id.
			logWriter.xrvtw(level, sourceType, id, cf.cu(5160), xtexa.jtszp(cf.cu(26573), sessionId, message));
		}

		internal void achmz(scnxi level, Type sourceType, int sessionId, string format, params object[] args)
		{
			var writer = logWriter;
			if (writer is null || logWriter.aqndm > level)
			{
				return;
			}

			mnoya(level, sourceType, sessionId, xtexa.czhqf(format, args));
		}

		internal void sktot(scnxi level, Type sourceType, int sessionId, string message)
		{
			var writer = logWriter;
			if (writer is null || writer.aqndm > level)
			{
				return;
			}

			// Same shape as mnoya but uses a different prefix format for the session id.
			writer.xrvtw(level, sourceType, id, cf.cu(5160), xtexa.jtszp(cf.cu(5169), sessionId, message));
		}

		internal void tovja(scnxi level, Type sourceType, int sessionId, string format, params object[] args)
		{
			var writer = logWriter;
			if (writer is null || writer.aqndm > level)
			{
				return;
			}

			sktot(level, sourceType, sessionId, xtexa.czhqf(format, args));
		}

		internal void mgdnx(scnxi level, Type sourceType, int sessionId, string area, string format, params object[] args)
		{
			var writer = logWriter;
			if (writer is null || logWriter.aqndm > level)
			{
				return;
			}

			// Unlike the other helpers, passes sessionId in the id slot and a caller-supplied area
			// instead of the fixed one.
			logWriter.xrvtw(level, sourceType, sessionId, area, xtexa.czhqf(format, args));
		}


		/// <summary>
		/// Gets and sets the debug output packager.
		/// </summary>
		public fwzzs jaesf
		{
			get { return logWriter; }
			set { logWriter = value; }
		}

		internal virtual void owhow(wfjqs listener)
		{
			// Registered protocol listeners are what wcckj and fgacv walk to find sessions.
			protocolListeners.Add(listener);
		}

		internal virtual void yuksb(wfjqs listener)
		{
			protocolListeners.Remove(listener);
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="tmgfb"/> is running.
		/// </summary>
		public bool jygda
		{
			get
			{
				var lockObject = syncRoot;
				// Read under the lock so the flag is consistent with start, stop and Dispose,
				// which change it while holding syncRoot.
				lock (lockObject)
				{
					return isRunning;
				}
			}
		}

		/// <summary>
		/// Gets or sets server configuration.
		/// </summary>
		public kizzf vcphz
		{
			get { return settings; }
			internal set
			{
				// Rejecting null keeps settings non-null for Dispose-free reads in dijxz, kwbeu
				// and lmyoj.
				if (value is null)
					throw new ArgumentNullException(nameof(value));
				settings = value;
			}
		}

		/// <summary>
		/// Provides a dictionary of user accounts.
		/// </summary>
		public xgqgk jnwmt => userCollection;

		internal IDictionary<string, rspmx> remvf => users;

		/// <summary>
		/// Gets a collection of channels.
		/// </summary>
		public ICollection<tpvsg> lpxaw => channels;

		/// <summary>
		/// Gets a collection of dynamically managed channels.
		/// </summary>
		public ICollection<mnydc> chfth => dynamicChannels;

		internal IEnumerable<tpvsg> kjawv => dynamicChannels.svrsh;

		internal bool mbrtg(string name) => dynamicChannels.ayxfn(name);

		/// <summary>
		/// Gets a collection of server rules. Note that rule modification after server start has no effect.
		/// </summary>
		public IEnumerable<uvegk> jfudk => rules;

		/// <summary>
		/// Gets a collection of protocol servers.
		/// </summary>
		public ooavy gpnat => bindings;

		/// <summary>
		/// Gets a collection of the current protocol sessions.
		/// </summary>
		public IEnumerable<csecb> mnbjp => sessions;

		/// <summary>
		/// Starts the server listener.
		/// </summary>
		public void mabqx()
		{
			// Runs before taking the lock; a bkpwr failure is rethrown as
			// InvalidOperationException carrying only its message.
			try
			{
				cqkzf.cureb(gisik.wdtnq());
			}
			catch (bkpwr ex)
			{
				throw new InvalidOperationException(ex.Message);
			}

			var lockObject = syncRoot;
			lock (lockObject)
			{
				// Disposal is checked inside the lock so it cannot race with Dispose.
				obtci();

				if (isRunning)
					throw new InvalidOperationException(cf.cu(5581));

				var started = false;
				try
				{
					// The running flag and read-only channels are set before any listener starts;
					// the finally block restores all three if any check or start fails.
					isRunning = true;
					channels.IsReadOnly = true;
					dynamicChannels.IsReadOnly = true;

					var hasPlainListener = false;
					var hasSecureListener = false;
					// Classifies listeners by the type of their protocol listener; a ykfti counts
					// as secure only when its kjzif is true.
					foreach (var listener in listeners.Values)
					{
						if (listener.rjwso is xjvsd)
						{
							hasPlainListener = true;
						}

						var secureListener = listener.rjwso as ykfti;
						if (secureListener is not null && secureListener.kjzif)
						{
							hasSecureListener = true;
						}
					}

					// A plain listener needs at least one channel, either a static one or one
					// reported by dynamicChannels.iijro.
					if (hasPlainListener && channels.Count == 0 && !dynamicChannels.iijro())
					{
						throw new InvalidOperationException(cf.cu(5612));
					}

					// A secure listener needs dynamic channels or channels.bdmii to be true.
					if (hasSecureListener && dynamicChannels.Count == 0 && !channels.bdmii())
					{
						throw new InvalidOperationException(cf.cu(5450));
					}

					if (bindings.Count == 0)
					{
						throw new InvalidOperationException(cf.cu(5437));
					}

					sqipw(scnxi.qckht, cf.cu(5784));
					foreach (var listener in listeners.Values)
					{
						StartListener(listener);
					}

					started = true;
					sqipw(scnxi.qckht, cf.cu(5815));
				}
				finally
				{
					// Rollback stops only listeners that report listening; if the second of three
					// fails to start, just the first is stopped.
					if (!started)
					{
						foreach (var listener in listeners.Values)
						{
							if (listener.whgsh)
							{
								StopListener(listener);
							}
						}

						isRunning = false;
						channels.IsReadOnly = false;
						dynamicChannels.IsReadOnly = false;
					}
				}
			}
		}

		/// <summary>
		/// Stop the server listener.
		/// </summary>
		public void kwbeu()
		{
			var lockObject = syncRoot;
			lock (lockObject)
			{
				obtci();

				if (!isRunning)
				{
					throw new InvalidOperationException(cf.cu(5703));
				}

				sqipw(scnxi.qckht, cf.cu(5712));

				foreach (var listener in listeners.Values)
				{
					StopListener(listener);
				}

				// When wqbej is false every current session is closed with zqags; when true,
				// sessions outlive the stop.
				if (!settings.wqbej)
				{
					foreach (var session in sessions)
					{
						session.zqags();
					}
				}

				isRunning = false;
				channels.IsReadOnly = false;
				dynamicChannels.IsReadOnly = false;
				sqipw(scnxi.qckht, cf.cu(5743));
			}
		}

		private void StartListener(yyhph listener)
		{
			listener.pzmyq();
			wicff(scnxi.qckht, cf.cu(5759), listener.hhcjq);
		}

		private void StopListener(yyhph listener)
		{
			// Listeners that are not listening are skipped, so the stop log is written only for a
			// real stop.
			var wasListening = listener.whgsh;
			if (!wasListening)
			{
				return;
			}

			listener.bpzls();
			wicff(scnxi.qckht, cf.cu(5661), listener.hhcjq);
		}

		private void DisposeListener(yyhph listener)
		{
			// Listening state is read before Dispose so the stop message reflects whether it was
			// actually listening.
			var wasListening = listener.whgsh;
			listener.Dispose();
			if (wasListening)
			{
				wicff(scnxi.qckht, cf.cu(5661), listener.hhcjq);
			}
		}

		internal void obtci()
		{
			if (isDisposed)
			{
				throw new ObjectDisposedException(cf.cu(5160));
			}
		}

		/// <summary>
		/// Releases all resources used by this <see cref="tmgfb"/> object.
		/// </summary>
		public void Dispose()
		{
			// A second call returns at once. Listeners are disposed, each session gets eyqdq, and
			// the listener and protocol-listener lists are cleared; rules and bindings stay. Later
			// guarded calls fail in obtci.
			var lockObject = syncRoot;
			lock (lockObject)
			{
				if (isDisposed)
					return;
				isDisposed = true;
				isRunning = false;
				foreach (var listener in listeners.Values)
				{
					listener.Dispose();
				}
				foreach (var session in sessions)
				{
					session.eyqdq();
				}
				listeners.Clear();
				protocolListeners.Clear();
			}
		}

		/// <summary>
		/// Listens on a specified endpoint using specified rules.
		/// </summary>
		public void yubqm(uvegk rule)
		{
			if (rule is null)
				throw new ArgumentNullException(nameof(rule));
			// Binds to all IPv4 interfaces on the rule's default port.
			lmyoj(new IPEndPoint(IPAddress.Any, rule.GetDefaultPort()), rule);
		}

		/// <summary>
		/// Listens on a specified endpoint using specified rules.
		/// </summary>
		public void zvyue(int port, uvegk rule)
		{
			if (rule is null)
				throw new ArgumentNullException(nameof(rule));
			lmyoj(new IPEndPoint(IPAddress.Any, port), rule);
		}

		/// <summary>
		/// Listens on a specified endpoint using specified rules.
		/// </summary>
		public void lmyoj(IPEndPoint endPoint, uvegk rule)
		{
			if (rule is null)
				throw new ArgumentNullException(nameof(rule));
			if (endPoint is null)
				throw new NotSupportedException(cf.cu(6081));

			var lockObject = syncRoot;
			lock (lockObject)
			{
				obtci();
				bool existing;
				// An equal endpoint reuses its listener and just adds the rule to its protocol
				// listener. A new endpoint gets a protocol listener created by the rule,
				// registered, and wrapped in a listener configured from the current settings.
				if (!listeners.TryGetValue(endPoint, out var listener))
				{
					existing = false;

					// create new listener
					var protocolListener = rule.xuipx(this);
					protocolListener.jushm(rule);
					owhow(protocolListener);

					listener = new yyhph(endPoint, null, protocolListener);
					listener.kpnou = vcphz.sdtnh;
					listener.okhuo = true;
					listener.dousc = vcphz.lilcm;
					listener.zytww = vcphz.hmvwj;
					listeners.Add(endPoint, listener);
				}
				else
				{
					existing = true;
					var protocolListener = (wfjqs)listener.rjwso;

					protocolListener.jushm(rule);
				}

				rules.Add(rule);
				bindings.tdfec(endPoint, rule);
				// Only a newly created listener is started here, and only while the server runs;
				// otherwise mabqx starts it later.
				if (!existing && isRunning)
				{
					StartListener(listener);
				}
			}
		}

		/// <summary>
		/// Removes the rule from current server.
		/// </summary>
		public void amsmg(uvegk rule)
		{
			if (rule is null)
				throw new ArgumentNullException(nameof(rule));

			// Each removal variant first collects matching bindings and throws when there are
			// none; irdov alone accepts an empty set.
			var found = bindings.fkbwu(rule);
			if (found.Count == 0)
			{
				throw new InvalidOperationException(cf.cu(6107));
			}

			RemoveBindings(found);
		}

		/// <summary>
		/// Removes the listener at specified endpoint.
		/// </summary>
		public void elabr(IPEndPoint endPoint)
		{
			if (endPoint is null)
				throw new ArgumentNullException(nameof(endPoint));

			var found = bindings.pwmon(endPoint);
			if (found.Count == 0)
			{
				throw new InvalidOperationException(cf.cu(6134));
			}

			RemoveBindings(found);
		}

		/// <summary>
		/// Removes all listeners at the specified address.
		/// </summary>
		public void wqidk(IPAddress address)
		{
			if (address is null)
				throw new ArgumentNullException(nameof(address));

			var found = bindings.ijtjv(address);
			if (found.Count == 0)
			{
				throw new InvalidOperationException(cf.cu(6031));
			}

			RemoveBindings(found);
		}

		/// <summary>
		/// Removes all listeners at the specified port.
		/// </summary>
		public void biksu(int port)
		{
			// Valid ports are 1 to IPEndPoint.MaxPort (65535); 0 and negative values are rejected.
			if (port <= 0 || port > IPEndPoint.MaxPort)
				throw ycxbn.pmgwg(nameof(port), port, cf.cu(22385));

			var found = bindings.wevgb(port);
			if (found.Count == 0)
			{
				throw new InvalidOperationException(cf.cu(6041));
			}
			RemoveBindings(found);
		}

		/// <summary>
		/// Removes all listeners.
		/// </summary>
		public void irdov()
		{
			var found = bindings.ifpka();
			if (found.Count > 0)
				RemoveBindings(found);
		}

		/// <summary>
		/// Under the lock, each binding must map to an IPEndPoint, an existing listener and a wfjqs
		/// protocol listener, and both abyft and sbmcr must succeed, else it throws mid-loop. A
		/// listener whose protocol listener still reports eppot is kept. Listeners left without
		/// rules are dropped from the dictionary, then disposed and their protocol listeners shut
		/// down with vqgkn and unregistered after the lock is released.
		/// </summary>
		private void RemoveBindings(ooavy toRemove)
		{
			var removedListeners = new List<yyhph>();
			var removedProtocolListeners = new List<wfjqs>();
			var lockObject = syncRoot;
			lock (lockObject)
			{
				obtci();
				foreach (vwetm binding in toRemove)
				{
					if (binding.rvscg is not IPEndPoint endPoint)
						throw new InvalidOperationException(cf.cu(6081));

					if (!listeners.TryGetValue(endPoint, out var listener))
					{
						throw new InvalidOperationException(cf.cu(6070));
					}

					var protocolListener = listener.rjwso as wfjqs;
					if (protocolListener is null)
					{
						throw new InvalidOperationException(cf.cu(5955));
					}

					if (!protocolListener.abyft(binding.vxjud))
					{
						throw new InvalidOperationException(cf.cu(5969));
					}
					if (!bindings.sbmcr(binding))
					{
						throw new InvalidOperationException(cf.cu(5999));
					}

					// listener can still listen on other rules, leave it
					if (protocolListener.eppot)
					{
						continue;
					}

					listeners.Remove(endPoint);
					removedListeners.Add(listener);
					removedProtocolListeners.Add(protocolListener);
				}
			}

			foreach (var listener in removedListeners)
			{
				DisposeListener(listener);
			}

			foreach (var protocolListener in removedProtocolListeners)
			{
				protocolListener.vqgkn();
				yuksb(protocolListener);
			}
		}

		/// <summary>
		/// Returns a copy taken under a lock on the list itself, skipping null entries, so callers
		/// can iterate without holding any lock.
		/// </summary>
		internal IEnumerable<wfjqs> wcckj()
		{
			var result = new List<wfjqs>();
			var lockObject = protocolListeners;
			lock (lockObject)
			{
				foreach (var listener in protocolListeners)
				{
					if (listener is not null)
						result.Add(listener);
				}
			}

			return result;
		}

		/// <summary>
		/// Lazy: the listener snapshot is taken when enumeration starts, and only sessions whose
		/// zgaae is nonzero are yielded, across all protocol listeners in order.
		/// </summary>
		internal IEnumerable<csecb> fgacv()
		{
			foreach (var listener in wcckj())
			{
				foreach (var session in listener.ffgfh())
				{
					if (session.zgaae != 0)
					{
						yield return session;
					}
				}
			}
		}
	}
}
