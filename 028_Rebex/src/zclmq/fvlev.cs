using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using zclmq;

namespace zclmq
{
	/// <summary>
	/// Represents a server that hosts modules over an arbitrary amount of listening endpoints.
	/// </summary>
	public class fvlev : global::System.IDisposable
	{

		/// <summary>
		/// Server-wide synchronization handle.
		/// </summary>
		private readonly object syncRoot;

		/// <summary>
		/// Unique identifier of this instance in this process.
		/// </summary>
		private readonly int contextId;

		/// <summary>
		/// Target to which all internal messages will be logged to.
		/// </summary>
		private tvblj logWriter;

		/// <summary>
		/// Server-wide settings.
		/// </summary>
		private dmunt serverSettings;

		/// <summary>
		/// Collection of module configurations.
		/// This collection must be populated before <see cref="yczef"/> is invoked.
		/// </summary>
		private readonly afyjw configurations;

		/// <summary>
		/// Collection of user accounts indexed by user name.
		/// </summary>
		private readonly Dictionary<string, lxxsj> users;

		/// <summary>
		/// User storage exposed through <see cref="swzmn"/> and to event handlers.
		/// </summary>
		private readonly zavgv userStore;

		#region Listening endpoints state

		/// <summary>
		/// List of modules registered in this server.
		/// </summary>
		private readonly List<mhudl> modules;

		/// <summary>
		/// Mapping of local endpoints to their listeners.
		/// </summary>
		private readonly Dictionary<IPEndPoint, hnlgy> endpoints;

		/// <summary>
		/// Bindings of endpoints to modules.
		/// </summary>
		private readonly nhhyp bindings;

		#endregion // Listening endpoints state

		/// <summary>
		/// Collection of all module states that are valid at the moment.
		/// </summary>
		private readonly List<ajhad> states;

		/// <summary>
		/// Collection of sessions.
		/// </summary>
		private readonly IEnumerable<kiyov> sessions;

		/// <summary>
		/// A value indicating whether the server is running.
		/// </summary>
		private bool isRunning;

		/// <summary>
		/// A value indicating whether the current instance has already been disposed.
		/// </summary>
		private bool isDisposed;

		/// <summary>
		/// Represents the handle to the event <see cref="fzpid"/>.
		/// </summary>
		private EventHandler<sihit> preAuthenticationHandler;

		/// <summary>
		/// Represents the handle to the event <see cref="fjrpu"/>.
		/// </summary>
		private EventHandler<scqar> authenticationHandler;

		/// <summary>
		/// Represents the handle to the event <see cref="mozlg"/>.
		/// </summary>
		private EventHandler<hames> connectingHandler;

		/// <summary>
		/// Represents the handle to the event <see cref="hstps"/>.
		/// </summary>
		private EventHandler<vjgta> sessionEventHandler;

		/// <summary>
		/// Represents the handle to the event <see cref="fsyzx"/>.
		/// </summary>
		private EventHandler<wvqzs> errorHandler;

		/// <summary>
		/// Number of server instances created in this process. Used for distinguishing the context.
		/// </summary>
		private static int instanceCount = 0;

		/// <summary>
		/// Initializes a new instance of the <see cref="fvlev"/> class.
		/// </summary>
		public fvlev()
		{
			// Increment the number of instances created
			this.contextId = System.Threading.Interlocked.Increment(ref fvlev.instanceCount);

			// Guards the running flag, the endpoint map and the binding set. Start, stop, dispose,
			// register and unregister all take this lock, so none of them interleave.
			this.syncRoot = new object();
			// User names match case-insensitively and ordinally, so "Admin" and "admin" are one
			// account and lookups do not depend on the current culture.
			this.users = new Dictionary<String, lxxsj>(
				StringComparer.OrdinalIgnoreCase);
			// The store wraps this same dictionary, so accounts added through either one are
			// visible through the other.
			this.userStore = new zavgv(this.users);

			this.configurations = new afyjw();
			this.endpoints = new Dictionary<System.Net.IPEndPoint, hnlgy>();
			this.bindings = new nhhyp();

			this.modules = new List<mhudl>();
			this.states = new List<ajhad>();
			// The session collection receives this server instance when it is constructed.
			this.sessions = new wokwz(this);

			this.serverSettings = new dmunt();

		}

		/// <summary>
		/// Gets the unique identifier of this instance.
		/// </summary>
		internal int hptfc
		{
			get { return this.contextId; }
		}

		/// <summary>
		/// Called when an exception in a delegate provided by a user is thrown (and caught). Logs the
		/// exception to the general log target.
		/// </summary>
		internal void uhktc(System.Exception error)
		{
			// A handler failure is only logged. Each caller decides by itself what result to
			// return after the failure.
			this.gpyhy(syyes.nijul, global::b.q(965), error);
		}

		/// <summary>
		/// Raised before a user is authenticated.
		/// </summary>
		public event EventHandler<sihit> fzpid
		{
			add
			{
				EventHandler<sihit> original;
				// Lock-free add. Combine a new delegate from the snapshot, then publish it only if
				// the field still holds that snapshot. Otherwise retry with the value another
				// thread wrote, so concurrent subscriptions are never lost.
				EventHandler<sihit> current = this.preAuthenticationHandler;
				do
				{
					original = current;
					EventHandler<sihit> updated = (EventHandler<sihit>)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<sihit>>(ref this.preAuthenticationHandler, updated, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<sihit> original;
				// The same compare-and-swap loop as add. Removing a handler that is not subscribed
				// leaves the list unchanged.
				EventHandler<sihit> current = this.preAuthenticationHandler;
				do
				{
					original = current;
					EventHandler<sihit> updated = (EventHandler<sihit>)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<sihit>>(ref this.preAuthenticationHandler, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Invokes the <see cref="fzpid"/> event handlers and returns their result. Exceptions thrown
		/// by the handlers are logged.
		/// </summary>
		internal gvytl rtksu(kiyov session, string userName, out lxxsj user, out nzikf reason)
		{
			// The default result comes from the server settings. It is returned unchanged when no
			// handler is attached.
			gvytl result = this.serverSettings.ayxew;
			user = null;

			// The field is read once into a local so that a concurrent unsubscribe cannot make it
			// null between the check and the call.
			EventHandler<sihit> handler = this.preAuthenticationHandler;
			if (handler == null)
			{
				// With no handler attached, the user stays null and the settings default decides
				// the outcome.
				reason = nzikf.za;

				return result;
			}

			sihit args = new sihit(userName, session, this.userStore, result);

			// Handlers run inside the scope returned by the session. The scope is disposed even
			// when a handler throws.
			using (session.xljpb())
			{
				try
				{
					handler(this, args);
				}
				catch (System.Exception error)
				{
					uhktc(error);

					// A throwing handler never leaves the defaults in place. It always yields a
					// fixed result and reason, and the session data stays untouched.
					reason = nzikf.vbp;
					return gvytl.qkyuk;
				}
			}

			result = args.uaxei;
			user = args.xtikq;
			reason = args.qmydo;
			// Data attached by the handler is stored on the session. The authentication step later
			// reads it back as its starting value.
			session.qfwhn = args.dpntv;

			return result;
		}

		/// <summary>
		/// Raised when a user is being authenticated.
		/// </summary>
		public event EventHandler<scqar> fjrpu
		{
			add
			{
				EventHandler<scqar> original;
				EventHandler<scqar> current = this.authenticationHandler;
				do
				{
					original = current;
					EventHandler<scqar> updated = (EventHandler<scqar>)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<scqar>>(ref this.authenticationHandler, updated, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<scqar> original;
				EventHandler<scqar> current = this.authenticationHandler;
				do
				{
					original = current;
					EventHandler<scqar> updated = (EventHandler<scqar>)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<scqar>>(ref this.authenticationHandler, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Authenticates a user using the <see cref="fjrpu"/> event, or against the registered user accounts
		/// when no handler is attached. Exceptions thrown by the handlers are logged.
		/// </summary>
		internal lxxsj lftkc(kiyov session, string userName, string password, aiwcs info, ref bool flag)
		{
			lxxsj user = null;
			// The session data starts as whatever is already stored, usually set during
			// pre-authentication. Without a handler it is written back unchanged.
			object sessionData = session.qfwhn;

			EventHandler<scqar> handler = this.authenticationHandler;
			if (handler == null)
			{
				// Fallback path. The user is found by a case-insensitive name lookup, and a user
				// whose password does not match counts as unknown.
				this.users.TryGetValue(userName, out user);
				if (user != null &&
					!user.gnmhg(password))
				{
					user = null;
				}

				// The flag is always cleared on the fallback path. It only keeps a value when a
				// handler sets it.
				flag = false;
			}
			else
			{
				scqar args = new scqar(userName, session, this.userStore, password, info, flag);

				using (session.xljpb())
				{
					try
					{
						handler(this, args);
					}
					catch (System.Exception error)
					{
						uhktc(error);
						// A throwing handler means authentication fails. The session data and the
						// flag are left as they were.
						return null;
					}
				}

				user = args.uxmsp;
				sessionData = args.dpntv;
				flag = args.owbgz;
			}

			session.qfwhn = sessionData;

			return user;
		}

		/// <summary>
		/// Raised when a client connects. An event handler decides whether the connection is accepted.
		/// </summary>
		public event EventHandler<hames> mozlg
		{
			add
			{
				EventHandler<hames> original;
				EventHandler<hames> current = this.connectingHandler;
				do
				{
					original = current;
					EventHandler<hames> updated = (EventHandler<hames>)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<hames>>(ref this.connectingHandler, updated, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<hames> original;
				EventHandler<hames> current = this.connectingHandler;
				do
				{
					original = current;
					EventHandler<hames> updated = (EventHandler<hames>)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<hames>>(ref this.connectingHandler, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Invokes the <see cref="mozlg"/> event handlers to decide whether a connection is accepted.
		/// Exceptions thrown by the handlers are logged and the connection is refused.
		/// </summary>
		internal bool qwyvs(System.Net.EndPoint localEndPoint, System.Net.EndPoint remoteEndPoint, out object state)
		{
			EventHandler<hames> handler = this.connectingHandler;
			// With no handler, every connection is accepted and carries no state.
			if (handler == null)
			{
				state = null;
				return true;
			}

			hames args = new hames(localEndPoint, remoteEndPoint);

			try
			{
				handler(this, args);
			}
			catch (System.Exception error)
			{
				uhktc(error);

				state = null;
				// A throwing handler refuses the connection rather than accepting it.
				return false;
			}

			// The handler may attach state that travels with the accepted connection.
			state = args.iccvb;
			return args.knhbj;
		}

		/// <summary>
		/// Raised for a session by <see cref="gzxww"/>.
		/// </summary>
		public event EventHandler<vjgta> hstps
		{
			add
			{
				EventHandler<vjgta> original;
				EventHandler<vjgta> current = this.sessionEventHandler;
				do
				{
					original = current;
					EventHandler<vjgta> updated = (EventHandler<vjgta>)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<vjgta>>(ref this.sessionEventHandler, updated, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<vjgta> original;
				EventHandler<vjgta> current = this.sessionEventHandler;
				do
				{
					original = current;
					EventHandler<vjgta> updated = (EventHandler<vjgta>)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<vjgta>>(ref this.sessionEventHandler, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Invokes the <see cref="hstps"/> event handlers. Exceptions thrown by the handlers are logged.
		/// </summary>
		internal void gzxww(kiyov session)
		{
			EventHandler<vjgta> handler = this.sessionEventHandler;
			if (handler == null)
				return;

			var args = new vjgta(session);
			using (session.xljpb())
			{
				try
				{
					handler(this, args);
				}
				catch (System.Exception error)
				{
					uhktc(error);
				}
			}
		}

		/// <summary>
		/// Raised when an error is reported for a session.
		/// </summary>
		public event EventHandler<wvqzs> fsyzx
		{
			add
			{
				EventHandler<wvqzs> original;
				EventHandler<wvqzs> current = this.errorHandler;
				do
				{
					original = current;
					EventHandler<wvqzs> updated = (EventHandler<wvqzs>)Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<wvqzs>>(ref this.errorHandler, updated, original);
				} while (current != original);
			}
			remove
			{
				EventHandler<wvqzs> original;
				EventHandler<wvqzs> current = this.errorHandler;
				do
				{
					original = current;
					EventHandler<wvqzs> updated = (EventHandler<wvqzs>)Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler<wvqzs>>(ref this.errorHandler, updated, original);
				} while (current != original);
			}
		}

		/// <summary>
		/// Logs an error reported for a session and invokes the <see cref="fsyzx"/> event handlers.
		/// This method never throws.
		/// </summary>
		internal void sfapa(kiyov session, System.Type source, System.Exception error)
		{
			// The outer catch swallows everything, including failures in logging itself, so
			// callers reporting errors are never disrupted.
			try
			{
				// The error is logged before any handler runs, so it is recorded even when no
				// handler is attached.
				fweak(syyes.nijul, source, session.poqmd, global::b.q(913), error);

				EventHandler<wvqzs> handler = this.errorHandler;
				if (handler == null)
					return;

				var args = new wvqzs(session, source, error);
				using (session.xljpb())
				{
					try
					{
						handler(this, args);
					}
					catch (System.Exception handlerError)
					{
						uhktc(handlerError);
					}
				}
			}
			catch
			{
				// Doesn't concern the caller
			}
		}

		/// <summary>
		/// Logs a message.
		/// </summary>
		internal void jgguc(syyes level, string message)
		{
			var log = this.logWriter;
			// The log level is checked before formatting, so a disabled level costs no string
			// building. The writer is read once into a local because the property can replace it
			// from another thread.
			if (log != null && log.jvbuh <= level)
			{
				// Note that this call reads the field again instead of the local. If the writer is
				// set to null concurrently, this call can see null.
				this.logWriter.jmivs(level, this.GetType(), this.contextId, global::b.q(908), message);
			}
		}

		/// <summary>
		/// Formats a message and calls <see cref="jgguc"/>.
		/// </summary>
		internal void gpyhy(syyes level, string format, params object[] args)
		{
			var log = this.logWriter;
			if (log != null && log.jvbuh <= level)
			{
				// Formatting happens only after the level check passes.
				this.jgguc(level, glekc.fegxj(format, args));
			}
		}

		/// <summary>
		/// Logs a message for a given source type and identifier.
		/// </summary>
		internal void cjsyi(syyes level, System.Type source, int id, string message)
		{
			var log = this.logWriter;
			if (log != null && log.jvbuh <= level)
			{
				// The source identifier is formatted into the message, while the server's own
				// context id is passed to the writer.
				this.logWriter.jmivs(level, source, this.contextId, global::b.q(908), glekc.fegxj(global::b.q(9968), id, message));
			}
		}

		/// <summary>
		/// Formats a message and calls <see cref="cjsyi"/>.
		/// </summary>
		internal void fweak(syyes level, System.Type source, int id, string format, params object[] args)
		{
			var log = this.logWriter;
			if (log != null && log.jvbuh <= level)
			{
				this.cjsyi(level, source, id, glekc.fegxj(format, args));
			}
		}

		/// <summary>
		/// Formats a message and logs it with a given source type, identifier and area.
		/// </summary>
		internal void qjfqn(syyes level, System.Type source, int id, string area, string format, params object[] args)
		{
			var log = this.logWriter;
			if (log != null && log.jvbuh <= level)
			{
				// Unlike the other overloads, the caller supplies both the identifier and the
				// area.
				this.logWriter.jmivs(level, source, id, area, glekc.fegxj(format, args));
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="tvblj"/> object where to write messages.
		/// Use this property to specify the log object of <see cref="fvlev"/>.
		/// </summary>
		public tvblj wvlyw
		{
			get { return this.logWriter; }
			set { this.logWriter = value; }
		}

		/// <summary>
		/// Register a state.
		/// </summary>
		internal virtual void ubsve(ajhad state)
		{
			// States are added and removed under the lock on the list object itself, the same
			// lock the snapshot method takes, rather than the server lock.
			lock (this.states)
				this.states.Add(state);
		}

		/// <summary>
		/// Unregister a state.
		/// </summary>
		internal virtual void vnqzp(ajhad state)
		{
			lock (this.states)
				this.states.Remove(state);
		}

		/// <summary>
		/// Gets a value indicating whether the server is running.
		/// </summary>
		public bool embrr
		{
			get
			{
				lock (this.syncRoot)
					return this.isRunning;
			}
		}

		/// <summary>
		/// Gets the server settings.
		/// </summary>
		/// <exception cref="ArgumentNullException">The specified value is null.</exception>
		public dmunt zskpt
		{
			get { return this.serverSettings; }
			internal set {
 // The settings may never be null, because their members are read without checks.
 if (value == null)
					throw new ArgumentNullException(global::b.q(5747));
				this.serverSettings = value;
}
		}

		/// <summary>
		/// Gets the user storage that provides the possibility to look up any user account by a given
		/// user name.
		/// </summary>
		public zavgv swzmn
		{
			get { return this.userStore; }
		}

		/// <summary>
		/// Returns the dictionary of user accounts indexed by user name.
		/// </summary>
		internal System.Collections.Generic.IDictionary<string, lxxsj> xoryd
		{
			get { return this.users; }
		}

		/// <summary>
		/// Returns the collection of module configurations.
		/// The collection is read-only while the server is running.
		/// </summary>
		public System.Collections.Generic.ICollection<uigft> haxjy
		{
			get { return this.configurations; }
		}

		/// <summary>
		/// Gets a collection of all registered modules.
		/// </summary>
		public System.Collections.Generic.IEnumerable<mhudl> yyupb
		{
			get { return this.modules; }
		}

		/// <summary>
		/// Gets the bindings of endpoints to modules.
		/// </summary>
		public nhhyp epkxm
		{
			get { return this.bindings; }
		}

		/// <summary>
		/// Gets the collection of sessions.
		/// </summary>
		public System.Collections.Generic.IEnumerable<kiyov> txfnr
		{
			get { return this.sessions; }
		}

		/// <summary>
		/// Starts listening on all registered endpoints.
		/// </summary>
		/// <remarks>
		/// While the server is running, <see cref="haxjy"/> is read-only. To revert this action, see
		/// <see cref="rilae"/>.
		/// </remarks>
		public void yczef()
		{
			try
			{
				// A failure of this check is rethrown as InvalidOperationException with the same
				// message. It happens before the lock is taken and before any state changes.
				zatbk.gtxxu(lvndd.oshti());
			}
			catch (nbbwk error)
			{
				throw new InvalidOperationException(error.Message);
			}

			lock (this.syncRoot)
			{
				this.jklub();

				if (this.isRunning)
					throw new InvalidOperationException(global::b.q(903));

				bool started = false;
				try
				{
					// The flag is set first so the finally block can roll back on every failure
					// path, including the empty-configuration and empty-binding checks.
					this.isRunning = true;

					// Configurations become read-only before the emptiness check. On failure, the
					// rollback restores them to writable.
					this.configurations.IsReadOnly = true;

					if (this.configurations.Count == 0)
						throw new InvalidOperationException(global::b.q(868));

					if (this.epkxm.Count == 0)
						throw new InvalidOperationException(global::b.q(250));

					this.jgguc(syyes.cxkgd, global::b.q(159));

					// If one endpoint fails to start, the exception propagates and the finally
					// block stops only the endpoints that became active.
					foreach (hnlgy endpoint in this.endpoints.Values)
					{
						this.StartEndpoint(endpoint);
					}

					// Set only after every endpoint has started. Any exception before this point
					// leaves the server stopped and the configurations writable.
					started = true;

					this.jgguc(syyes.cxkgd, global::b.q(140));
				}
				finally
				{
					if (!started)
					{
						foreach (hnlgy endpoint in this.endpoints.Values)
						{
							// The same activity check is repeated inside StopEndpoint.
							if (endpoint.kstzy)
								this.StopEndpoint(endpoint);
						}

						this.isRunning = false;
						this.configurations.IsReadOnly = false;
					}
				}
			}
		}

		/// <summary>
		/// Stops listening on all endpoints.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// The server is not running.
		/// </exception>
		public void rilae()
		{
			lock (this.syncRoot)
			{
				this.jklub();

				if (!this.isRunning)
					throw new InvalidOperationException(global::b.q(124));

				this.jgguc(syyes.cxkgd, global::b.q(103));

				foreach (hnlgy endpoint in this.endpoints.Values)
				{
					this.StopEndpoint(endpoint);
				}

				// Existing sessions are closed unless the settings keep them alive after stop.
				// Only the listeners are shut down in that case.
				if (!this.serverSettings.aooie)
				{
					foreach (kiyov session in this.txfnr)
					{
						session.gkbrp();
					}
				}

				// Configurations become writable again only after endpoints are stopped and
				// sessions are handled.
				this.isRunning = false;

				this.configurations.IsReadOnly = false;

				this.jgguc(syyes.cxkgd, global::b.q(84));
			}
		}

		/// <summary>
		/// Calls <see cref="hnlgy.kbtky"/> and logs a message.
		/// </summary>
		private void StartEndpoint(hnlgy endpoint)
		{
			endpoint.kbtky();

			this.gpyhy(syyes.cxkgd, global::b.q(68), endpoint.crpid);
		}

		/// <summary>
		/// Calls <see cref="hnlgy.ijuxf"/> and logs a message if the endpoint is active.
		/// </summary>
		private void StopEndpoint(hnlgy endpoint)
		{
			if (endpoint.kstzy)
			{
				endpoint.ijuxf();
				this.gpyhy(syyes.cxkgd, global::b.q(26), endpoint.crpid);
			}
		}

		/// <summary>
		/// Calls <see cref="hnlgy.Dispose"/> and logs a message if the endpoint was active.
		/// </summary>
		private void DisposeEndpoint(hnlgy endpoint)
		{
			// Whether the endpoint was active is captured before disposal, because disposal
			// presumably resets it. The message is logged only for endpoints that were listening.
			bool wasActive = endpoint.kstzy;
			endpoint.Dispose();

			if (wasActive)
			{
				this.gpyhy(syyes.cxkgd, global::b.q(26), endpoint.crpid);
			}
		}

		/// <summary>
		/// Assures that the current instance has not already been disposed. If the instance is already been
		/// disposed, this method throws an exception.
		/// </summary>
		internal void jklub()
		{
			if (this.isDisposed)
				throw new ObjectDisposedException(global::b.q(908));
		}

		/// <summary>
		/// Disposes all resources that are used by this <see cref="fvlev"/> and releases
		/// all internal references.
		/// </summary>
		public void Dispose()
		{
			lock (this.syncRoot)
			{
				// Do nothing if already disposed
				if (this.isDisposed)
					return;

				// The flag is set first, so a repeated Dispose call returns early. Every other
				// locked operation then fails its disposed check.
				this.isDisposed = true;
				this.isRunning = false;
				foreach (var endpoint in this.endpoints.Values)
				{
					endpoint.Dispose();
				}
				// Sessions are handled after the listeners are disposed, so no new sessions arrive
				// while existing ones are processed.
				foreach (var session in this.txfnr)
				{
					session.ojcyv();
				}
				this.endpoints.Clear();

				this.states.Clear();
			}
		}

		/// <summary>
		/// Registers a module on its default port on all interfaces.
		/// </summary>
		/// <param name="module">The module to register. Cannot be null.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="module"/> is null.
		/// </exception>
		public void gtxlz(mhudl module)
		{
			if (module == null)
			{
				throw new ArgumentNullException(global::b.q(4404));
			}

			// The port comes from the module's default. The address is IPAddress.Any, which binds
			// on all interfaces.
			this.iesjx(new IPEndPoint(IPAddress.Any, module.iqwwp()), module);
		}

		/// <summary>
		/// Registers a module on a given port on all interfaces.
		/// </summary>
		public void axxwh(int port, mhudl module)
		{
			if (module == null)
			{
				throw new ArgumentNullException(global::b.q(4404));
			}

			this.iesjx(new IPEndPoint(IPAddress.Any, port), module);
		}

		/// <summary>
		/// Registers a module on a given endpoint. If the server is running, listening on a new endpoint
		/// starts immediately.
		/// </summary>
		public void iesjx(IPEndPoint endPoint, mhudl module)
		{
			if (module == null)
			{
				throw new ArgumentNullException(global::b.q(4404));
			}

			if (endPoint == null)
			{
				// A null endpoint raises NotSupportedException rather than ArgumentNullException.
				throw new NotSupportedException(global::b.q(502));
			}

			lock (this.syncRoot)
			{
				this.jklub();

				hnlgy endpoint;
				bool alreadyRegistered;
				ajhad state;

				// IPEndPoint compares by address and port, so registering the same address and
				// port twice reuses one listener and adds the module to its state.
				if (!this.endpoints.TryGetValue(endPoint, out endpoint))
				{
					alreadyRegistered = false;

					// A new endpoint gets its own state, created by the first module bound to it.
					// Later modules on that endpoint join this state.
					state = module.isopi(this);
					state.lkxwf(module);

					this.ubsve(state);
					endpoint = new hnlgy(endPoint, null, state);

					// Endpoint options are copied from the settings at registration time. Settings
					// changed later do not affect endpoints that already exist.
					endpoint.qutmr = this.zskpt.golmn;
					endpoint.roihc = true;
					endpoint.gshxo = this.zskpt.jfavw;
					endpoint.fulzs = this.zskpt.uysif;

					this.endpoints.Add(endPoint, endpoint);
				}
				else
				{
					alreadyRegistered = true;

					state = (ajhad)endpoint.uexxi;
					state.lkxwf(module);
				}

				// A module is added to the list once per registration, so a module registered on
				// two endpoints appears twice.
				this.modules.Add(module);
				this.bindings.svxpu(endPoint, module);

				// Only a newly created endpoint needs starting. An existing one keeps listening,
				// or stays stopped, in its current state.
				if (!alreadyRegistered && this.isRunning)
					this.StartEndpoint(endpoint);
			}
		}

		/// <summary>
		/// Unregisters a module from all its endpoints.
		/// </summary>
		/// <param name="module">The module to remove. Cannot be null.</param>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed.</exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="module"/> is null.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// No matching binding has been found.
		/// </exception>
		public void fejah(mhudl module)
		{
			if (module == null)
			{
				throw new ArgumentNullException(global::b.q(4404));
			}

			// The lookup of matching bindings runs outside the lock. RemoveBindings rechecks each
			// binding under the lock and throws if the data has changed since.
			nhhyp matches = this.bindings.rjsif(module);

			if (matches.Count == 0)
				throw new InvalidOperationException(global::b.q(472));

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Unregisters all modules bound to a given endpoint.
		/// </summary>
		/// <param name="endPoint">The endpoint to remove. Cannot be null.</param>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed.</exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="endPoint"/> is null.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// No matching binding has been found.
		/// </exception>
		public void ajyvb(System.Net.IPEndPoint endPoint)
		{
			if (endPoint == null)
			{
				throw new ArgumentNullException(global::b.q(4432));
			}

			nhhyp matches = this.bindings.ahyqk(endPoint);

			if (matches.Count == 0)
				throw new InvalidOperationException(global::b.q(461));

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Unregisters all modules bound to a given address.
		/// </summary>
		/// <param name="address">The address to remove. Cannot be null.</param>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed.</exception>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="address"/> is null.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// No matching binding has been found.
		/// </exception>
		public void ijovz(System.Net.IPAddress address)
		{
			if (address == null)
			{
				throw new ArgumentNullException(global::b.q(4412));
			}

			nhhyp matches = this.bindings.nknkm(address);

			if (matches.Count == 0)
				throw new InvalidOperationException(global::b.q(436));

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Unregisters all modules bound to a given port number.
		/// </summary>
		/// <param name="port">The port number.</param>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed.</exception>
		/// <exception cref="InvalidOperationException">
		/// No matching binding has been found.
		/// </exception>
		public void tzozk(int port)
		{
			// Ports outside 1 to 65535 are rejected, including 0.
			if (port <= 0 || port > 65535)
			{
				throw mdwlo.irotc(global::b.q(4425), port, global::b.q(4418));
			}

			nhhyp matches = this.bindings.wuahs(port);

			if (matches.Count == 0)
				throw new InvalidOperationException(global::b.q(414));

			this.RemoveBindings(matches);
		}

		/// <summary>
		/// Unregisters all modules from all endpoints.
		/// </summary>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed.</exception>
		public void dzkeh()
		{
			// Unlike the other removal methods, an empty result is not an error here.
			var matches = this.bindings.alxkp();

			if (matches.Count > 0)
				this.RemoveBindings(matches);
		}

		/// <summary>
		/// Removes the given bindings and disposes endpoints and states that are no longer used.
		/// </summary>
		/// <param name="matches">The collection of bindings <see cref="bnrqi"/> to remove.</param>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed.</exception>
		private void RemoveBindings(nhhyp matches)
		{
			var unusedEndpoints = new List<hnlgy>();
			var unusedStates = new List<ajhad>();

			lock (this.syncRoot)
			{
				this.jklub();

				// An inconsistency throws partway through the loop. Bindings removed before that
				// point stay removed, and their endpoints are never disposed.
				foreach (bnrqi binding in matches)
				{
					var endPoint = binding.rogdw as System.Net.IPEndPoint;
					if (endPoint == null)
					{
						throw new InvalidOperationException(global::b.q(502));
					}

					hnlgy endpoint;
					if (!this.endpoints.TryGetValue(endPoint, out endpoint))
					{
						throw new InvalidOperationException(global::b.q(397));
					}

					var state = endpoint.uexxi as ajhad;
					if (state == null)
					{
						throw new InvalidOperationException(global::b.q(368));
					}

					// The module is removed from the endpoint's shared state before the binding
					// itself is removed.
					if (!state.rjrbq(binding.uhgsj))
					{
						throw new InvalidOperationException(global::b.q(358));
					}

					if (!this.bindings.avziq(binding))
					{
						throw new InvalidOperationException(global::b.q(340));
					}

					this.modules.Remove(binding.uhgsj as mhudl);

					// The endpoint survives while its state still holds other modules. Only an
					// emptied state releases its listener.
					if (state.melxv)
						continue;

					this.endpoints.Remove(endPoint);
					unusedEndpoints.Add(endpoint);
					unusedStates.Add(state);
				}
			}

			// Dispose all endpoints
			foreach (hnlgy endpoint in unusedEndpoints)
			{
				this.DisposeEndpoint(endpoint);
			}

			foreach (ajhad state in unusedStates)
			{
				// The state is shut down first and then unregistered, so the snapshot still lists
				// it while it closes.
				state.wrotc();
				this.vnqzp(state);
			}
		}

		/// <summary>
		/// Returns a snapshot of all states that are valid at this moment.
		/// </summary>
		internal System.Collections.Generic.IEnumerable<ajhad> hubyy()
		{
			var snapshot = new List<ajhad>();
			// The lock is taken on the list itself rather than on the server lock, so snapshots
			// are not blocked by long operations that hold the server lock.
			var list = this.states;

			lock (list)
			{
				foreach (var state in this.states)
				{
					if (state != null)
					{
						snapshot.Add(state);
					}
				}
			}

			// A copy is returned, so callers can enumerate it while states are added or removed.
			return snapshot;
		}

		/// <summary>
		/// Enumerates the sessions of all registered states.
		/// </summary>
		internal IEnumerable<kiyov> nqrgv()
		{
			// Enumeration is lazy and runs over a snapshot of the states, while each state's own
			// sessions are read live.
			foreach (var state in this.hubyy())
			{
				foreach (var session in state.huvyk())
				{
					// Sessions with a zero value in this field are skipped.
					if (session.rdgxb == 0)
						continue;

					yield return session;
				}
			}
		}
	}
}
