/*
 * Provides a terminal control that opens a Telnet session to ServerName and ServerPort and binds
 * it to the terminal, along with the message text used for its errors. A connection can be opened
 * three ways: Connect runs ConnectCore directly, BeginConnectCore with EndConnectCore uses the
 * IAsyncResult pattern, and ConnectAsync returns a Task. The last two go through an ihbta object
 * whose worker is DispatchAsyncCall. The _telnet field records whether a session exists:
 * ConnectCore sets it, and Disconnect, OnDisconnected or a failed Bind clear it. A second connect
 * without a disconnect in between is therefore rejected.
 */
namespace draralor {

	internal static class TelnetMessages {

		public const string AlreadyConnected = "Already connected to the server.";
		public const string SslNotSupported = "Server doesn't support Telnet/SSL.";
		public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";
		public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ExplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";
		public const string ImplicitSecurityTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
	}
}
namespace Rebex.TerminalEmulation {

#pragma warning disable 1591

	using System;
	using System.ComponentModel;
	using System.Threading.Tasks;

	using Rebex;
	using Rebex.Net;
	using Rebex.Utils;

	using draralor;

	public class TelnetTerminalControl : TerminalControl {

		private const string DefaultServerName = "";
		private const int DefaultServerPort = 23;

		private Telnet _telnet;
		private Proxy _proxy;
		private ILogWriter _logWriter;
		private string _serverName = DefaultServerName;
		private int _serverPort = DefaultServerPort;

		/// <summary>
		/// Telnet's standard line end is CR LF, so the terminal sends that sequence by default.
		/// </summary>
		public TelnetTerminalControl() {
			Options.NewLineSequence = NewLineSequence.CRLF;
		}

		[Description("Gets or sets the server address - either a hostname or a dotted string IP address.")]
		[DefaultValue(DefaultServerName)]
		public string ServerName {
			get { return _serverName; }
			// Null is rejected here, but an empty or blank name is accepted until a connect
			// attempt trims and checks it.
			set {
				if (value == null)
					throw new ArgumentNullException(nameof(value));
				_serverName = value;
			}
		}

		[Description("Gets or sets the server port. Default value is 23.")]
		[DefaultValue(DefaultServerPort)]
		public int ServerPort {
			get { return _serverPort; }
			// No range check is done here; the port is checked against 1 to 65535 only when
			// connecting.
			set { _serverPort = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Proxy Proxy {
			get { return _proxy; }
			set { _proxy = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}

		public ILogWriter LogWriter {
			get { return _logWriter; }
			// The writer is kept for Telnet objects created later by ConnectCore and is also
			// passed to any session that is already live.
			set {
				_logWriter = value;
				if (_telnet != null)
					_telnet.LogWriter = value;
			}
		}

		/// <summary>
		/// Occurs when connection is established.
		/// </summary>
		public event EventHandler Connected;

		protected virtual void OnConnected(EventArgs e) {
			Connected?.Invoke(this, e);
		}

		/// <summary>
		/// Clearing _telnet after the base handler lets Connect be called again once the session
		/// ends.
		/// </summary>
		protected override void OnDisconnected(EventArgs e) {
			base.OnDisconnected(e);
			_telnet = null;
		}

		[AsyncMethod]
		public void Connect() {
			if (_telnet != null)
				throw new TelnetException(TelnetMessages.AlreadyConnected);

			// Trimming happens before the checks, so "  host  " becomes "host" and a blank name
			// such as "   " fails as empty. All checks run before any state changes, so a failure
			// leaves the control unconnected.
			var hostname = _serverName.Trim();
			if (hostname.Length == 0)
				throw new SshException("Hostname cannot be empty.");
			if (!pdnzi.kgwye(hostname))
				throw new SshException("Hostname is invalid.");
			if (_serverPort < 1 || _serverPort > 65535)
				throw new SshException("Port is out of range of valid values.");

			ConnectCore(hostname, _serverPort);
		}

		void ConnectCore(string hostname, int port) {
			_telnet = new Telnet(hostname, port);
			_telnet.LogWriter = _logWriter;
			_telnet.SetSocketFactory(_proxy);

			var opened = false;
			// If Bind throws, the finally block resets _telnet, so a failed attempt does not make
			// later connects report that the control is already connected.
			try {
				Bind(_telnet);
				opened = true;
			} finally {
				if (!opened)
					_telnet = null;
			}
			// Connected is raised on the thread that owns the control, using Invoke when
			// InvokeRequired reports that the caller is on a different thread.
			if (InvokeRequired)
				Invoke(new Action<EventArgs>(OnConnected), EventArgs.Empty);
			else
				OnConnected(EventArgs.Empty);
		}

		/// <summary>
		/// Closes current connection to the server, if any.
		/// </summary>
		/// <remarks>
		/// You can reuse your <see cref="Rebex.TerminalEmulation.TelnetTerminalControl">TelnetTerminalControl</see>
		/// instance for multiple sessions. So when you are finished with one session, call
		/// <see cref="Disconnect">Disconnect</see> and when you want to create a new session, use
		/// <see cref="Connect">Connect</see> again.
		/// </remarks>
		public void Disconnect() {
			// Unbind runs even with no session. Disconnected is raised only when a session
			// existed, and OnDisconnected clears _telnet again.
			Unbind();
			if (_telnet == null)
				return;
			_telnet = null;
			this.OnDisconnected(EventArgs.Empty);
		}

		/// <summary>
		/// The ihbta object is both the IAsyncResult returned to callers and the handle later
		/// passed to GetAsyncCallResult. asTask is true only on the StartTask path.
		/// </summary>
		static IAsyncResult BeginAsyncCall(bool asTask, TelnetTerminalControl control, AsyncOperation operation, AsyncCallback callback, object state, params object[] args) {
			var asyncResult = new ihbta(asTask, new ihbta.kjysb(DispatchAsyncCall), control, operation, null, callback, state, args);
			asyncResult.lyglv();
			return asyncResult;
		}

		/// <summary>
		/// The stored exception is returned through the out parameter instead of being thrown, so
		/// EndAsyncCall can rethrow it and OnCompleted can turn it into a task state. OnCompleted
		/// passes a null method name.
		/// </summary>
		static object GetAsyncCallResult(IAsyncResult asyncResult, TelnetTerminalControl control, string methodName, out Exception exception, params Enum[] operations) {
			var call = ihbta.jcdgd(asyncResult, control, methodName, operations);
			exception = call.weelf;
			return call.ibmcj;
		}

		static object EndAsyncCall(IAsyncResult asyncResult, TelnetTerminalControl control, string methodName, params Enum[] operations) {
			Exception exception;
			object result = GetAsyncCallResult(asyncResult, control, methodName, out exception, operations);
			if (exception != null)
				throw exception;
			return result;
		}

		static bool IsSynchronous(object control, AsyncOperation operation) {
			return false;
		}

		/// <summary>
		/// The args come in the order hostname, then port, as packed by BeginConnectCore and
		/// ConnectAsync. Connect has no result, so null is returned.
		/// </summary>
		static object DispatchAsyncCall(object instance, Enum operation, object[] args) {
			var control = (TelnetTerminalControl)instance;
			switch ((AsyncOperation)operation) {
				case AsyncOperation.Connect:
					control.ConnectCore((string)args[0], (int)args[1]);
					return null;
				default:
					throw new InvalidOperationException("Invalid asynchronous method.");
			}
		}

		/// <summary>
		/// The TaskCompletionSource carries the caller's state as the task's AsyncState.
		/// OnCompleted settles the task when the ihbta call finishes.
		/// </summary>
		static Task<TResult> StartTask<TResult, TInnerResult>(TelnetTerminalControl control, AsyncOperation operation, ResultConverter<TResult, TInnerResult> converter, object state, params object[] args) {
			var callbackState = new TaskCallbackState<TResult, TInnerResult>();
			callbackState.Control = control;
			callbackState.Operation = operation;
			callbackState.Converter = converter;
			callbackState.Completion = new TaskCompletionSource<TResult>(state);
			callbackState.Synchronous = IsSynchronous(callbackState.Control, callbackState.Operation);
			var callback = new AsyncCallback(callbackState.OnCompleted);
			BeginAsyncCall(true, callbackState.Control, callbackState.Operation, callback, state, args);
			return callbackState.Completion.Task;
		}

		/// <summary>
		/// Passing a null converter means the inner result is cast straight to TResult.
		/// </summary>
		static Task<TResult> StartTask<TResult>(TelnetTerminalControl control, AsyncOperation operation, object state, params object[] args) {
			return StartTask<TResult, TResult>(control, operation, null, state, args);
		}

		internal IAsyncResult BeginConnectCore(AsyncCallback callback, object state) {
			if (_telnet != null)
				throw new TelnetException(TelnetMessages.AlreadyConnected);

			var hostname = _serverName.Trim();
			if (hostname.Length == 0)
				throw new SshException("Hostname cannot be empty.");
			if (!pdnzi.kgwye(hostname))
				throw new SshException("Hostname is invalid.");
			if (_serverPort < 1 || _serverPort > 65535)
				throw new SshException("Port is out of range of valid values.");

			return BeginAsyncCall(false, this, AsyncOperation.Connect, callback, state, hostname, _serverPort);
		}

		public Task ConnectAsync(object state = null) {
			if (_telnet != null)
				throw new TelnetException(TelnetMessages.AlreadyConnected);

			var hostname = _serverName.Trim();
			if (hostname.Length == 0)
				throw new SshException("Hostname cannot be empty.");
			if (!pdnzi.kgwye(hostname))
				throw new SshException("Hostname is invalid.");
			if (_serverPort < 1 || _serverPort > 65535)
				throw new SshException("Port is out of range of valid values.");

			// For a connect the inner result is null, so the task completes with a null object
			// result.
			return StartTask<object>(this, AsyncOperation.Connect, state, hostname, _serverPort);
		}

		internal void EndConnectCore(IAsyncResult asyncResult) {
			EndAsyncCall(asyncResult, this, "Connect", AsyncOperation.Connect);
		}

		private sealed class TaskCallbackState<TResult, TInnerResult> {
			public TaskCompletionSource<TResult> Completion;
			public bool Synchronous;
			public TelnetTerminalControl Control;
			public AsyncOperation Operation;
			public ResultConverter<TResult, TInnerResult> Converter;

			/// <summary>
			/// A cancellation exception, whether stored or thrown while the result is fetched or
			/// converted, cancels the task. Any other exception faults it. The Try methods ignore a
			/// second attempt to settle a task that is already done.
			/// </summary>
			public void OnCompleted(IAsyncResult asyncResult) {
				try {
					Exception exception;
					object result = GetAsyncCallResult(asyncResult, Control, null, out exception, Operation);
					if (exception == null) {
						TResult value;
						value = (Converter != null) ? Converter((TInnerResult)result) : (TResult)result;
						Completion.TrySetResult(value);
					} else if (exception is OperationCanceledException) {
						Completion.TrySetCanceled();
					} else {
						Completion.TrySetException(exception);
					}
				} catch (OperationCanceledException) {
					Completion.TrySetCanceled();
				} catch (Exception ex) {
					Completion.TrySetException(ex);
				}
				// Reading Exception marks a faulted task's exception as observed, so it is not
				// reported later as an unobserved task exception.
				if (Synchronous)
					_ = Completion.Task.Exception;
			}
		}

		private enum AsyncOperation {

			/// <summary>
			/// Connects to the server.
			/// </summary>
			Connect = 0,
		}

		private delegate TResult ResultConverter<out TResult, TSource>(TSource source);
	}
}
