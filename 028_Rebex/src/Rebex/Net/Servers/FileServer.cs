namespace Rebex.Net.Servers
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using System.Threading.Tasks;

	#region Documentation

	/// <summary>
	/// Represents a server that hosts modules bound to network endpoints.
	/// </summary>
	/// <remarks>
	/// <para>
	/// At least one binding must be added to the <see cref="FileServer.Bindings"/> collection before the server is started.
	/// </para>
	/// <para>
	/// Add authentication logic to the server by using the <see cref="FileServer.Authentication"/> event.
	/// </para>
	/// </remarks>

	#endregion
	public class FileServer : IDisposable, IAsyncDisposable
	{
		#region Instance data

		private readonly object _lock;
		private readonly int _id;
		private ILogWriter _logWriter;
		private ServerOptions _options;
		private readonly KeyCollection _keys;
		private readonly CertificateCollection _certificates;
		private readonly Dictionary<string, ServerUser> _userTable;
		private readonly UserSettings _users;
		private readonly List<ServerModule> _modules;
		private ConcurrentDictionary<IPEndPoint, ServerListener> _listeners;
		private readonly BindingCollection _bindings;
		private SynchronizedList<ModuleHost> _hosts;
		private bool _running;
		private bool _disposed;

		private static int _lastId;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Initializes a new instance of the <see cref="FileServer"/> class.
		/// </summary>
		public FileServer()
		{
			_id = Interlocked.Increment(ref _lastId);

			_lock = new object();
			_userTable = new Dictionary<string, ServerUser>(StringComparer.OrdinalIgnoreCase);
			_users = new UserSettings(_userTable);
			_keys = new KeyCollection();
			_certificates = new CertificateCollection();
			_listeners = new ConcurrentDictionary<IPEndPoint, ServerListener>();
			_bindings = new BindingCollection();
			_modules = new List<ServerModule>();
			_hosts = new SynchronizedList<ModuleHost>();
			_options = new ServerOptions();
		}

		#endregion

		#region Server logging

		internal int ServerId
		{
			get { return _id; }
		}

		#region Error handling

		internal void OnCustomEventHandlerError(Exception exception, string eventName)
		{
			LogFormat(LogLevel.Error, "Error occurred in custom {0} event handler: {1}", eventName, exception);
		}

		#endregion Error handling

		#endregion Server logging

		#region Events

		/// <summary>
		/// By default every connection passes the pre-check, whether or not it is secure.
		/// </summary>
		internal virtual Task<PreAuthResult> PreCheckAsync(Connection connection, bool secure)
		{
			return TaskCompat.FromResult(new PreAuthResult(true));
		}

		/// <summary>
		/// Raised before a user is authenticated, to choose the security policy
		/// and the authentication methods offered to the connection.
		/// </summary>
		public event EventHandler<PreAuthenticationEventArgs> PreAuthentication;

		/// <summary>
		/// With no handler, the default policy is used and any method is offered;
		/// keyboard-interactive is added when the policy requires encryption or secure credentials.
		/// </summary>
		internal async Task<PreAuthSecurity> PreAuthenticateAsync(Connection connection, string userName)
		{
			ServerUser user = null;
			ConnectionPolicy policy = _options.DefaultPolicy;
			AuthenticationMethods methods = AuthenticationMethods.None;
			string message = null;
			var handler = PreAuthentication;
			if (handler != null)
			{
				var e = new PreAuthenticationEventArgs(userName, connection, _users, policy);
				// The handler runs under the connection's lock so it does not race other callbacks
				// on the same connection; only its Task is awaited after the lock is released.
				using (connection.AcquireLock())
				{
					try
					{
						handler.Invoke(this, e);
					}
					catch (Exception ex)
					{
						OnCustomEventHandlerError(ex, "PreAuthentication");
						// A throwing synchronous handler denies the connection explicitly, while a
						// faulted handler Task below returns null; callers must handle both
						// outcomes.
						return new PreAuthSecurity(ConnectionPolicy.Deny, AuthenticationMethods.None, user, message);
					}
				}
				if (e.Task != null)
				{
					try
					{
						await e.Task.ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						OnCustomEventHandlerError(ex, "PreAuthentication");
						return null;
					}
				}
				policy = e.Policy;
				user = e.User;
				methods = e.Methods;
				message = e.Message;
				connection.UserState = e.UserState;
			}
			else
			{
				methods = AuthenticationMethods.Any;
				if ((policy & (ConnectionPolicy.RequireEncryption | ConnectionPolicy.RequireSecureCredentials)) != 0)
					methods |= AuthenticationMethods.KeyboardInteractive;
			}
			return new PreAuthSecurity(policy, methods, user, message);
		}

		/// <summary>
		/// Raised when a user is being authenticated.
		/// </summary>
		/// <remarks>
		/// If this event is not handled, the user name and password are checked against <see cref="Users"/>.
		/// </remarks>
		public event EventHandler<AuthenticationEventArgs> Authentication;

		/// <summary>
		/// Returns null when the handler throws; with no handler, the name is looked up
		/// case-insensitively in the user table and the password is checked, and partial
		/// authentication never applies.
		/// </summary>
		internal async Task<AuthenticationResult> AuthenticateAsync(Connection connection, string userName, ServerCredentials credentials, bool partial)
		{
			ServerUser user = null;
			object userState = connection.UserState;
			string message = null;
			var handler = Authentication;
			if (handler != null)
			{
				var e = new AuthenticationEventArgs(userName, connection, _users, credentials, partial);
				using (connection.AcquireLock())
				{
					try
					{
						handler.Invoke(this, e);
					}
					catch (Exception ex)
					{
						OnCustomEventHandlerError(ex, "Authentication");
						return null;
					}
				}
				if (e.Task != null)
				{
					try
					{
						await e.Task.ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						OnCustomEventHandlerError(ex, "Authentication");
						return null;
					}
				}
				user = e.User;
				userState = e.UserState;
				partial = e.IsPartial;
				message = e.Message;
			}
			else
			{
				// A missing user and a wrong password both end with a null user, so the two cases
				// cannot be told apart.
				_userTable.TryGetValue(userName, out user);
				if (user != null && !user.CheckPassword(credentials.Password))
					user = null;
				partial = false;
			}
			// The user state is written back even on failure; with no handler the state kept from
			// pre-authentication is restored unchanged.
			connection.UserState = userState;
			return new AuthenticationResult(user, partial, message);
		}

		/// <summary>
		/// Raised when a connection has been established.
		/// </summary>
		public event EventHandler<ConnectedEventArgs> Connected;

		internal void OnConnected(Connection connection)
		{
			var handler = Connected;
			if (handler != null)
			{
				handler.Invoke(this, new ConnectedEventArgs(connection));
			}
		}

		/// <summary>
		/// Raised when a user is attempting to change his password.
		/// </summary>
		/// <remarks>
		/// If this event is not handled, password changing is not allowed.
		/// </remarks>
		public event EventHandler<PasswordChangingEventArgs> PasswordChanging;

		/// <summary>
		/// Without a handler the change is refused with a message; a throwing handler gives false
		/// with no message, and a faulted Task gives null.
		/// </summary>
		internal async Task<Tuple<bool, string>> ChangePasswordAsync(Connection connection, string userName, string oldPassword, string newPassword)
		{
			var handler = PasswordChanging;
			if (handler == null)
				return new Tuple<bool, string>(false, "Password changing not allowed.");

			var e = new PasswordChangingEventArgs(userName, connection, _users, oldPassword, newPassword);
			using (connection.AcquireLock())
			{
				try
				{
					handler.Invoke(this, e);
				}
				catch (Exception ex)
				{
					OnCustomEventHandlerError(ex, "ChangePassword");
					return new Tuple<bool, string>(false, null);
				}
			}

			if (e.Task != null)
			{
				try
				{
					await e.Task.ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					OnCustomEventHandlerError(ex, "ChangePassword");
					return null;
				}
			}

			connection.UserState = e.UserState;
			return new Tuple<bool, string>(e.Accept, e.Message);
		}

		/// <summary>
		/// Raised when a client is connecting, before the connection is accepted.
		/// </summary>
		/// <remarks>
		/// If this event is not handled, the connection is accepted.
		/// </remarks>
		public event EventHandler<ConnectingEventArgs> Connecting;

		/// <summary>
		/// Unlike the other events this one runs without a connection lock, because no connection
		/// exists yet; a throwing handler rejects the client with code 0.
		/// </summary>
		internal bool OnConnecting(EndPoint localEndPoint, EndPoint remoteEndPoint, out object userState, out string message, out int code)
		{
			var handler = Connecting;
			if (handler != null)
			{
				var e = new ConnectingEventArgs(localEndPoint, remoteEndPoint);
				try
				{
					handler.Invoke(this, e);
				}
				catch (Exception ex)
				{
					OnCustomEventHandlerError(ex, "Connecting");
					userState = null;
					message = null;
					code = 0;
					return false;
				}
				userState = e.UserState;
				message = e.Message;
				code = e.Code;
				return e.Accept;
			}
			userState = null;
			message = null;
			code = 0;
			return true;
		}

		/// <summary>
		/// Raised when a connection has been closed.
		/// </summary>
		public event EventHandler<DisconnectedEventArgs> Disconnected;

		internal void OnDisconnected(Connection connection)
		{
			var handler = Disconnected;
			if (handler != null)
			{
				var e = new DisconnectedEventArgs(connection);
				using (connection.AcquireLock())
				{
					try
					{
						handler.Invoke(this, e);
					}
					catch (Exception ex)
					{
						OnCustomEventHandlerError(ex, "Disconnected");
					}
				}
			}
		}

		/// <summary>
		/// Raised when an error occurs in a connection.
		/// </summary>
		public event EventHandler<ErrorOccurredEventArgs> ErrorOccurred;

		/// <summary>
		/// Logging and the handler are wrapped so that reporting an error can never throw back into
		/// the connection code.
		/// </summary>
		internal void OnErrorOccurred(Connection connection, Type type, Exception exception)
		{
			try
			{
				SocketException ex = exception as SocketException;
				if (ex != null)
				{
					LogSessionInfo(LogLevel.Error, type, connection.Id, "Socket error: {0}", SocketErrors.Describe(ex));
				}
				else
				{
					LogSessionInfo(LogLevel.Error, type, connection.Id, "{0}", exception);
				}
				var handler = ErrorOccurred;
				if (handler != null)
				{
					var e = new ErrorOccurredEventArgs(connection, type, exception);
					using (connection.AcquireLock())
					{
						try
						{
							handler.Invoke(this, e);
						}
						catch (Exception ex2)
						{
							OnCustomEventHandlerError(ex2, "ErrorOccurred");
						}
					}
				}
			}
			catch
			{
				// Just ignore all errors
			}
		}
		#endregion

		#region Logging

		/// <summary>
		/// Levels are ordered so a writer logs every message at its own level or above; with no
		/// writer nothing is enabled.
		/// </summary>
		internal bool IsLoggingEnabled(LogLevel level)
		{
			// The field is copied once so a concurrent change to Log cannot swap the writer
			// between the null check and the call.
			ILogWriter logWriter = _logWriter;
			return logWriter != null && logWriter.Level <= level;
		}

		internal void LogMessage(LogLevel level, string message)
		{
			if ((_logWriter != null) && (_logWriter.Level <= level))
			{
				_logWriter.Write(level, GetType(), _id, "Server", message);
			}
		}

		internal void LogRawMessage(LogLevel level, string message, object input)
		{
			if ((_logWriter != null) && (_logWriter.Level <= level))
			{
				LogMessage(level, StringUtil.Format(message, input));
			}
		}

		internal void LogFormat(LogLevel level, string format, params object[] args)
		{
			if ((_logWriter != null) && (_logWriter.Level <= level))
			{
				LogMessage(level, StringUtil.Format(format, args));
			}
		}

		internal void LogSessionMessage(LogLevel level, Type type, int sessionId, string message)
		{
			if ((_logWriter != null) && (_logWriter.Level <= level))
			{
				_logWriter.Write(level, type, _id, "Server", StringUtil.Format("Session {0}: {1}", sessionId, message));
			}
		}

		internal void LogSessionInfo(LogLevel level, Type type, int sessionId, string format, params object[] args)
		{
			if ((_logWriter != null) && (_logWriter.Level <= level))
			{
				LogSessionMessage(level, type, sessionId, StringUtil.Format(format, args));
			}
		}

		internal void LogFtpMessage(LogLevel level, Type type, int sessionId, string message)
		{
			ILogWriter logWriter = _logWriter;
			if ((logWriter != null) && (logWriter.Level <= level))
			{
				logWriter.Write(level, type, _id, "Server", StringUtil.Format("FtpSession {0}: {1}", sessionId, message));
			}
		}

		internal void LogFtpInfo(LogLevel level, Type type, int sessionId, string format, params object[] args)
		{
			ILogWriter logWriter = _logWriter;
			if ((logWriter != null) && (logWriter.Level <= level))
			{
				LogFtpMessage(level, type, sessionId, StringUtil.Format(format, args));
			}
		}

		/// <summary>
		/// The session id is passed where the other methods pass the server id, so these entries
		/// are keyed by session.
		/// </summary>
		internal void LogProtocolInfo(LogLevel level, Type type, int sessionId, string endpointName, string format, params object[] args)
		{
			if ((_logWriter != null) && (_logWriter.Level <= level))
			{
				_logWriter.Write(level, type, sessionId, endpointName, StringUtil.Format(format, args));
			}
		}

		#endregion

		#region Server configuration

		/// <summary>
		/// Gets or sets the log writer used by the server.
		/// </summary>
		/// <value>
		/// If the log writer is not set nothing gets logged.
		/// </value>
		public ILogWriter Log
		{
			get { return _logWriter; }
			set { _logWriter = value; }
		}

		internal void AddServerModuleHost(ModuleHost obj)
		{
			var hosts = _hosts;
			if (hosts != null)
				hosts.Add(obj);
			else
				throw new InvalidOperationException("Unable to add server module host.");
		}

		/// <summary>
		/// After Dispose nulls the list, removal is a no-op; before that, removing an unknown host
		/// throws.
		/// </summary>
		internal void RemoveServerModuleHost(ModuleHost obj)
		{
			var hosts = _hosts;
			if ((hosts != null) && !hosts.Remove(obj))
				throw new InvalidOperationException("Unable to remove server module host.");
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets a value indicating whether the server is currently running.
		/// </summary>
		/// <value><b>true</b> if currently running; <b>false</b> otherwise.</value>
		public bool IsRunning
		{
			get
			{
				lock (_lock)
				{
					return _running;
				}
			}
		}

		/// <summary>
		/// Gets the options for the server.
		/// </summary>
		/// <value>
		/// Options to set, see <see cref="ServerOptions"/> for available options.
		/// </value>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is a <b>null</b> reference.</exception>
		public ServerOptions Options
		{
			get { return _options; }
			internal set
			{
				if (value == null)
					throw new ArgumentNullException(nameof(value));

				_options = value;
			}
		}

		/// <summary>
		/// Gets the users of the server.
		/// </summary>
		public UserSettings Users
		{
			get
			{
				return _users;
			}
		}

		internal IDictionary<string, ServerUser> Credentials
		{
			get { return _userTable; }
		}

		/// <summary>
		/// Gets the collection of private keys used by the server.
		/// </summary>
		/// <remarks>
		/// The server must have at least one key when an SSH module is bound,
		/// otherwise it fails to start.
		/// This collection is read-only while the server is running.
		/// </remarks>
		public ICollection<ServerPrivateKey> Keys
		{
			get { return _keys; }
		}

		/// <summary>
		/// Gets the collection of X.509 certificates used by the server.
		/// </summary>
		/// <remarks>
		/// The server must have at least one certificate when a secured FTP module is bound,
		/// otherwise it fails to start.
		/// This collection is read-only while the server is running.
		/// </remarks>
		public ICollection<ServerCertificate> Certificates
		{
			get { return _certificates; }
		}

		internal IEnumerable<ServerPrivateKey> CertificateKeys
		{
			get { return _certificates.Keys; }
		}

		internal bool HasCertificate(string name)
		{
			return _certificates.ContainsName(name);
		}

		/// <summary>
		/// Gets the modules bound to the server.
		/// </summary>
		public IEnumerable<ServerModule> Modules
		{
			get { return _modules; }
		}

		/// <summary>
		/// Gets the collection of <see cref="ModuleBinding"/> objects.
		/// </summary>
		public BindingCollection Bindings
		{
			get { return _bindings; }
		}

		/// <summary>
		/// Gets the active connections.
		/// </summary>
		public IEnumerable<Connection> Connections
		{
			get { return Enumerate(_isConnectionActive); }
		}

		#endregion

		#region Starting and Stopping

		/// <summary>
		/// Starts listening at all bound endpoints.
		/// </summary>
		/// <remarks>
		/// If an exception occurs during startup, the server remains stopped
		/// and may be started again.
		/// </remarks>
		public async Task StartAsync()
		{
			CheckStopped();

			bool started = false;
			Exception error = null;
			try
			{
				Prepare();

				foreach (var listener in _listeners.Values)
				{
					await ListenAsync(listener).ConfigureAwait(false);
				}

				started = true;
				LogMessage(LogLevel.Info, "Server started.");
			}
			catch (Exception ex)
			{
				error = ex;
				Trace.WriteLine(ex);
				started = false;
			}

			// On any failure, listeners that did start are stopped and the state is rolled back,
			// so StartAsync can be called again.
			if (!started)
			{
				foreach (var listener in _listeners.Values)
				{
					try
					{
						if (listener.IsListening)
							await UnlistenAsync(listener).ConfigureAwait(false);
					}
					catch (Exception ex)
					{
						Trace.WriteLine(ex);
					}
				}

				lock (_lock)
				{
					_running = false;
					_keys.IsReadOnly = false;
					_certificates.IsReadOnly = false;
				}

				// Rethrowing with throw error loses the original stack trace, which is why the
				// exception is written to Trace first.
				throw error;
			}
		}

		/// <summary>
		/// Starts listening at all bound endpoints.
		/// </summary>
		public void Start()
		{
			CheckStopped();

			bool started = false;
			try
			{
				Prepare();

				foreach (var listener in _listeners.Values)
				{
					// Listeners are started without waiting; a listener that fails to start is
					// only seen through TaskObserver, and Start still reports success.
					TaskObserver.Observe(ListenAsync(listener));
				}

				started = true;
				LogMessage(LogLevel.Info, "Server started.");
			}
			finally
			{
				// Only a throw from Prepare or from scheduling reaches this rollback; a listener
				// that fails asynchronously after Start returns leaves the server marked running.
				if (!started)
				{
					foreach (var listener in _listeners.Values)
					{
						if (listener.IsListening)
							TaskObserver.Observe(UnlistenAsync(listener));
					}

					lock (_lock)
					{
						_running = false;
						_keys.IsReadOnly = false;
						_certificates.IsReadOnly = false;
					}
				}
			}
		}

		private void CheckStopped()
		{
			lock (_lock)
			{
				CheckDisposed();
				if (_running)
					throw new InvalidOperationException("Server has already been started.");
			}
		}

		internal void CheckDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException("Server");
		}

		/// <summary>
		/// Stops the server.
		/// </summary>
		/// <exception cref="InvalidOperationException">The server is not running.</exception>
		public void Stop()
		{
			KeyValuePair<IPEndPoint, ServerListener>[] activeListeners;
			ModuleHost[] activeHosts;
			lock (_lock)
			{
				CheckDisposed();

				if (!_running)
					throw new InvalidOperationException("Server is not running.");

				// Running is cleared inside the lock before anything is torn down, so a second
				// Stop throws instead of closing the same listeners twice.
				_running = false;
				// Listeners and hosts are snapshotted under the lock so the teardown below can run
				// outside it while binds and unbinds keep changing the live collections.
				activeListeners = _listeners.ToArray();
				activeHosts = _hosts.ToArray();
			}

			LogMessage(LogLevel.Info, "Stopping server.");

			foreach (var endpoint in activeListeners)
			{
				try
				{
					TaskObserver.Observe(UnlistenAsync(endpoint.Value));
				}
				catch (Exception e)
				{
					LogRawMessage(LogLevel.Error, "Error while closing listener: {0}", e);
				}
			}

			// With AbortiveClose set, sessions are not closed here; only the listeners are
			// stopped.
			if (!_options.AbortiveClose)
			{
				foreach (var host in activeHosts)
				{
					try
					{
						host.Close();
					}
					catch (Exception e)
					{
						LogRawMessage(LogLevel.Error, "Error while closing session: {0}", e);
					}
				}
			}

			lock (_lock)
			{
				_running = false;
				_keys.IsReadOnly = false;
				_certificates.IsReadOnly = false;
			}

			LogMessage(LogLevel.Info, "Server stopped.");
		}

		/// <summary>Stops the server.</summary>
		/// <exception cref="InvalidOperationException">The server is not running.</exception>
		public async Task StopAsync()
		{
			KeyValuePair<IPEndPoint, ServerListener>[] activeListeners;
			ModuleHost[] activeHosts;
			lock (_lock)
			{
				CheckDisposed();

				if (!_running)
					throw new InvalidOperationException("Server is not running.");

				_running = false;
				activeListeners = _listeners.ToArray();
				activeHosts = _hosts.ToArray();
			}

			LogMessage(LogLevel.Info, "Stopping server.");

			foreach (var endpoint in activeListeners)
			{
				try
				{
					await UnlistenAsync(endpoint.Value).ConfigureAwait(false);
				}
				catch (Exception e)
				{
					LogRawMessage(LogLevel.Error, "Error while closing listener: {0}", e);
				}
			}

			// All hosts are closed concurrently and then awaited together, so one slow session
			// does not delay the close of the others.
			if (!_options.AbortiveClose && activeHosts.Length > 0)
			{
				var waitCollection = new List<Task>(activeHosts.Length);

				foreach (var host in activeHosts)
				{
					try
					{
						waitCollection.Add(host.CloseAsync());
					}
					catch (Exception e)
					{
						LogRawMessage(LogLevel.Error, "Error while closing session: {0}", e);
					}
				}

				try
				{
					await TaskCompat.WhenAll(waitCollection).ConfigureAwait(false);
				}
				catch (OperationCanceledException)
				{
				}
				catch
				{
					// WhenAll surfaces only one exception, so each task is checked to log every
					// session that failed to close.
					foreach (var task in waitCollection)
					{
						if (task.IsFaulted)
						{
							LogRawMessage(LogLevel.Error, "Error while closing session: {0}", task.Exception);
						}
					}
				}
			}

			// Running was already cleared at the start of the method; only the read-only flags are
			// cleared here, after every session has closed.
			lock (_lock)
			{
				_keys.IsReadOnly = false;
				_certificates.IsReadOnly = false;
			}

			LogMessage(LogLevel.Info, "Server stopped.");
		}

		private async Task UnlistenAsync(ServerListener t)
		{
			if (t.IsListening)
			{
				await t.StopAsync().ConfigureAwait(false);
				LogRawMessage(LogLevel.Info, "No longer listening for connections at {0}.", t.EndPoint);
			}
		}

		private async Task ListenAsync(ServerListener t)
		{
			await t.StartAsync().ConfigureAwait(false);
			LogRawMessage(LogLevel.Info, "Listening for connections at {0}.", t.EndPoint);
		}

		/// <summary>
		/// Disposes all objects owned by the server.
		/// </summary>
		/// <remarks>
		/// After this method is called, it is not possible to restart the server.
		/// </remarks>
		public void Dispose()
		{
			SynchronizedList<ModuleHost> hosts;
			ConcurrentDictionary<IPEndPoint, ServerListener> listeners;

			lock (_lock)
			{
				// A second Dispose returns quietly, so disposal is idempotent and never throws
				// ObjectDisposedException.
				if (_disposed)
					return;

				_disposed = true;
				_running = false;

				listeners = _listeners;
				// The fields are nulled inside the lock; AddServerModuleHost then throws and
				// Enumerate yields nothing, so no host is added after disposal and none is
				// enumerated.
				_listeners = null;
				hosts = _hosts;
				_hosts = null;
			}

			// the listeners should be released before the server modules
			foreach (var listener in listeners.Values)
			{
				// Listeners are closed without waiting, so hosts may be disposed while a listener
				// is still closing.
				TaskObserver.Observe(listener.CloseAsync().AsTask());
			}

			foreach (var host in hosts)
			{
				host.Dispose();
			}

			listeners.Clear();
			hosts.Clear();
		}

		/// <summary>
		/// Disposes all objects owned by the server.
		/// </summary>
		/// <remarks>
		/// After this method is called, it is not possible to restart the server.
		/// </remarks>
		public async ValueTask DisposeAsync()
		{
			SynchronizedList<ModuleHost> hosts;
			ConcurrentDictionary<IPEndPoint, ServerListener> listeners;
			lock (_lock)
			{
				if (_disposed)
					return;

				_disposed = true;
				_running = false;

				listeners = _listeners;
				_listeners = null;
				hosts = _hosts;
				_hosts = null;
			}

			// the listeners should be released before the server modules
			List<Task> waitCollection = new List<Task>(hosts.Count + listeners.Count);
			foreach (var listener in listeners.Values)
			{
				waitCollection.Add(listener.CloseAsync().AsTask());
			}

			foreach (var host in hosts)
			{
				waitCollection.Add(host.DisposeAsync().AsTask());
			}

			// Listener closes and host disposals run concurrently and are awaited together; an
			// exception from any of them propagates after all have finished.
			await TaskCompat.WhenAll(waitCollection).ConfigureAwait(false);

			hosts.Clear();
			listeners.Clear();
		}
		#endregion

		#region Binding - Public

		/// <summary>
		/// Binds a module to all local addresses at the module's default port.
		/// </summary>
		/// <param name="module">The server module to be added.</param>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		public void Bind(ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			Bind(new IPEndPoint(IPAddress.Any, module.GetDefaultPort()), module);
		}

		/// <summary>
		/// Binds a module to all local addresses at the specified port.
		/// </summary>
		/// <param name="port">Port number to associate the module with.</param>
		/// <param name="module">The server module to be added.</param>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		public void Bind(int port, ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			Bind(new IPEndPoint(IPAddress.Any, port), module);
		}

		/// <summary>
		/// Binds a module to the specified endpoint.
		/// </summary>
		/// <param name="endPoint">Endpoint to be associated with the module.</param>
		/// <param name="module">The module to be added.</param>
		public void Bind(IPEndPoint endPoint, ServerModule module)
		{
			TaskObserver.Observe(BindCoreAsync(endPoint, module));
		}

		/// <summary>
		/// Binds a module to the specified endpoint.
		/// </summary>
		/// <param name="endPoint">Endpoint to be associated with the module.</param>
		/// <param name="module">The module to be added.</param>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		/// <exception cref="NotSupportedException"><paramref name="endPoint"/> is <b>null</b>.</exception>
		public async Task BindAsync(IPEndPoint endPoint, ServerModule module)
		{
			await BindCoreAsync(endPoint, module).ConfigureAwait(false);
		}

		/// <summary>
		/// Binds a module to all local addresses at the module's default port.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		public async Task BindAsync(ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			await BindCoreAsync(new IPEndPoint(IPAddress.Any, module.GetDefaultPort()), module).ConfigureAwait(false);
		}

		/// <summary>
		/// Binds a module to all local addresses at the specified port.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		public async Task BindAsync(int port, ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			await BindCoreAsync(new IPEndPoint(IPAddress.Any, port), module).ConfigureAwait(false);
		}

		/// <summary>
		/// Removes all bindings of a module from the server.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Specified module is not bound.</exception>
		public void Unbind(ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			// Unbinding only touches bindings that exist now; a bind made later is not removed.
			BindingCollection emptyCollection = _bindings.FindByModule(module);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Module is not bound.");

			// The unbind runs in the background, so its errors, such as a binding already removed,
			// reach only TaskObserver.
			TaskObserver.Observe(UnbindCoreAsync(emptyCollection));
		}

		/// <summary>
		/// Removes local endpoint from the server.
		/// </summary>
		/// <param name="endPoint">Endpoint to be unbound.</param>
		/// <exception cref="ArgumentNullException"><paramref name="endPoint"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Specified endpoint is not bound to the server.</exception>
		public void Unbind(IPEndPoint endPoint)
		{
			if (endPoint == null)
				throw new ArgumentNullException(nameof(endPoint));

			BindingCollection emptyCollection = _bindings.FindByEndPoint(endPoint);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Endpoint is not bound.");

			TaskObserver.Observe(UnbindCoreAsync(emptyCollection));
		}

		/// <summary>
		/// Removes an address from the server.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="address"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Specified address is not bound to the server.</exception>
		public void Unbind(IPAddress address)
		{
			if (address == null)
				throw new ArgumentNullException(nameof(address));

			BindingCollection emptyCollection = _bindings.FindByAddress(address);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Address is not bound.");

			TaskObserver.Observe(UnbindCoreAsync(emptyCollection));
		}

		/// <summary>
		/// Removes a port from the server.
		/// </summary>
		/// <exception cref="ArgumentException">Port is outside the valid range.</exception>
		/// <exception cref="InvalidOperationException">Specified port is not bound to the server.</exception>
		public void Unbind(int port)
		{
			// Valid ports are 1 through 65535; port 0 is rejected.
			if (port <= 0 || port > 0xFFFF)
				throw ExceptionFactory.ArgumentOutOfRange("port", port, "Invalid port.");

			BindingCollection emptyCollection = _bindings.FindByPort(port);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Port is not bound.");

			TaskObserver.Observe(UnbindCoreAsync(emptyCollection));
		}

		/// <summary>
		/// Removes all local endpoints from the server.
		/// </summary>
		public void UnbindAll()
		{
			// A snapshot is used because UnbindCoreAsync removes entries from the live collection
			// while it iterates.
			BindingCollection emptyCollection = _bindings.Snapshot();
			if (emptyCollection.Count > 0)
				TaskObserver.Observe(UnbindCoreAsync(emptyCollection));
		}

		/// <summary>
		/// Removes all local endpoints from the server.
		/// </summary>
		public async Task UnbindAllAsync()
		{
			BindingCollection emptyCollection = _bindings.Snapshot();
			if (emptyCollection.Count > 0)
				await UnbindCoreAsync(emptyCollection).ConfigureAwait(false);
		}

		/// <summary>
		/// Removes all bindings of a module from the server.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="module"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Specified module is not bound.</exception>
		public async Task UnbindAsync(ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			BindingCollection emptyCollection = _bindings.FindByModule(module);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Module is not bound.");

			await UnbindCoreAsync(emptyCollection).ConfigureAwait(false);
		}

		/// <summary>
		/// Removes local endpoint from the server.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="endPoint"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Specified endpoint is not bound to the server.</exception>
		public async Task UnbindAsync(IPEndPoint endPoint)
		{
			if (endPoint == null)
				throw new ArgumentNullException(nameof(endPoint));

			BindingCollection emptyCollection = _bindings.FindByEndPoint(endPoint);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Endpoint is not bound.");

			await UnbindCoreAsync(emptyCollection).ConfigureAwait(false);
		}

		/// <summary>
		/// Removes an address from the server.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="address"/> is <b>null</b>.</exception>
		/// <exception cref="InvalidOperationException">Specified address is not bound to the server.</exception>
		public async Task UnbindAsync(IPAddress address)
		{
			if (address == null)
				throw new ArgumentNullException(nameof(address));

			BindingCollection emptyCollection = _bindings.FindByAddress(address);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Address is not bound.");

			await UnbindCoreAsync(emptyCollection).ConfigureAwait(false);
		}

		/// <summary>
		/// Removes a port from the server.
		/// </summary>
		/// <exception cref="ArgumentException">Port is outside the valid range.</exception>
		/// <exception cref="InvalidOperationException">Specified port is not bound to the server.</exception>
		public async Task UnbindAsync(int port)
		{
			if (port <= 0 || port > 0xFFFF)
				throw ExceptionFactory.ArgumentOutOfRange("port", port, "Invalid port.");

			BindingCollection emptyCollection = _bindings.FindByPort(port);
			if (emptyCollection.Count == 0)
				throw new InvalidOperationException("Port is not bound.");

			await UnbindCoreAsync(emptyCollection).ConfigureAwait(false);
		}

		#endregion

		#region Binding - Private

		private async Task BindCoreAsync(IPEndPoint endPoint, ServerModule module)
		{
			if (module == null)
				throw new ArgumentNullException(nameof(module));

			var endpoint = endPoint;
			if (endpoint == null)
				throw new NotSupportedException("Unsupported endpoint.");

			// The running flag is read once under the lock; a Start or Stop after this point is
			// not seen by this bind.
			bool running;
			lock (_lock)
			{
				CheckDisposed();
				running = _running;
			}

			bool existing = true;
			ServerListener listener;
			ModuleHost host = null;
			// Loops until an entry for the endpoint exists; TryAdd can lose a race to a concurrent
			// bind, so the losing listener and host are discarded and the winner is reused through
			// TryGetValue on the next pass.
			while (!_listeners.TryGetValue(endpoint, out listener))
			{
				host = module.CreateHost(this);
				listener = new ServerListener(endpoint, null, host);
				listener.SendBufferSize = Options.SendBufferSize;
				listener.NoDelay = true;
				listener.ReceiveBufferSize = Options.ReceiveBufferSize;
				listener.DualMode = Options.DualMode;

				if (_listeners.TryAdd(endpoint, listener))
				{
					host.AddModule(module);
					AddServerModuleHost(host);
					existing = false;
					// After a successful TryAdd the loop condition reads the just-added listener
					// back, so existing stays false and this call owns the new listener.
					continue;
				}

				// another listener has been added for this endpoint meanwhile, discard this one
				await listener.CloseAsync().ConfigureAwait(false);
				await host.DisposeAsync().ConfigureAwait(false);
			}

			// The endpoint already had a listener, so the module joins that listener's host
			// instead of opening a second socket on the same endpoint.
			if (existing)
			{
				host = (ModuleHost)listener.Host;
				host.AddModule(module);
			}

			_modules.Add(module);
			_bindings.Add(endpoint, module);

			// Only a newly created listener is started, and only if the server was running when
			// the state was read; a listener that already existed is already listening or will be
			// started by Start.
			if (!existing && running)
				await ListenAsync(listener).ConfigureAwait(false);
		}

		private void Prepare()
		{
			try
			{
				// A missing runtime component is rethrown as InvalidOperationException, so Start
				// fails with the same exception type as the other startup checks.
				SystemProvider.Check(RuntimeRequirements.Get());
			}
			catch (RuntimeComponentMissingException ex)
			{
				throw new InvalidOperationException(ex.Message);
			}

			// The running flag and the read-only key and certificate collections are set before
			// validation; if validation throws, the caller's failure path clears them again.
			lock (_lock)
			{
				_running = true;
				_keys.IsReadOnly = true;
				_certificates.IsReadOnly = true;

				bool hasSSH = false;
				bool hasFTPS = false;

				foreach (ServerListener listener in _listeners.Values)
				{
					if (listener.Host is SshModuleHost)
						hasSSH = true;

					FtpModuleHost ftps = listener.Host as FtpModuleHost;

					if (ftps != null && ftps.IsSecure)
						hasFTPS = true;
				}
				// An SSH host can start with no entries in Keys as long as some certificate
				// carries a key, because either collection can supply host keys.
				if (hasSSH && _keys.Count == 0 && !_certificates.ContainsKeys())
					throw new InvalidOperationException("No SSH server keys found in FileServer.Keys collection. Add some keys before starting the server.");

				// A secure FTP host can likewise start with no entries in Certificates when some
				// key in Keys carries a certificate.
				if (hasFTPS && _certificates.Count == 0 && !_keys.ContainsCertificates())
					throw new InvalidOperationException("No X.509 certificates found in FileServer.Certificates collection. Add some keys before starting the server.");

				// Bindings are checked after the key and certificate checks, so an empty server
				// reports the missing binding only when neither of the other checks fails first.
				if (_bindings.Count == 0)
					throw new InvalidOperationException("No bindings found in FileServer.Bindings collection. Bind the server to an endpoint before starting.");

				LogMessage(LogLevel.Info, "Starting server.");
			}
		}

		/// <summary>
		/// Removes each module from its listener's host; a listener is closed and its host disposed
		/// only when the last module leaves it.
		/// </summary>
		private async Task UnbindCoreAsync(BindingCollection unbindings)
		{
			lock (_lock)
				CheckDisposed();

			foreach (ModuleBinding binding in unbindings)
			{
				IPEndPoint endPoint = binding.EndPoint as IPEndPoint;
				if (endPoint == null)
					throw new InvalidOperationException("Unsupported endpoint.");

				ServerListener listener;
				if (!_listeners.TryGetValue(endPoint, out listener))
					throw new InvalidOperationException("Binding not found.");

				ModuleHost host = listener.Host as ModuleHost;
				if (host == null)
					throw new InvalidOperationException("Unsupported host.");

				// remove the module from the listener
				if (!host.RemoveModule(binding.Module))
					throw new InvalidOperationException("Module not found.");

				// remove the binding from the list
				if (!_bindings.Remove(binding))
					throw new InvalidOperationException("Unable to remove binding.");

				if (host.HasModules)
					continue;

				// The listener is removed from the map before it is closed, so a concurrent bind
				// to this endpoint creates a fresh listener instead of joining the closing one.
				_listeners.TryRemove(endPoint, out _);

				await listener.CloseAsync().ConfigureAwait(false);
				LogRawMessage(LogLevel.Info, "No longer listening for connections at {0}.", listener.EndPoint);

				await host.DisposeAsync().ConfigureAwait(false);
			}
		}

		#endregion

		#region Enumeration

		/// <summary>
		/// Any state other than Closed counts as active, including connections still being set up.
		/// </summary>
		private static readonly Func<Connection, bool> _isConnectionActive = c => c.State != ConnectionState.Closed;

		internal IEnumerable<Connection> Enumerate(Func<Connection, bool> predicate)
		{
			// Hosts are read from one snapshot of the field, so enumeration after Dispose yields
			// nothing instead of failing.
			var hosts = _hosts;
			if (hosts == null)
				yield break;

			foreach (var host in hosts)
			{
				if (host == null)
					continue;

				foreach (var connection in host.GetConnections())
					if (predicate(connection))
						yield return connection;
			}
		}

		#endregion

		#region Authentication arguments

		internal class PreAuthResult : CheckResult
		{
			public PreAuthResult(bool success) : base(success, null, 0)
			{
			}

			public PreAuthResult(CheckOutcome outcome) : base(outcome.Success, outcome.Message, outcome.Code)
			{
			}
		}

		internal class PreAuthSecurity
		{
			public ConnectionPolicy Security
			{
				get;
				private set;
			}

			public AuthenticationMethods SupportedMethods
			{
				get;
				private set;
			}

			public ServerUser User
			{
				get;
				private set;
			}

			public string Message
			{
				get;
				private set;
			}

			public PreAuthSecurity(ConnectionPolicy security, AuthenticationMethods supportedMethods, ServerUser user, string message)
			{
				Security = security;
				SupportedMethods = supportedMethods;
				User = user;
				Message = message;
			}
		}

		/// <summary>
		/// Each constructor fills one credential kind: a password, a public-key query, a signed
		/// public-key proof, or a token; the other properties keep their defaults.
		/// </summary>
		internal class ServerCredentials
		{
			public string Password
			{
				get;
				private set;
			}

			public nint Token
			{
				get;
				private set;
			}

			public bool IsQuery
			{
				get;
				private set;
			}

			public PublicKeyInfo PublicKey
			{
				get;
				private set;
			}

			public byte[] SignedData
			{
				get;
				private set;
			}

			public byte[] Signature
			{
				get;
				private set;
			}

			public string Algorithm
			{
				get;
				private set;
			}

			public ServerCredentials(string password)
			{
				Password = password;
			}

			/// <summary>
			/// A query only asks whether the key would be accepted, so it carries no signature.
			/// </summary>
			public ServerCredentials(PublicKeyInfo publicKey, string algorithm)
			{
				IsQuery = true;
				PublicKey = publicKey;
				Algorithm = algorithm;
			}

			public ServerCredentials(PublicKeyInfo publicKey, byte[] signedData, byte[] signature, string algorithm)
			{
				IsQuery = false;
				PublicKey = publicKey;
				SignedData = signedData;
				Signature = signature;
				Algorithm = algorithm;
			}

			public ServerCredentials(nint token)
			{
				Token = token;
			}
		}

		internal class AuthenticationResult
		{
			public ServerUser User
			{
				get;
				private set;
			}

			public bool IsPartial
			{
				get;
				private set;
			}

			public string Message
			{
				get;
				private set;
			}

			/// <summary>
			/// A user matched with more steps still required is not yet authenticated.
			/// </summary>
			public bool IsAuthenticated
			{
				get { return User != null && !IsPartial; }
			}

			public AuthenticationResult(ServerUser user, bool isPartial, string message)
			{
				User = user;
				IsPartial = isPartial;
				Message = message;
			}
		}

		#endregion
	}
}
