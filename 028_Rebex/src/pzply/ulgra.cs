using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

using Rebex;
using Rebex.Net;

namespace pzply
{
	/// <summary>
	/// Server object that owns listeners, per-binding modules, user accounts and directory
	/// mappings. State changes to listeners, bindings and the started flag happen under syncRoot.
	/// </summary>
	public class ulgra : IDisposable
	{
		private static int instanceCounter;

		private readonly int instanceId;
		private readonly object syncRoot;
		private samvy logWriter;

		private bool started;
		private bool disposed;

		private hnsqr handler;

		private readonly sfsxb mappings;
		private readonly Dictionary<string, nqqty> users; /* StringComparer.OrdinalIgnoreCase */
		private readonly eyjbw userStore;

		private readonly List<iidet> bindings;
		private readonly Dictionary<IPEndPoint, iobyl> listeners;
		private readonly cwyyi bindingTable;
		private readonly List<iuqnx> modules;
		private readonly IEnumerable<mnncc> sessions;

		/// <summary>
		/// Initializes a new instance of the <see cref="ulgra" /> class.
		/// </summary>
		public ulgra()
		{
			// Interlocked keeps ids distinct when instances are created on several threads at
			// once. The first instance gets 1.
			this.instanceId = System.Threading.Interlocked.Increment(ref instanceCounter);
			this.syncRoot = new object();

			// User names are matched case-insensitively, so "Admin" and "admin" are the same key
			// and cannot both be added.
			this.users = new Dictionary<string, nqqty>(StringComparer.OrdinalIgnoreCase);
			this.userStore = new eyjbw(this.users);

			this.mappings = new sfsxb();

			this.listeners = new Dictionary<IPEndPoint, iobyl>();
			this.bindingTable = new cwyyi();
			this.bindings = new List<iidet>();

			this.modules = new List<iuqnx>();
			this.sessions = new tbheo(this);

			this.handler = new hnsqr();
		}

		internal int yluvw
		{
			get { return this.instanceId; }
		}

		internal void bdkla(Exception error)
		{
			this.kemxh((hsolx)40, b.q(576), error);
		}

		public event EventHandler<ndomp> yjlmf;

		/// <summary>
		/// Resolves a user name before authentication. With no subscriber the handler's default
		/// result is returned, the account stays null and status is (xxfxy)15.
		/// </summary>
		internal sjvzt tmftw(mnncc session, string name, out nqqty account, out xxfxy status)
		{
			sjvzt result = this.handler.rcizf;
			account = null;

			var eventHandler = this.yjlmf;
			if (eventHandler != null)
			{
				var args = new ndomp(name, session, this.userStore, result);

				// The handler runs inside the session's mobiq() scope, which is released even if
				// the handler throws.
				using (session.mobiq())
				{
					try
					{
						eventHandler(this, args);
					}
					catch (Exception error)
					{
						this.bdkla(error);
						status = 0;
						return sjvzt.mdfco;
					}
				}

				result = args.jrtfn;
				account = args.oxvib;
				status = args.xvynp;

				// User state is copied to the session only after a handler has run; without a
				// handler the session keeps its previous value.
				session.ycykj = args.nhwfe;
			}
			else
			{
				status = (xxfxy)15;
			}

			return result;
		}

		public event EventHandler<mbvwn> dxfzu;

		/// <summary>
		/// Authenticates a user and returns the account, or null when authentication fails. pending
		/// is both input and output; the no-handler path always clears it.
		/// </summary>
		internal nqqty wmjys(mnncc session, string userName, string password, zvkho options, ref bool pending)
		{
			nqqty result = null;

			// Starts from the session's current state so the write-back below keeps it unchanged
			// when no handler replaces it.
			object userState = session.ycykj;

			var eventHandler = this.dxfzu;
			if (eventHandler != null)
			{
				var args = new mbvwn(userName, session, this.userStore, password, options, pending);

				using (session.mobiq())
				{
					try
					{
						eventHandler(this, args);
					}
					catch (Exception error)
					{
						this.bdkla(error);
						return null;
					}
				}

				result = args.mxlhx;
				userState = args.nhwfe;

				pending = args.ovhit;
			}
			else
			{
				this.users.TryGetValue(userName, out result);
				if (result != null && !result.kjllo(password))
				{
					result = null;
				}

				pending = false;
			}

			session.ycykj = userState;

			return result;
		}

		public event EventHandler<snvzb> hytts;

		/// <summary>
		/// Decides whether a connection is accepted, before any session exists, so no session scope
		/// is entered. With no subscriber every connection is accepted; a throwing handler rejects
		/// it.
		/// </summary>
		internal bool zsehi(EndPoint localEndPoint, EndPoint remoteEndPoint, out Object tag)
		{
			var eventHandler = this.hytts;
			if (eventHandler != null)
			{
				var args = new snvzb(localEndPoint, remoteEndPoint);

				try
				{
					eventHandler(this, args);
				}
				catch (Exception error)
				{
					this.bdkla(error);

					tag = null;
					return false;
				}

				tag = args.othzb;
				return args.sklrt;
			}
			else
			{
				tag = null;
				return true;
			}
		}

		public event EventHandler<dqxzw> fcorv;

		internal void wxydq(mnncc session)
		{
			var eventHandler = this.fcorv;
			if (eventHandler != null)
			{
				var args = new dqxzw(session);

				using (session.mobiq())
				{
					try
					{
						eventHandler(this, args);
					}
					catch (Exception error)
					{
						this.bdkla(error);
					}
				}
			}
		}

		public event EventHandler<pbwev> byjil;

		/// <summary>
		/// Reports a command failure to the log and to subscribers. The outer empty catch makes
		/// sure error reporting never throws back into the command path.
		/// </summary>
		internal void rcxgq(mnncc session, Type source, Exception failure)
		{
			try
			{
				this.fbooh((hsolx)40, source, session.qunbi, b.q(556), failure);

				var eventHandler = this.byjil;
				if (eventHandler != null)
				{
					var args = new pbwev(session, source, failure);
					using (session.mobiq())
					{
						try
						{
							eventHandler(this, args);
						}
						catch (Exception error)
						{
							this.bdkla(error);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each logging helper reads logWriter into a local once. The property setter can change
		/// logWriter at any time, and a local copy cannot turn null between the check and the call.
		/// </summary>
		internal void ixsyx(hsolx level, string message)
		{
			var writer = this.logWriter;
			// Messages are written only when the writer's minimum level (brpzi) is at or below the
			// requested level.
			if (writer != null && writer.brpzi <= level)
			{
				this.logWriter.pcvhv(level, this.GetType(), this.instanceId, b.q(567), message);
			}
		}

		internal void kemxh(hsolx level, string format, params Object[] args)
		{
			var writer = this.logWriter;
			if (writer != null && writer.brpzi <= level)
			{
				// The format is only built once the level check has passed, so filtered calls cost
				// no formatting.
				this.ixsyx(level, iydwl.ghrep(format, args));
			}
		}

		internal void kstlv(hsolx level, Type source, int id, string message)
		{
			var writer = this.logWriter;
			if (writer != null && this.logWriter.brpzi <= level)
			{
				this.logWriter.pcvhv(level, source, this.instanceId, b.q(567), iydwl.ghrep(b.q(8331), id, message));
			}
		}

		internal void fbooh(hsolx level, Type source, int id, string format, params Object[] args)
		{
			var writer = this.logWriter;
			if (writer != null && this.logWriter.brpzi <= level)
			{
				this.kstlv(level, source, id, iydwl.ghrep(format, args));
			}
		}

		internal void xrjnk(hsolx level, Type source, int id, string area, string format, params Object[] args)
		{
			var writer = this.logWriter;
			if (writer != null && this.logWriter.brpzi <= level)
			{
				this.logWriter.pcvhv(level, source, id, area, iydwl.ghrep(format, args));
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="samvy" /> used to log the information about the service activity.
		/// </summary>
		public samvy wghcv
		{
			get { return this.logWriter; }
			set { this.logWriter = value; }
		}

		/// <summary>
		/// The modules list is also locked by vzknj, but additions and removals here take no lock
		/// on it.
		/// </summary>
		internal virtual void jjxqk(iuqnx module)
		{
			this.modules.Add(module);
		}

		internal virtual void rqxpj(iuqnx module)
		{
			this.modules.Remove(module);
		}

		/// <summary>
		/// Gets a value indicating whether the service is started.
		/// </summary>
		public bool wflfs
		{
			get
			{
				lock (this.syncRoot)
				{
					return this.started;
				}
			}
		}

		/// <summary>
		/// Gets the command handler.
		/// </summary>
		public hnsqr jsxok
		{
			get { return this.handler; }
			internal set
			{
				if (value == null)
				{
					throw new ArgumentNullException(b.q(5898));
				}
				this.handler = value;
			}
		}

		/// <summary>
		/// Gets the user collection attached to the <see cref="ulgra" />.
		/// </summary>
		public eyjbw gctth
		{
			get { return this.userStore; }
		}

		internal IDictionary<string, nqqty> zwjgf
		{
			get { return this.users; }
		}

		/// <summary>
		/// Gets the collection of directory mappings.
		/// </summary>
		public ICollection<qilss> biqls
		{
			get { return this.mappings; }
		}

		/// <summary>
		/// Gets the collection of bindings on which the service listens.
		/// </summary>
		public IEnumerable<iidet> sgqrq
		{
			get { return this.bindings; }
		}

		/// <summary>
		/// Gets the collection of known endpoints that are active for the service.
		/// </summary>
		public cwyyi ejsaq
		{
			get { return this.bindingTable; }
		}

		/// <summary>
		/// Gets the collection of all client connections.
		/// </summary>
		public IEnumerable<mnncc> fixoz
		{
			get { return this.sessions; }
		}

		/// <summary>
		/// Starts the service.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">The service is already started, or no mappings or endpoints are defined.</exception>
		public void zubcm()
		{
			try
			{
				// A mvqhp thrown by this pre-start check is passed on as InvalidOperationException
				// with the same message.
				xfxbu.ajqoq(wpkja.timdg());
			}
			catch (mvqhp error)
			{
				throw new InvalidOperationException(error.Message);
			}

			lock (this.syncRoot)
			{
				this.cmlpt();

				if (this.started)
				{
					throw new InvalidOperationException(b.q(574));
				}

				var succeeded = false;
				try
				{
					this.started = true;
					// Mappings are frozen before validation and stay read-only while the service
					// runs. Stop or a failed start unfreezes them.
					this.mappings.IsReadOnly = true;

					if (this.mappings.Count == 0)
					{
						throw new InvalidOperationException(b.q(543));
					}

					if (this.bindingTable.Count == 0)
					{
						throw new InvalidOperationException(b.q(641));
					}

					this.ixsyx((hsolx)30, b.q(294));

					foreach (var listener in this.listeners.Values)
					{
						this.StartListener(listener);
					}

					succeeded = true;

					this.ixsyx((hsolx)30, b.q(311));
				}
				finally
				{
					if (!succeeded)
					{
						foreach (var listener in this.listeners.Values)
						{
							// Only listeners that actually started are stopped; the rest were
							// never opened.
							if (listener.zaqrq)
							{
								this.StopListener(listener);
							}
						}

						this.started = false;
						this.mappings.IsReadOnly = false;
					}
				}
			}
		}

		/// <summary>
		/// Shuts down the service.
		/// </summary>
		public void obllx()
		{
			lock (this.syncRoot)
			{
				this.cmlpt();

				if (!this.started)
				{
					throw new InvalidOperationException(b.q(263));
				}

				this.ixsyx((hsolx)30, b.q(286));

				foreach (var listener in this.listeners.Values)
				{
					this.StopListener(listener);
				}

				// Open sessions are closed on stop only when the handler's mqdhs flag is false;
				// otherwise they keep running after the listeners close.
				if (!this.handler.mqdhs)
				{
					foreach (var session in this.sessions)
					{
						session.dqkzm();
					}
				}

				this.started = false;
				this.mappings.IsReadOnly = false;

				this.ixsyx((hsolx)30, b.q(495));
			}
		}

		private void StartListener(iobyl listener)
		{
			listener.tarcx();
			this.kemxh((hsolx)30, b.q(511), listener.dshly);
		}

		private void StopListener(iobyl listener)
		{
			if (listener.zaqrq)
			{
				listener.xzlgk();

				this.kemxh((hsolx)30, b.q(417), listener.dshly);
			}
		}

		private void DisposeListener(iobyl listener)
		{
			var wasListening = listener.zaqrq;
			listener.Dispose();

			if (wasListening)
			{
				this.kemxh((hsolx)30, b.q(417), listener.dshly);
			}
		}

		internal void cmlpt()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(b.q(567));
			}
		}

		/// <summary>
		/// Closes the <see cref="ulgra" />.
		/// </summary>
		public void Dispose()
		{
			// Dispose can be called more than once; calls after the first do nothing. Afterwards
			// every other public operation throws ObjectDisposedException through cmlpt.
			lock (this.syncRoot)
			{
				if (this.disposed)
				{
					return;
				}

				this.disposed = true;
				this.started = false;

				foreach (var listener in this.listeners.Values)
				{
					listener.Dispose();
				}

				foreach (var session in this.sessions)
				{
					session.pmyik();
				}

				this.listeners.Clear();
				this.modules.Clear();
			}
		}

		/// <summary>
		/// Adds a new local endpoint on which the service listens.
		/// </summary>
		/// <param name="binding">The binding to be added.</param>
		/// <exception cref="System.ArgumentNullException">Value of <paramref name="binding" /> is null.</exception>
		public void bhvmy(iidet binding)
		{
			if (binding == null)
			{
				throw new ArgumentNullException(b.q(4303));
			}

			// Listens on all local addresses on the port the binding reports itself.
			this.wrcrm(new IPEndPoint(IPAddress.Any, binding.yzzly()), binding);
		}

		/// <summary>
		/// Adds a new local endpoint on which the service listens.
		/// </summary>
		/// <param name="port">The port number to listen on.</param>
		/// <param name="binding">The binding to be added.</param>
		/// <exception cref="System.ArgumentNullException">Value of <paramref name="binding" /> is null.</exception>
		public void lybrd(int port, iidet binding)
		{
			if (binding == null)
			{
				throw new ArgumentNullException(b.q(4303));
			}

			this.wrcrm(new IPEndPoint(IPAddress.Any, port), binding);
		}

		/// <summary>
		/// Adds a new local endpoint on which the service listens.
		/// </summary>
		/// <param name="endPoint">The local IP address and port that the service listens on.</param>
		/// <param name="binding">The binding to be added.</param>
		/// <exception cref="System.ArgumentNullException">Value of <paramref name="binding" /> is null.</exception>
		/// <exception cref="System.NotSupportedException">Value of <paramref name="endPoint" /> is null.</exception>
		public void wrcrm(IPEndPoint endPoint, iidet binding)
		{
			if (binding == null)
			{
				throw new ArgumentNullException(b.q(4303));
			}
			// A null endpoint is reported as NotSupportedException, not ArgumentNullException, as
			// the doc comment states.
			if (endPoint == null)
			{
				throw new NotSupportedException(b.q(397));
			}

			lock (this.syncRoot)
			{
				this.cmlpt();

				iuqnx module;

				bool existing;
				iobyl listener;
				// One listener and one module serve each endpoint. A second binding on the same
				// endpoint is added to the existing module and does not open a new socket.
				if (!this.listeners.TryGetValue(endPoint, out listener))
				{
					existing = false;
					module = binding.zcbos(this);
					module.ewlhz(binding);
					this.jjxqk(module);

					listener = new iobyl(endPoint, null, module);
					listener.koqne = this.jsxok.yjmrq;
					listener.lauup = true;
					listener.nygvd = this.jsxok.soybf;
					listener.ehqig = this.jsxok.unwyk;
					this.listeners.Add(endPoint, listener);
				}
				else
				{
					existing = true;
					module = (iuqnx)listener.jpllr;
					module.ewlhz(binding);
				}

				this.bindings.Add(binding);
				this.bindingTable.aubql(endPoint, binding);

				// New listeners open at once only while running. Before start, zubcm opens them
				// all.
				if (!existing && this.started)
				{
					this.StartListener(listener);
				}
			}
		}

		/// <summary>
		/// Removes all previously added endpoints of the specified binding.
		/// </summary>
		/// <param name="binding">The binding to be removed.</param>
		/// <exception cref="System.ArgumentNullException">Value of <paramref name="binding" /> is null.</exception>
		/// <exception cref="System.InvalidOperationException">Specified binding not added.</exception>
		public void gcklu(iidet binding)
		{
			if (binding == null)
			{
				throw new ArgumentNullException(b.q(4303));
			}

			var matches = this.bindingTable.kjdsb(binding);
			if (matches.Count == 0)
			{
				throw new InvalidOperationException(b.q(99));
			}

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Removes all previously added bindings of the specified endpoint.
		/// </summary>
		/// <param name="endPoint">The local endpoint to be removed.</param>
		/// <exception cref="System.ArgumentNullException">Value of <paramref name="endPoint" /> is null.</exception>
		/// <exception cref="System.InvalidOperationException">Specified <see cref="System.Net.IPEndPoint" /> not added to the list.</exception>
		public void mfujy(IPEndPoint endPoint)
		{
			if (endPoint == null)
			{
				throw new ArgumentNullException(b.q(4331));
			}

			var matches = this.bindingTable.zjacn(endPoint);
			if (matches.Count == 0)
			{
				throw new InvalidOperationException(b.q(120));
			}

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Removes all bindings that listen on the specified local IP address.
		/// </summary>
		/// <param name="address">The address of the local interface which will not be used anymore.</param>
		/// <exception cref="System.ArgumentNullException">Value of <paramref name="address" /> is null.</exception>
		/// <exception cref="System.InvalidOperationException">Specified <see cref="System.Net.IPAddress" /> not added to the list.</exception>
		public void kxnou(System.Net.IPAddress address)
		{
			if (address == null)
			{
				throw new ArgumentNullException(b.q(4295));
			}

			var matches = this.bindingTable.syxrg(address);
			if (matches.Count == 0)
			{
				throw new InvalidOperationException(b.q(79));
			}

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Removes all bindings that listen on the specified local port.
		/// </summary>
		/// <param name="port">The port number. Range is 1 - 65535.</param>
		/// <exception cref="System.ArgumentException">Value of <paramref name="port" /> is out of range.</exception>
		/// <exception cref="System.InvalidOperationException">Specified port <paramref name="port" /> not added to the list.</exception>
		public void kwsvk(int port)
		{
			if (port <= 0 || port > 65535)
			{
				throw pvkpe.jrsga(b.q(4340), port, b.q(4345));
			}

			var matches = this.bindingTable.enhcr(port);
			if (matches.Count == 0)
			{
				throw new InvalidOperationException(b.q(37));
			}

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Removes all previously added endpoints on which the service listens.
		/// </summary>
		public void paqnn()
		{
			var matches = this.bindingTable.uuyoh();
			if (matches.Count > 0)
			{
				this.RemoveBindings(matches);
			}
		}

		/// <summary>
		/// Removes entries from the table and disposes listeners whose module has no bindings left.
		/// Disposal and module shutdown happen after the lock is released, so slow socket teardown
		/// does not block other callers. Any inconsistency throws partway through, and entries
		/// already handled stay removed.
		/// </summary>
		private void RemoveBindings(cwyyi entries)
		{
			var removedListeners = new List<iobyl>();
			var removedModules = new List<iuqnx>();

			lock (this.syncRoot)
			{
				this.cmlpt();

				foreach (qavmf entry in entries)
				{
					var endPoint = entry.sibdk as IPEndPoint;
					if (endPoint == null)
					{
						throw new InvalidOperationException(b.q(397));
					}

					iobyl listener;
					if (!this.listeners.TryGetValue(endPoint, out listener))
					{
						throw new InvalidOperationException(b.q(56));
					}

					var module = listener.jpllr as iuqnx;
					if (module == null)
					{
						throw new InvalidOperationException(b.q(11));
					}

					if (!module.hqzcg(entry.ivfgb))
					{
						throw new InvalidOperationException(b.q(29));
					}

					if (!this.bindingTable.dxwbu(entry))
					{
						throw new InvalidOperationException(b.q(239));
					}

					this.bindings.Remove(entry.ivfgb);

					// The module still serves other bindings, so its listener stays open.
					if (module.nwwec)
					{
						continue;
					}

					this.listeners.Remove(endPoint);

					removedListeners.Add(listener);
					removedModules.Add(module);
				}
			}

			foreach (var listener in removedListeners)
			{
				this.DisposeListener(listener);
			}

			foreach (var module in removedModules)
			{
				module.jekdd();
				this.rqxpj(module);
			}
		}

		/// <summary>
		/// Returns a snapshot so callers can enumerate while modules are added or removed. Null
		/// entries are skipped.
		/// </summary>
		internal IEnumerable<iuqnx> vzknj()
		{
			List<iuqnx> result = new List<iuqnx>();

			List<iuqnx> lockTarget = this.modules;
			lock (lockTarget)
			{
				foreach (var module in this.modules)
				{
					if (module != null)
					{
						result.Add(module);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Lazily yields sessions from all modules, skipping those whose fgree is 0.
		/// </summary>
		internal IEnumerable<mnncc> vpbba()
		{
			foreach (var module in this.vzknj())
			{
				foreach (var session in module.jhhgx())
				{
					if (session.fgree != 0)
					{
						yield return session;
					}
				}
			}
		}
	}
}
