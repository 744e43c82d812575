using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using System.IO;
using System.Security.Cryptography;

using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Security.Authentication;
using Authentication;
using Pop3Client;
using RebexTools;
using Pop3LogCategory = Pop3Client.LogCategory;
using AsyncOp = Pop3Internal.ReflectionAsyncResult;

namespace Rebex.Net
{
	/// <summary>
	/// Implements POP3 client component that supports all common POP3 commands.
	/// </summary>
	/// <example>
	/// [For an example, see <see cref="M:Rebex.Net.Pop3.GetMessageList(Rebex.Net.Pop3ListFields)" />. ]
	/// </example>
	public partial class Pop3 : NetworkSession, IDisposable
	{
		#region members

		/// <summary>
		/// Type name passed to ObjectDisposedException and printed by ToString, so renaming it
		/// changes exception text and log output.
		/// </summary>
		internal const string Name = "Pop3";

		private Pop3Options _options;

		// factory of sockets (default = null, unsecure Socket)
		private ISocketFactory _factory;

		// main control socket
		private Pop3SocketWrapper _control;

		private Pop3State _state;
		private Pop3TransferState _transferState;

		/// <summary>
		/// Non-null while a Begin/End pair is outstanding; CheckAsync then lets only the worker
		/// thread of that operation through.
		/// </summary>
		private AsyncOp _async;
		/// <summary>
		/// Set by CheckAsync or BeginInvoke and cleared by OperationComplete or EndInvoke; while
		/// true, any other call fails with Pending.
		/// </summary>
		private bool _locked;
		/// <summary>
		/// Set by Abort and read by CheckAbort and CheckTimeout; it is cleared only when the lock
		/// is released.
		/// </summary>
		private bool _aborting;

		// time of the start of the action
		//   used for detection of timeout
		private int _timerStart;

		private bool _connected;
		private bool _authenticated;
		private string _extensions;
		private Pop3Authentication[] _authTypes;
		/// <summary>
		/// Copy handed out by GetSupportedAuthenticationMethods, so callers cannot change the list
		/// that Login consults.
		/// </summary>
		private Pop3Authentication[] _authTypesCopy;
		/// <summary>
		/// APOP timestamp taken from the greeting; null when there is none or it is just
		/// "&lt;&gt;".
		/// </summary>
		private string _timestamp;
		private bool _ignoreInvalidEndings;
		private bool _fixInvalidEndings;
		/// <summary>
		/// When set, header previews use "TOP n 0" instead of "TOP n 1" for the one server whose
		/// greeting sets it.
		/// </summary>
		private bool _top0only;
		/// <summary>
		/// Caches of LIST and UIDL results; DELE and RSET invalidate them.
		/// </summary>
		private ArrayList _sizeList;
		private ArrayList _uidList;
		private Hashtable _uidTable;
		/// <summary>
		/// -1 means unknown and makes the next count or size request send STAT.
		/// </summary>
		private int _messageCount;
		private long _mailboxSize;
		/// <summary>
		/// Protocol position for SendCommand/ReadResponse: -1 not awaiting a reply, 0 single-line
		/// reply due, 1 status line of a multiline reply due, 2 inside a multiline body, 3 error
		/// status seen and the next read returns null.
		/// </summary>
		private int _multiline;
		private long _total;
		private string _welcome;
		private bool _secured;

		private TlsDebugEventHandler _tlsDebugEvent;

		private Encoding _encoding = Encoding.UTF8;
		private int _timeout = 60000;
		private int _abortTimeout = 3000;
		private object _sync = new object();
		private TlsDebugLevel _tlsDebugLevel = TlsDebugLevel.Important;

		#endregion

		#region public properties

		/// <summary>
		/// Gets or sets the proxy used for connecting to the server.
		/// </summary>
		/// <exception cref="T:System.ArgumentNullException">
		/// Argument is <c>null</c>.
		/// </exception>
		public Proxy Proxy
		{
			// The first read creates a Proxy and keeps it, so reading this property switches a
			// plain connection to the proxy socket factory. If a different factory was set, the
			// getter returns null.
			get
			{
				lock (_sync)
				{
					if (_factory == null)
						_factory = new Proxy();
					return _factory as Proxy;
				}
			}
			// CheckAsync and OperationComplete bracket the assignment so it cannot change during a
			// running operation.
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				CheckAsync();
				_factory = value;
				OperationComplete();
			}
		}

		/// <summary>
		/// Sets the factory used to create sockets.
		/// </summary>
		/// <param name="factory">
		/// The socket factory.
		/// </param>
		public void SetSocketFactory(ISocketFactory factory)
		{
			// A null factory is accepted here and stands for a plain socket, unlike the Proxy
			// setter, which rejects null.
			CheckAsync();
			_factory = factory;
			OperationComplete();
		}

		/// <summary>
		/// Gets or sets the encoding.
		/// </summary>
		/// <value>
		/// The POP3 codepage. Default encoding is UTF-8.
		/// </value>
		/// <exception cref="T:System.ArgumentNullException">
		/// Argument is <c>null</c>.
		/// </exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress.
		/// </exception>
		public Encoding Encoding
		{
			get { return _encoding; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				CheckAsync();
				_encoding = value;
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets or sets the connection options.
		/// </summary>
		/// <value>
		/// The connection options.
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress.
		/// </exception>
		public Pop3Options Options
		{
			get { return _options; }
			set
			{
				CheckAsync();
				_options = value;
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets the supported extensions.
		/// </summary>
		/// <value>
		/// The supported POP3 extensions.
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// The component is not connected to the server.
		/// </exception>
		public Pop3Extensions SupportedExtensions
		{
			get
			{
				lock (_sync)
				{
					CheckConnection();
					// Only APOP is reported, and only when the greeting carried a timestamp; CAPA
					// results do not show up here.
					if (_timestamp != null)
						return Pop3Extensions.APop;
					return Pop3Extensions.None;
				}
			}
		}

		/// <summary>
		/// Gets the supported authentication methods.
		/// </summary>
		/// <returns>
		/// Array of all supported methods returned by the server.
		/// </returns>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// The component is not connected to the server.
		/// </exception>
		public Pop3Authentication[] GetSupportedAuthenticationMethods()
		{
			// The array is read under the lock but returned after it; callers get the shared copy,
			// not a fresh one on each call.
			Pop3Authentication[] result;
			lock (_sync)
			{
				CheckConnection();
				result = _authTypesCopy;
			}
			return result;
		}

		/// <summary>
		/// Gets a value indicating whether the connection is secured (encrypted) by SSL/TLS.
		/// </summary>
		/// <value>
		/// <c>true</c> if the connection is secured (encrypted) by SSL/TLS; otherwise, <c>false</c>.
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// The component is not connected to the server.
		/// </exception>
		public bool IsSecured
		{
			get
			{
				lock (_sync)
				{
					CheckConnection();
					return _secured;
				}
			}
		}

		/// <summary>
		/// Gets underlying TLS/SSL socket used for secure connection, or <c>null</c> if the POP3 connection is not secured.
		/// </summary>
		/// <value>
		/// The underlying TLS/SSL socket used for secure connections.
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// The component is not connected to the server.
		/// </exception>
		public TlsSocket TlsSocket
		{
			get
			{
				// Locks on this rather than _sync, matching the TlsDebug members below.
				lock (this)
				{
					CheckConnection();
					return _control.TlsSocket;
				}
			}
		}

		/// <summary>
		/// Gets or sets the operation timeout in milliseconds.
		/// </summary>
		/// <value>
		/// The number of milliseconds to wait before the timeout. The default value is 60000 (60 seconds).
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress.
		/// </exception>
		/// <exception cref="T:System.ArgumentOutOfRangeException">
		/// The property value is not <i>Infinite</i> or is not set to value greater than zero.
		/// </exception>
		public int Timeout
		{
			get { return _timeout; }
			set
			{
				// -1 means infinite. 0 also becomes infinite, and values 1 to 999 are raised to
				// 1000; for example 250 is stored as 1000.
				if (value < -1)
					throw new ArgumentOutOfRangeException("value", value, "Timeout is out of range of valid values.");
				if (value < 1)
					value = -1;
				else if (value < 1000)
					value = 1000;
				CheckAsync();
				_timeout = value;
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets or sets the abort timeout in milliseconds.
		/// </summary>
		/// <value>
		/// The abort timeout in milliseconds. The default value is 3000 (3 seconds).
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress.
		/// </exception>
		public int AbortTimeout
		{
			get { return _abortTimeout; }
			set
			{
				// Abort timeout is at least one second; 0 and negative values also become 1000, so
				// it is never infinite.
				if (value < 1000)
					value = 1000;
				CheckAsync();
				_abortTimeout = value;
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets the current state.
		/// </summary>
		/// <value>
		/// The current state.
		/// </value>
		public Pop3State State
		{
			get { return _state; }
		}

		/// <summary>
		/// Gets the local endpoint.
		/// </summary>
		/// <value>
		/// The local endpoint.
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// The component is not connected to the server.
		/// </exception>
		public EndPoint LocalEndPoint
		{
			get
			{
				lock (_sync)
				{
					CheckConnection();
					return _control.LocalEndPoint;
				}
			}
		}

		/// <summary>
		/// Gets the remote endpoint.
		/// </summary>
		/// <value>
		/// The remote endpoint.
		/// </value>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// The component is not connected to the server.
		/// </exception>
		public EndPoint RemoteEndPoint
		{
			get
			{
				lock (_sync)
				{
					CheckConnection();
					return _control.RemoteEndPoint;
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the POP3 session has been authenticated.
		/// </summary>
		/// <value>
		/// <c>true</c> if the POP3 session has been authenticated; otherwise, <c>false</c>.
		/// </value>
		public bool IsAuthenticated
		{
			get { return _authenticated; }
		}

		/// <summary>
		/// Gets a value indicating whether an operation is in progress.
		/// </summary>
		public bool IsBusy
		{
			get { return _locked; }
		}

		/// <summary>
		/// Gets the version of this assembly.
		/// </summary>
		public static Version Version
		{
			get { return Assembly.GetExecutingAssembly().GetName().Version; }
		}

		/// <summary>
		/// Gets or sets the TLS debug level.
		/// </summary>
		public TlsDebugLevel TlsDebugLevel
		{
			get { return _tlsDebugLevel; }
			set
			{
				// Reinstalls the handler on a live connection so the new level takes effect
				// straight away.
				lock (this)
				{
					_tlsDebugLevel = value;
					if (_control != null)
						_control.InstallTlsDebugHandler(value, _tlsDebugEvent);
				}
			}
		}

		#endregion

		#region internal properties

		internal int InstanceId
		{
			get { return base.InstanceId; }
		}

		#endregion

		#region Events

		#region ResponseRead event

		/// <summary>
		/// Occurs when component read the response from the server.
		/// </summary>
		public event Pop3ResponseReadEventHandler ResponseRead
		{
			add
			{
				// Lock-free add and remove: Combine or Remove the handler, then CompareExchange,
				// retrying if another thread changed the field in between. The same pattern is
				// used for the other events.
				Pop3ResponseReadEventHandler initial, current = _responseReadEvent;
				do
				{
					initial = current;
					Pop3ResponseReadEventHandler newValue = (Pop3ResponseReadEventHandler)Delegate.Combine(initial, value);
					current = Interlocked.CompareExchange<Pop3ResponseReadEventHandler>(ref _responseReadEvent, newValue, initial);
				}
				while (current != initial);
			}
			remove
			{
				Pop3ResponseReadEventHandler initial, current = _responseReadEvent;
				do
				{
					initial = current;
					Pop3ResponseReadEventHandler newValue = (Pop3ResponseReadEventHandler)Delegate.Remove(initial, value);
					current = Interlocked.CompareExchange<Pop3ResponseReadEventHandler>(ref _responseReadEvent, newValue, initial);
				}
				while (current != initial);
			}
		}

		private Pop3ResponseReadEventHandler _responseReadEvent;


		/// <summary>
		/// Raises the <see cref="E:Rebex.Net.Pop3.ResponseRead" /> event.
		/// </summary>
		/// <param name="e">
		/// An <see cref="T:Rebex.Net.Pop3ResponseReadEventArgs" /> that contains the event data.
		/// </param>
		protected virtual void OnResponseRead(Pop3ResponseReadEventArgs e)
		{
			// The field is read twice, so a handler removed on another thread between the test and
			// the call can still leave a null delegate to invoke.
			if (_responseReadEvent != null)
				_responseReadEvent(this, e);
		}

		#endregion

		#region CommandSent event

		/// <summary>
		/// Occurs when component sends a command to the server.
		/// </summary>
		public event Pop3CommandSentEventHandler CommandSent
		{
			add
			{
				Pop3CommandSentEventHandler initial, current = _commandSentEvent;
				do
				{
					initial = current;
					Pop3CommandSentEventHandler newValue = (Pop3CommandSentEventHandler)Delegate.Combine(initial, value);
					current = Interlocked.CompareExchange<Pop3CommandSentEventHandler>(ref _commandSentEvent, newValue, initial);
				}
				while (current != initial);
			}
			remove
			{
				Pop3CommandSentEventHandler initial, current = _commandSentEvent;
				do
				{
					initial = current;
					Pop3CommandSentEventHandler newValue = (Pop3CommandSentEventHandler)Delegate.Remove(initial, value);
					current = Interlocked.CompareExchange<Pop3CommandSentEventHandler>(ref _commandSentEvent, newValue, initial);
				}
				while (current != initial);
			}
		}

		private Pop3CommandSentEventHandler _commandSentEvent;


		/// <summary>
		/// Raises the <see cref="E:Rebex.Net.Pop3.CommandSent" /> event.
		/// </summary>
		/// <param name="e">
		/// An <see cref="T:Rebex.Net.Pop3CommandSentEventArgs" /> that contains the event data.
		/// </param>
		protected virtual void OnCommandSent(Pop3CommandSentEventArgs e)
		{
			if (_commandSentEvent != null)
				_commandSentEvent(this, e);
		}

		#endregion

		#region StateChanged event

		/// <summary>
		/// Occurs when state of POP3 session changes.
		/// </summary>
		public event Pop3StateChangedEventHandler StateChanged
		{
			add
			{
				Pop3StateChangedEventHandler initial, current = _stateChangedEvent;
				do
				{
					initial = current;
					Pop3StateChangedEventHandler newValue = (Pop3StateChangedEventHandler)Delegate.Combine(initial, value);
					current = Interlocked.CompareExchange<Pop3StateChangedEventHandler>(ref _stateChangedEvent, newValue, initial);
				}
				while (current != initial);
			}
			remove
			{
				Pop3StateChangedEventHandler initial, current = _stateChangedEvent;
				do
				{
					initial = current;
					Pop3StateChangedEventHandler newValue = (Pop3StateChangedEventHandler)Delegate.Remove(initial, value);
					current = Interlocked.CompareExchange<Pop3StateChangedEventHandler>(ref _stateChangedEvent, newValue, initial);
				}
				while (current != initial);
			}
		}

		private Pop3StateChangedEventHandler _stateChangedEvent;


		/// <summary>
		/// Raises the <see cref="E:Rebex.Net.Pop3.StateChanged" /> event.
		/// </summary>
		/// <param name="e">
		/// An <see cref="T:Rebex.Net.Pop3StateChangedEventArgs" /> that contains the event data.
		/// </param>
		protected virtual void OnStateChanged(Pop3StateChangedEventArgs e)
		{
			if (_stateChangedEvent != null)
				_stateChangedEvent(this, e);
		}

		#endregion

		#region TransferProgress event

		/// <summary>
		/// Occurs when data are transferred and at the beginning and end of upload and download.
		/// </summary>
		public event Pop3TransferProgressEventHandler TransferProgress
		{
			add
			{
				Pop3TransferProgressEventHandler initial, current = _transferProgressEvent;
				do
				{
					initial = current;
					Pop3TransferProgressEventHandler newValue = (Pop3TransferProgressEventHandler)Delegate.Combine(initial, value);
					current = Interlocked.CompareExchange<Pop3TransferProgressEventHandler>(ref _transferProgressEvent, newValue, initial);
				}
				while (current != initial);
			}
			remove
			{
				Pop3TransferProgressEventHandler initial, current = _transferProgressEvent;
				do
				{
					initial = current;
					Pop3TransferProgressEventHandler newValue = (Pop3TransferProgressEventHandler)Delegate.Remove(initial, value);
					current = Interlocked.CompareExchange<Pop3TransferProgressEventHandler>(ref _transferProgressEvent, newValue, initial);
				}
				while (current != initial);
			}
		}


		private Pop3TransferProgressEventHandler _transferProgressEvent;


		/// <summary>
		/// Raises the <see cref="E:Rebex.Net.Pop3.TransferProgress" /> event.
		/// </summary>
		/// <param name="e">
		/// An <see cref="T:Rebex.Net.Pop3TransferProgressEventArgs" /> that contains the event data.
		/// </param>
		protected virtual void OnTransferProgress(Pop3TransferProgressEventArgs e)
		{
			if (_transferProgressEvent != null)
				_transferProgressEvent(this, e);
		}

		// raise start/progress/final transfer event
		private void RaiseTransferEvent(long done, int count)
		{
			// Progress arguments are not built when nobody listens.
			if (_transferProgressEvent == null)
				return;

			_transferProgressEvent(this, new Pop3TransferProgressEventArgs(_transferState, done, count));
		}

		#endregion

		#region TlsDebug event

		/// <summary>
		/// Occurs when TLS/SSL debug information is available.
		/// </summary>
		public event TlsDebugEventHandler TlsDebug
		{
			add
			{
				lock (this)
				{
					_tlsDebugEvent += value;
					if (_control != null)
						_control.InstallTlsDebugHandler(_tlsDebugLevel, _tlsDebugEvent);
				}
			}
			remove
			{
				lock (this)
				{
					_tlsDebugEvent -= value;
					if (_control != null)
						_control.InstallTlsDebugHandler(_tlsDebugLevel, _tlsDebugEvent);
				}
			}
		}

		/// <summary>
		/// Raises the <see cref="E:Rebex.Net.Pop3.TlsDebug" /> event.
		/// </summary>
		/// <param name="e">
		/// A <see cref="T:Rebex.Net.TlsDebugEventArgs" /> that contains the event data.
		/// </param>
		protected virtual void OnTlsDebug(TlsDebugEventArgs e)
		{
			// A local copy keeps a concurrent unsubscribe from nulling the delegate between the
			// test and the call.
			TlsDebugEventHandler handler = _tlsDebugEvent;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region AddEventLog method

		// add item to event log and raise CommandSent event
		private void WriteAndRaiseCommandSent(string line)
		{
			if (LogWriter != null)
				Log(LogLevel.Info, Pop3LogCategory.Command, line);

			if (_commandSentEvent != null)
				_commandSentEvent(this, new Pop3CommandSentEventArgs(line));
		}

		// add item to event log and raise ResponseRead event
		internal void WriteAndRaiseResponseRead(string line)
		{
			if (LogWriter != null)
				Log(LogLevel.Info, Pop3LogCategory.Response, line);

			if (_responseReadEvent != null)
				_responseReadEvent(this, new Pop3ResponseReadEventArgs(line));
		}

		/// <summary>
		/// The level is checked before formatting, so disabled log levels cost only the comparison.
		/// </summary>
		internal void Log(LogLevel level, Pop3LogCategory category, string message, byte[] bytes, int offset, int count)
		{
			if (LogWriter != null && LogWriter.Level <= level)
				LogWriter.Write(level, this.GetType(), InstanceId, category.ToString(), message, bytes, offset, count);
		}

		internal void Log(LogLevel level, Pop3LogCategory category, string message, params object[] parameters)
		{
			if (LogWriter != null && LogWriter.Level <= level)
			{
				string finalMessage;
				// With no parameters the message is not sent through String.Format, so braces in
				// server text cannot break it.
				if (parameters == null || parameters.Length == 0)
				{
					finalMessage = message;
				}
				else
				{
					finalMessage = String.Format(message, parameters);
				}
				LogWriter.Write(level, this.GetType(), InstanceId, category.ToString(), finalMessage);
			}
		}

		#endregion

		#endregion

		#region locking and state management

		// locks the object for the current operation
		private void CheckAsync()
		{
			// Re-entrant for the async worker: public methods called from inside a Begin operation
			// run on that worker thread and must not see Pending.
			lock (_sync)
			{
				if (_async != null)
				{
					if (_async.WorkerThread != Thread.CurrentThread)
					{
						Log(LogLevel.Error, Pop3LogCategory.Info, "Another operation is pending.");
						throw new Pop3Exception("Another operation is pending.", Pop3ExceptionStatus.Pending);
					}
					return;
				}

				// Lock checks come before the disposed check, so a disposed but locked instance
				// reports Pending.
				if (_locked)
				{
					Log(LogLevel.Error, Pop3LogCategory.Info, "Another operation is pending.");
					throw new Pop3Exception("Another operation is pending.", Pop3ExceptionStatus.Pending);
				}

				if (_state == Pop3State.Disposed)
					throw new ObjectDisposedException(Name, "Pop3 object was disposed.");

				_locked = true;
			}
		}

		// unlocks the object after the operation
		private void OperationComplete()
		{
			lock (_sync)
			{
				// During an async operation the lock belongs to EndInvoke, so nested public calls
				// leave it in place.
				if (_async != null)
					return;

				// An unlocked call is tolerated once disconnected, because DisposeMembers may
				// already have run; otherwise it means unbalanced locking.
				if (!_locked && _state != Pop3State.Disconnected)
				{
					Log(LogLevel.Error, Pop3LogCategory.Info, "Pop3 object is not locked.");
					throw new InvalidOperationException("Pop3 object is not locked.");
				}

				_locked = false;
				_aborting = false;
			}
		}

		// change transfer state and raise the transfer event
		private void SetTransferState(Pop3TransferState state)
		{
			// The test runs outside the lock, which is acceptable only because transfer state is
			// changed by the one thread holding the operation lock.
			if (_transferState == state)
				return;

			lock (_sync)
			{
				_transferState = state;
			}

			// Each state change raises a progress event with zero counts, marking the start and
			// end of a transfer.
			RaiseTransferEvent(0, 0);
		}

		// change session state and raise the state changed event
		private void SetState(Pop3State state)
		{
			if (_state == state)
				return;

			Pop3State oldState = _state;

			if (oldState == Pop3State.Disposed)
				throw new ObjectDisposedException(Name);

			// Allowed moves: from Disconnected only to Connecting or Disposed; Connecting only
			// from Disconnected; Sending only from Ready, so one command's reply must be read
			// before the next is sent.
			if (oldState == Pop3State.Disconnected)
			{
				if (state != Pop3State.Connecting && state != Pop3State.Disposed)
					throw new InvalidOperationException("Not connected to the server.");
			}
			else
			{
				if (state == Pop3State.Connecting)
					throw new InvalidOperationException("Already connected to the server.");

				if (state == Pop3State.Sending && oldState != Pop3State.Ready)
					throw new InvalidOperationException("Cannot send command to the server because the response for previous one was not received.");
			}

			_state = state;
			OnStateChanged(new Pop3StateChangedEventArgs(oldState, state));
		}

		private void CheckConnection()
		{
			if (!_connected)
				throw new InvalidOperationException("Not connected to the server.");
		}

		private void CheckAuthenticated()
		{
			CheckConnection();
			if (!_authenticated)
				throw new Pop3Exception("The operation cannot be performed before a successful login.", Pop3ExceptionStatus.LoginRequired);
		}

		// throws when the operation is being aborted
		private void CheckAbort()
		{
			lock (_sync)
			{
				if (_aborting)
					throw new Pop3Exception("The operation was aborted.", Pop3ExceptionStatus.OperationAborted);
			}
		}

		#endregion

		#region constructor and destructor

		/// <overloads>
		/// Initializes new instance of <see cref="Pop3"/> class.
		/// </overloads>
		/// <summary>
		/// Initializes new instance of <see cref="Pop3"/> class.
		/// </summary>
		public Pop3()
		{
			// WindowsCE test
			if (Environment.OSVersion.Platform == PlatformID.WinCE)
			{
				throw new NotSupportedException(Pop3Messages.WrongPlatform);
			}

			ResetMembers();
		}

		/// <summary>
		/// Releses the resources allocated by this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releses unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <b>true</b> to release both managed and unmanaged resources; <b>false</b> to release only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// The Disposed state is set under the lock before members are torn down, so a
			// concurrent operation fails on its next state check.
			lock (_sync)
			{
				if (_state != Pop3State.Disposed)
				{
					Pop3State oldState = _state;
					_state = Pop3State.Disposed;
					OnStateChanged(new Pop3StateChangedEventArgs(oldState, Pop3State.Disposed));
				}
			}

			if (disposing)
			{
				// Only the disposing path closes the socket; from the finalizer, other managed
				// objects may already be finalized, so fields are only cleared.
				DisposeMembers();
			}
			else
			{
				ResetMembers();
			}
		}

		private void DisposeMembers()
		{
			// Local copy because ResetMembers nulls _control.
			Pop3SocketWrapper control = _control;

			// close connection
			if (control != null)
			{
				control.Dispose();
			}

			_connected = false;
			SetTransferState(Pop3TransferState.None);

			// Skipped after Dispose: SetState would throw ObjectDisposedException, and the
			// Disposed state must stay.
			if (_state != Pop3State.Disposed)
			{
				SetState(Pop3State.Disconnected);
				ResetMembers();
			}
		}

		// reset members to the default values
		private void ResetMembers()
		{
			lock (_sync)
			{
				_control = null;
				_async = null;
				_locked = false;
				_aborting = false;
				_timerStart = 0;
				_connected = false;
				_authenticated = false;
				_extensions = null;
				// Empty array, not null, because Login calls Array.IndexOf on it without a null
				// test.
				_authTypes = new Pop3Authentication[0];
				_authTypesCopy = _authTypes;
				_timestamp = null;
				_ignoreInvalidEndings = false;
				_fixInvalidEndings = false;
				_top0only = false;
				_sizeList = null;
				_uidList = null;
				_uidTable = null;
				_messageCount = -1;
				_mailboxSize = -1;
				_multiline = -1;
				_total = 0;

				// session properties
				this.ServerName = null;
				this.ServerPort = 0;
				this.UserName = null;

				// welcome text
				_welcome = null;

				// connection secured
				_secured = false;
			}
		}

		/// <summary>
		/// Releases unmanaged resources and performs other cleanup operations before the
		/// <see cref="T:Rebex.Net.Pop3" /> is reclaimed by garbage collection.
		/// </summary>
		~Pop3()
		{
			Dispose(false);
		}

		#endregion

		#region timer management

		// start timeout timer
		private void StartTimer()
		{
			// While aborting, the clock is not restarted, so socket reads cannot push the abort
			// deadline back indefinitely.
			if (!_aborting)
				_timerStart = Environment.TickCount;
		}

		// check that the specified timeout was not exceeded
		// the timeout must be restarted after an operation which takes longer time to repeat
		internal void CheckTimeout()
		{
			lock (_sync)
			{
				// Both limits use the same start time; after Abort the shorter abort timeout
				// normally ends the wait first.
				int time = Environment.TickCount - _timerStart;

				if (_timeout > 0 && time > _timeout)
					throw new Pop3Exception("Timeout exceeded.", Pop3ExceptionStatus.Timeout);

				if (_aborting && _abortTimeout > 0 && time > _abortTimeout)
					throw new Pop3Exception("The operation was aborted.", Pop3ExceptionStatus.OperationAborted);
			}
		}

		#endregion

		#region internal methods (for Pop3SocketWrapper)

		internal bool IsAborting
		{
			get { return _aborting; }
		}

		// repeatedly checks for timeout while performing an asynchronous POP3 operation
		internal void AsyncWaitHandleWithTimeout(IAsyncResult ar)
		{
			// Polls every 50 ms so timeout and abort are noticed while blocked waiting for a
			// socket operation.
			while (!ar.AsyncWaitHandle.WaitOne(50, true))
			{
				CheckTimeout();
			}
		}

		#endregion

		#region private procedures

		// handles exception while ending async call
		private void HandleCallbackException(Exception e)
		{
			if (LogWriter != null)
				Log(LogLevel.Error, Pop3LogCategory.Info, e.ToString());

			// On a disposed instance the original error is wrapped to say why the operation
			// failed, except when it is already ObjectDisposedException. Every other exception is
			// left to the caller's rethrow.
			if (_state == Pop3State.Disposed && !(e is ObjectDisposedException))
				throw new Pop3Exception("Pop3 object was disposed while an operation was in progress.", e, Pop3ExceptionStatus.OperationFailure);
		}

		// BeginXxxx helper
		private IAsyncResult BeginInvoke(AsyncCallback callback, object state, MethodInfo api, params object[] args)
		{
			// A null args becomes a one-element array holding null, giving the worker one null
			// argument.
			if (args == null)
				args = new object[] { args };

			lock (_sync)
			{
				AsyncOp async;

				if (_locked)
					throw new Pop3Exception("Another operation is pending.", Pop3ExceptionStatus.Pending);

				if (_async != null)
					throw new Pop3Exception("Another operation is pending.", Pop3ExceptionStatus.Pending);

				if (_state == Pop3State.Disposed)
					throw new ObjectDisposedException(Name, "Pop3 object was disposed.");

				// prepare worker thread
				async = new AsyncOp(this, api, callback, state, args);
				// Work is started before _async is stored, but both happen inside the lock; code
				// that needs _async waits on _sync first.
				async.StartThread();

				_async = async;
				_locked = true;
				return _async;
			}
		}

		// EndXxxx helper
		private object EndInvoke(IAsyncResult asyncResult, MethodInfo api)
		{
			AsyncOp asyncOp = asyncResult as AsyncOp;

			// Rejects results from another instance or another Begin call. When _async is null
			// only the null and type checks apply, so a result whose lock was already cleared is
			// accepted again.
			if (asyncOp == null || api == null || _async != null && (object)asyncOp != (object)_async)
				throw new ArgumentException(
					String.Format(CultureInfo.InvariantCulture, "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", api.Name),
					"asyncResult"
				);

			// release pending call
			object result = asyncOp.EndInvoke(this, api);

			// The lock is released before rethrowing so the instance can be used again after a
			// failed async call.
			lock (_sync)
			{
				_async = null;
				_locked = false;
				_aborting = false;
			}

			// did EndWork return an error?
			Exception exception = result as Exception;
			if (exception != null)
			{
				Pop3Exception fae = exception as Pop3Exception;
				if (fae != null)
					throw new Pop3Exception(fae);

				// build new exception including the inner one
				throw new Pop3Exception("Asynchronous call exception.", exception, Pop3ExceptionStatus.AsyncError);
			}

			return result;
		}

		#endregion

		/// <overloads>
		/// Aborts current transaction and releases all resources locked by this object.
		/// </overloads>
		/// <summary>
		/// Aborts current synchronous operation and releases all resources locked by this object.
		/// </summary>
		/// <remarks>
		/// Calling this method is a no-operation if an operation is not in progress.
		/// </remarks>
		public void Abort()
		{
			lock (_sync)
			{
				// A no-op when idle, so a late Abort cannot cancel the next operation.
				if (!_locked)
					return;

				if (_aborting)
					return; // already in progress

				// start the timeout clock
				StartTimer();

				_aborting = true;
			}
		}

		#region public methods - internal helpers

		// send command and read the response
		private string ExecuteCommand(string command, bool multiline, bool handleResponse)
		{
			WriteCommand(command, null);
			string status;
			return SyncReadResponse(multiline, handleResponse, out status);
		}

		// send command (no-handle version)
		private string ExecuteCommand(string command, bool multiline)
		{
			WriteCommand(command, null);
			string status;
			return SyncReadResponse(multiline, false, out status);
		}

		// send command (logged in the specified form)
		private string ExecuteCommand(string command, string logCommand, bool multiline)
		{
			WriteCommand(command, logCommand);
			string status;
			return SyncReadResponse(multiline, false, out status);
		}

		// write to socket and update state
		private void WriteCommand(string command, string logCommand)
		{
			try
			{
				// change state
				SetState(Pop3State.Sending);

				StartTimer();

				// send command
				byte[] commandBytes = _encoding.GetBytes(command + "\r\n");
				// CRLF is added here, so callers pass commands without a line ending; the
				// configured Encoding also applies to credentials sent as commands.
				_control.Write(commandBytes);

				// logCommand lets credential exchanges be logged masked instead of in clear text.
				if (logCommand != null)
					WriteAndRaiseCommandSent(logCommand);
				else
					WriteAndRaiseCommandSent(command);

				// change state
				SetState(Pop3State.Reading);
			}
			catch (Pop3Exception pe)
			{
				// Only a closed connection tears the session down; other protocol errors keep it
				// usable.
				if (pe.Status == Pop3ExceptionStatus.ConnectionClosed)
				{
					DisposeMembers();
				}
				throw;
			}
			catch (SocketException se)
			{
				DisposeMembers();
				throw new Pop3Exception(se.Message, se, Pop3ExceptionStatus.SocketError);
			}
		}

		// read raw response line from the server
		private string ReadLine()
		{
			try
			{
				if (_state == Pop3State.Disposed)
					throw new ObjectDisposedException(Name);

				StartTimer();

				int count;
				return _control.ReadLine(out count);
			}
			catch (Pop3Exception pe)
			{
				if (pe.Status == Pop3ExceptionStatus.ConnectionClosed)
				{
					DisposeMembers();
				}
				throw;
			}
			catch (SocketException se)
			{
				DisposeMembers();
				throw new Pop3Exception(se.Message, se, Pop3ExceptionStatus.SocketError);
			}
		}

		// read response from the server and update state
		private string SyncReadResponse(bool multiline, bool handleResponse, out string cleanedResponse)
		{
			string response = ReadLine();

			WriteAndRaiseResponseRead(response);

			// Anything shorter than 2 characters cannot hold "+ " or a status keyword.
			if (response.Length < 2)
				throw new Pop3Exception("Invalid POP3 response.", Pop3ExceptionStatus.ServerProtocolViolation);

			// OK
			if (response[0] == '+')
			{
				// Accepts "+OK" as well as a bare "+ " continuation line, which SASL challenges
				// use.
				if (response.StartsWith("+OK"))
				{
					cleanedResponse = "+OK";
					response = response.Substring(3);
				}
				else if (response[1] == ' ')
				{
					cleanedResponse = "+";
					response = response.Substring(2);
				}
				else
				{
					throw new Pop3Exception("Invalid POP3 response.", Pop3ExceptionStatus.ServerProtocolViolation);
				}

				// change state
				if (!multiline)
				{
					SetState(Pop3State.Ready);
				}
				else
				{
					SetState(Pop3State.Downloading);
				}

				return response.Trim();
			}

			// ERROR
			if (response.StartsWith("-ERR"))
			{
				// Empty error text is replaced so the exception message is never blank.
				response = response.Substring(4).Trim();

				if (response.Length == 0)
					response = "Unknown error.";

				SetState(Pop3State.Ready);

				// With handleResponse, -ERR returns null instead of throwing;
				// LoadSupportedExtensions relies on this to treat a missing CAPA as "no
				// capabilities".
				if (handleResponse)
				{
					cleanedResponse = "-ERR";
					return null;
				}
				throw new Pop3Exception(response, Pop3ExceptionStatus.ProtocolError);
			}

			throw new Pop3Exception("Invalid POP3 response.", Pop3ExceptionStatus.ServerProtocolViolation);
		}

		// read dot-decoded response line (or multiline end) from the server and update state
		private string ReadResponse(out int count)
		{
			if (_state == Pop3State.Disposed)
				throw new ObjectDisposedException(Name);

			StartTimer();

			string response;

			try
			{
				response = _control.ReadLine(out count);
			}
			catch (Pop3Exception pe)
			{
				if (pe.Status == Pop3ExceptionStatus.ConnectionClosed)
				{
					DisposeMembers();
				}
				throw;
			}
			catch (SocketException se)
			{
				DisposeMembers();
				throw new Pop3Exception(se.Message, se, Pop3ExceptionStatus.SocketError);
			}

			// An empty line inside a multiline body counts as a protocol violation here.
			if (response.Length == 0)
				throw new Pop3Exception("Invalid POP3 response.", Pop3ExceptionStatus.ServerProtocolViolation);

			// end of multiline response
			if (response[0] == '.')
			{
				// A lone "." ends the multiline reply and returns the session to Ready; null is
				// the end signal for callers.
				if (response.Length == 1)
				{
					// not waiting for response any more
					SetState(Pop3State.Ready);
					return null;

				}
				// escape eventual dots (".." -> ".")
				return response.Substring(1);
			}

			return response;
		}

		// reads the response from the server and writes to output stream
		private long ProcessResponseStream(Stream output)
		{
			long count;

			try
			{
				// change state
				SetTransferState(Pop3TransferState.Downloading);

				// wrap network stream to nice-unpacked stream
				// ('+OK' already read, final '.' NOT read)
				DestuffingStream newOutput = new DestuffingStream(output);
				// Repair of broken line endings is only asked for when the greeting names the
				// server version that needs it.
				newOutput.FixInvalidEndings = _fixInvalidEndings;

				count = 0;
				do
				{
					if (_state == Pop3State.Disposed)
						throw new ObjectDisposedException(Name);

					StartTimer();

					// Bare-LF tolerance comes from the greeting check or from the caller's Options
					// flag.
					int partialCount = _control.Read(newOutput, _ignoreInvalidEndings || ((_options & Pop3Options.IgnoreInvalidEndings) != 0));
					count += partialCount;
					// Progress is raised only for chunks that carried data.
					if (partialCount > 0)
						RaiseTransferEvent(count, partialCount);

				} while (!newOutput.EndOfStream);

				// change state
				SetTransferState(Pop3TransferState.None);
				// Ready is set only after the terminating line, so a failed transfer leaves the
				// session unusable for new commands.
				SetState(Pop3State.Ready);

				// close without closing underlying stream
				newOutput.Flush();
				// Finish completes the wrapper without closing the caller's stream.
				newOutput.Finish();

				return count;
			}
			catch (Pop3Exception pe)
			{
				if (pe.Status == Pop3ExceptionStatus.ConnectionClosed)
				{
					DisposeMembers();
				}
				SetTransferState(Pop3TransferState.None);
				throw;
			}
			catch (SocketException se)
			{
				DisposeMembers();
				throw new Pop3Exception(se.Message, se, Pop3ExceptionStatus.SocketError);
			}
			catch
			{
				SetTransferState(Pop3TransferState.None);
				throw;
			}
		}

		#endregion

		/// <summary>
		/// Connects to the server using the default POP3 port.
		/// </summary>
		/// <param name="serverName">
		/// The server host name or IP address.
		/// </param>
		/// <returns>
		/// The welcome message provided by the POP3 server.
		/// </returns>
		public string Connect(string serverName)
		{
			return Connect(serverName, DefaultPort);
		}

		/// <summary>
		/// Connects to the server using an unsecured connection.
		/// </summary>
		/// <param name="serverName">
		/// The server host name or IP address.
		/// </param>
		/// <param name="serverPort">
		/// The server port.
		/// </param>
		/// <returns>
		/// The welcome message provided by the POP3 server.
		/// </returns>
		public string Connect(string serverName, int serverPort)
		{
			return Connect(serverName, serverPort, null, Pop3Security.Unsecure);
		}

		/// <overloads>
		/// Connects to the server and switches to upgraded secure layer if the <b>security</b> parameter is
		/// <see cref="F:Rebex.Net.Pop3Security.Implicit" /> or <b>security</b> is <see cref="F:Rebex.Net.Pop3Security.Explicit" />.
		/// </overloads>
		/// <summary>
		/// Connects to the server and secures the connection as specified by the <b>security</b> parameter.
		/// </summary>
		/// <param name="serverName">
		/// The server host name or IP address.
		/// </param>
		/// <param name="serverPort">
		/// The server port (usually - <see cref="F:Rebex.Net.Pop3.DefaultPort" /> / <see cref="F:Rebex.Net.Pop3.DefaultImplicitSslPort" />).
		/// </param>
		/// <param name="parameters">
		/// A <see cref="T:Rebex.Net.TlsParameters" /> that is used to negotiate TLS/SSL if <b>security</b> is not
		/// <see cref="F:Rebex.Net.Pop3Security.Unsecure" />. Can be <c>null</c>.
		/// </param>
		/// <param name="security">
		/// If set to <see cref="F:Rebex.Net.Pop3Security.Explicit" />, TLS/SSL
		/// session is negotiated via STLS command before authentication.
		/// If set to <see cref="F:Rebex.Net.Pop3Security.Implicit" />, TLS/SSL negotiation is performed immediately
		/// after TCP connection establishment.
		/// If set to <see cref="F:Rebex.Net.Pop3Security.Unsecure" />, all communication is performed in clear text.
		/// </param>
		/// <returns>
		/// The welcome message provided by the POP3 server.
		/// </returns>
		/// <seealso cref="M:Rebex.Net.Pop3.Secure(Rebex.Net.TlsParameters)" />
		/// <seealso cref="F:Rebex.Net.Pop3Security.Explicit" />
		/// <seealso cref="F:Rebex.Net.Pop3Security.Implicit" />
		/// <seealso cref="F:Rebex.Net.Pop3Security.Unsecure" />
		public string Connect(string serverName, int serverPort, TlsParameters parameters, Pop3Security security)
		{
			if (serverName == null)
				throw new ArgumentNullException("serverName");

			// The name is trimmed before validation and storage, so " host " connects to "host".
			serverName = serverName.Trim();

			if (serverName.Length == 0)
				throw new ArgumentException("Hostname cannot be empty.", "serverName");

			if (Uri.CheckHostName(serverName) == UriHostNameType.Unknown)
				throw new ArgumentException("Hostname is invalid.", "serverName");

			if (serverPort < 1 || serverPort > 65535)
				throw new ArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");

			// Arguments are checked before the lock is taken, so bad input never leaves the
			// instance locked.
			CheckAsync();

			try
			{
				try
				{
					SetState(Pop3State.Connecting);
					StartTimer();

					Log(LogLevel.Info, Pop3LogCategory.Info, "Connecting to {0}:{1} using {2} {3}.", serverName, serverPort, Name, this.GetType().Assembly.GetName().Version);

					// proxy
					if (_factory != null)
						Log(LogLevel.Info, Pop3LogCategory.Info, "Using proxy {0}.", _factory);

					// init control object
					_control = new Pop3SocketWrapper(this, _factory, serverName, serverPort);

					this.ServerName = serverName;
					this.ServerPort = serverPort;

					// implicit mode
					if (security == Pop3Security.Implicit)
					{
						_control.InstallTlsDebugHandler(_tlsDebugLevel, _tlsDebugEvent);
						// Caller parameters are cloned so filling in CommonName does not change
						// the caller's object.
						if (parameters == null)
							parameters = new TlsParameters();
						else
							parameters = (TlsParameters)parameters.Clone();

						// An empty CommonName defaults to the host name.
						if (parameters.CommonName == null || parameters.CommonName.Length == 0)
							parameters.CommonName = this.ServerName;
						_control.SwitchToSecureChannel(parameters);
						_secured = true;
					}

					// change state
					SetState(Pop3State.Reading);

					// read welcome
					string status;
					_welcome = SyncReadResponse(false, false, out status);

					// server specifics
					_ignoreInvalidEndings = _welcome.IndexOf("Exchange Server") >= 0;
					_fixInvalidEndings = _welcome.IndexOf("Exchange 2000") >= 0;
					_top0only = _welcome.IndexOf("I&ES Mail Server") >= 0;

					// APOP timestamp
					Regex re = new Regex("(<[^>]+>)");
					Match match = re.Match(_welcome);
					if (match.Success && match.Groups.Count == 2)
					{
						_timestamp = match.Groups[1].Value;
						// "<>" and shorter matches yield no timestamp, so APOP is not offered.
						if (_timestamp.Length <= 2)
							_timestamp = null;
					}

					// probe for extensions
					LoadSupportedExtensions();

					// Connected is set only after CAPA succeeds; on any earlier failure the catch
					// blocks dispose the session.
					_connected = true;

					// Explicit TLS runs after _connected is set because SecureInternal issues
					// commands on a live session.
					if (security == Pop3Security.Explicit)
						SecureInternal(parameters);

					OperationComplete();

					return _welcome;
				}
				catch (SocketException se)
				{
					DisposeMembers();
					throw new Pop3Exception(se.Message, se, Pop3ExceptionStatus.SocketError);
				}
				catch (ProxySocketException pse)
				{
					DisposeMembers();
					Pop3ExceptionStatus status;
					switch (pse.Status)
					{
						case ProxySocketExceptionStatus.ConnectFailure:
							status = Pop3ExceptionStatus.ConnectFailure;
							break;
						case ProxySocketExceptionStatus.NameResolutionFailure:
							status = Pop3ExceptionStatus.NameResolutionFailure;
							break;
						case ProxySocketExceptionStatus.ProxyNameResolutionFailure:
							status = Pop3ExceptionStatus.ProxyNameResolutionFailure;
							break;
						case ProxySocketExceptionStatus.ConnectionClosed:
							status = Pop3ExceptionStatus.ConnectionClosed;
							break;
						default:
							status = Pop3ExceptionStatus.SocketError;
							break;
					}
					throw new Pop3Exception(pse.Message, pse, status);
				}
				catch
				{
					// Every other failure is cleaned up too, so a failed Connect leaves the
					// instance Disconnected and reusable.
					DisposeMembers();
					throw;
				}
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
		}

		/// <summary>
		/// Gracefully ends a POP3 session with the <b>QUIT</b> command. All messages marked as deleted are removed.
		/// </summary>
		/// <returns>
		/// The response returned by the POP3 server.
		/// </returns>
		public string Disconnect()
		{
			return Disconnect(false);
		}

		/// <summary>
		/// Gracefully ends a POP3 session with the <b>QUIT</b> command.
		/// </summary>
		/// <param name="rollbackChanges">
		/// <c>true</c> means that applied changes (e.g. message deleting) will be undone before session ending;
		/// <c>false</c> means that applied changes will be applied.
		/// </param>
		/// <returns>
		/// The response returned by the POP3 server.
		/// </returns>
		/// <exception cref="T:System.ObjectDisposedException">
		///  Instance of the <see cref="T:Rebex.Net.Pop3" /> class has been disposed.
		/// </exception>
		public string Disconnect(bool rollbackChanges)
		{
			CheckAsync();

			try
			{
				// we can call already unlocked
				if (State == Pop3State.Disconnected)
				{
					OperationComplete();
					return "";
				}

				try
				{
					// QUIT is sent only when idle; mid-transfer or mid-reply the connection is
					// just closed.
					if (_state == Pop3State.Ready)
					{
						// rollback changes
						if (rollbackChanges && _authenticated)
							ExecuteCommand("RSET", false);

						// send QUIT
						return ExecuteCommand("QUIT", true);
					}
				}
				catch (InvalidOperationException)
				{
					// ignore...
				}
				catch (Pop3Exception)
				{
					// ignore...
				}
				finally
				{
					DisposeMembers();
				}
				return "";
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
		}

		#region internal methods

		// returns capability (parameter, if it exists)
		private string GetSupportedExtension(string name)
		{
			// Matches a whole capability line by name; group 1 holds the text after the first
			// space. Example: "SASL PLAIN LOGIN" with name "SASL" gives "PLAIN LOGIN". The name is
			// inserted as a regex pattern without escaping.
			Regex re = new Regex(String.Format(CultureInfo.InvariantCulture, @"^{0}(?:\x20(.*))?$", name),
				RegexOptions.IgnoreCase | RegexOptions.Multiline);

			Match match = re.Match(_extensions);
			if (!match.Success)
				return null;

			// A capability with no parameter yields an empty string; null means it is absent.
			return match.Result("$1");
		}

		// discovers supported functions by CAPA command
		private void LoadSupportedExtensions()
		{
			// try "CAPA" command (as specified in RFC 2449)
			string capa = ExecuteCommand("CAPA", true, true);
			ArrayList auths = new ArrayList();
			auths.Add(Pop3Authentication.ClearText);

			bool disableApopCramMD5 = false;

			// server specifics
			disableApopCramMD5 |= (capa == null && _welcome.EndsWith(@">"));
			disableApopCramMD5 |= (capa == null && _welcome.StartsWith(@"Microsoft Windows POP3 Service"));
			disableApopCramMD5 |= (capa == null && _welcome.StartsWith(@"Lotus Notes POP3 server version X2.0"));

			if (capa == null)
			{
				// Empty string, not null, so later regex lookups simply find nothing.
				_extensions = String.Empty;
			}
			else
			{
				int count;
				string line;
				long done = 0;

				StringBuilder sb = new StringBuilder();

				while ((line = ReadResponse(out count)) != null)
				{
					if (count > 0)
					{
						done += count;
						RaiseTransferEvent(done, count);
					}

					sb.Append(line);
					// Lines are joined with '\n' so the Multiline regex anchors match each
					// capability on its own.
					sb.Append('\n');
				}
				_extensions = sb.ToString();

				// parse authentication methods
				string vendor = GetSupportedExtension("IMPLEMENTATION");
				string authLine;
				// This vendor lists mechanisms under AUTH instead of SASL, and APOP is withheld
				// for it.
				if (vendor == "QuarkMail Server")
				{
					authLine = GetSupportedExtension("AUTH");
					disableApopCramMD5 = true;
				}
				else
				{
					authLine = GetSupportedExtension("SASL");
				}

				if (authLine != null)
				{
					// Padding with spaces lets whole-word tests such as " PLAIN " avoid matching
					// mechanism names that merely contain the word.
					authLine = " " + authLine.ToUpper(CultureInfo.InvariantCulture) + " ";
					if (authLine.IndexOf(" CRAM-MD5 ") >= 0)
						auths.Add(Pop3Authentication.CramMD5);
					if (authLine.IndexOf(" DIGEST-MD5 ") >= 0)
						auths.Add(Pop3Authentication.DigestMD5);
					// PLAIN and LOGIN are left out for this vendor even when advertised.
					if (authLine.IndexOf(" PLAIN ") >= 0 && vendor != "Ipswitch_IMail_8.0")
						auths.Add(Pop3Authentication.Plain);
					if (authLine.IndexOf(" LOGIN ") >= 0 && vendor != "Ipswitch_IMail_8.0")
						auths.Add(Pop3Authentication.Login);
					if (authLine.IndexOf(" NTLM ") >= 0)
						auths.Add(Pop3Authentication.Ntlm);
					if (authLine.IndexOf(" GSSAPI ") >= 0)
						auths.Add(Pop3Authentication.GssApi);
				}
			}

			// APOP is put first in the list when offered; Auto login uses its own order, not this
			// one.
			if (_timestamp != null && !disableApopCramMD5)
				auths.Insert(0, Pop3Authentication.APop);

			_authTypes = (Pop3Authentication[])auths.ToArray(typeof(Pop3Authentication));
			// Rebuilt after every CAPA, including the second one sent after STLS.
			_authTypesCopy = (Pop3Authentication[])_authTypes.Clone();
		}

		#endregion

		/// <overloads>
		/// Switches an insecure POP3 connection to a secure connection using the Transport Layer Security protocol.
		/// </overloads>
		/// <summary>
		/// Switches an insecure POP3 connection to a secure connection using the Transport Layer Security protocol.
		/// </summary>
		/// <param name="parameters">
		/// The parameters to initialize TLS/SSL session.
		/// 
		/// Set <c>parameters</c> to <c>null</c> to use default options.
		/// </param>
		/// <exception cref="T:System.InvalidOperationException">
		/// The security operation is not supported by the server or component is not connected to the server.
		/// </exception>
		public void Secure(TlsParameters parameters)
		{
			CheckAsync();
			try
			{
				CheckConnection();
				SecureInternal(parameters);
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Switches an insecure POP3 connection to a secure connection using the Transport Layer Security protocol.
		/// </summary>
		/// <exception cref="T:System.InvalidOperationException">
		/// The security operation is not supported by the server or component is not connected to the server.
		/// </exception>
		public void Secure()
		{
			Secure(null);
		}

		private void SecureInternal(TlsParameters parameters)
		{
			// With null parameters the host name is used directly; caller-supplied parameters are
			// not cloned here, so their empty CommonName is filled in on the caller's object.
			if (parameters == null)
			{
				parameters = new TlsParameters();
				parameters.CommonName = this.ServerName;
			}

			// The debug handler is installed before the handshake so handshake messages reach
			// TlsDebug.
			_control.InstallTlsDebugHandler(_tlsDebugLevel, _tlsDebugEvent);
			// The server must accept STLS before the handshake; a -ERR throws here and the
			// connection stays in plain text.
			ExecuteCommand("STLS", false, false);

			if (parameters.CommonName == null || parameters.CommonName.Length == 0)
				parameters.CommonName = this.ServerName;

			_control.SwitchToSecureChannel(parameters);

			// probe for extensions
			LoadSupportedExtensions();

			_secured = true;
		}

		#region privates

		// count hashcode
		private static string GetMD5Hash(byte[] firstPart, byte[] secondPart)
		{
			byte[] all = new byte[secondPart.Length + firstPart.Length];
			Array.Copy(secondPart, 0, all, 0, secondPart.Length);
			Array.Copy(firstPart, 0, all, secondPart.Length, firstPart.Length);
			using (MD5 md5 = MD5.Create())
			{
				byte[] md5Hash = md5.ComputeHash(all);
				return BitConverter.ToString(md5Hash).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
			}
		}

		// performs the authentication using the specified method
		private void NormalLogin(string userName, string password, Pop3Authentication method, GssApiProvider provider)
		{
			string user = userName;
			string response;

			switch (method)
			{
				case Pop3Authentication.APop:
					{
						string hash;
						// Without a timestamp "-" is sent as the digest, so the server refuses the
						// login instead of the client throwing.
						if (_timestamp == null)
							hash = "-";
						else
							hash = GetMD5Hash(_encoding.GetBytes(password), _encoding.GetBytes(_timestamp));
						ExecuteCommand("APOP " + user + " " + hash, false, false);
						break;
					}

				case Pop3Authentication.Plain:
					{
						ExecuteCommand("AUTH PLAIN", false, false);
						// PLAIN message is authzid, NUL, user, NUL, password, with an empty
						// authzid, in Base64.
						string data = "\0" + user + "\0" + password;
						byte[] dataBytes = _encoding.GetBytes(data);
						data = Convert.ToBase64String(dataBytes, 0, dataBytes.Length);
						// The log shows asterisks of the same length as the Base64 text.
						ExecuteCommand(data, "".PadRight(data.Length, '*'), false);
						break;
					}

				case Pop3Authentication.Login:
					{
						ExecuteCommand("AUTH LOGIN", false, false);
						byte[] userBytes = _encoding.GetBytes(user);
						user = Convert.ToBase64String(userBytes, 0, userBytes.Length);
						ExecuteCommand(user, "".PadRight(user.Length, '*'), false);
						byte[] passwordBytes = _encoding.GetBytes(password);
						password = Convert.ToBase64String(passwordBytes, 0, passwordBytes.Length);
						ExecuteCommand(password, "".PadRight(password.Length, '*'), false);
						break;
					}

				case Pop3Authentication.DigestMD5:
					try
					{
						response = ExecuteCommand("AUTH DIGEST-MD5", false, false);
						// The Base64 challenge after "+ " goes to the authenticator; "pop3" is the
						// service name in the digest.
						DigestMd5Authenticator digest = new DigestMd5Authenticator(response, "pop3");
						string answer = digest.GetResponse(user, password);
						answer = ExecuteCommand(answer, false);
						// Mutual authentication: the server's rspauth must check out before the
						// empty final reply is sent.
						if (!digest.ValidateServerResponse(answer))
							throw new Pop3Exception("Bad DIGEST-MD5 response was received from the server.", Pop3ExceptionStatus.OperationFailure);
						ExecuteCommand("", false);
					}
					catch (CryptographicException ce)
					{
						throw new Pop3Exception(ce.Message, ce, Pop3ExceptionStatus.OperationFailure);
					}
					break;

				case Pop3Authentication.CramMD5:
					{
						// Gives "MD5" from the enum name, so the command sent is "AUTH CRAM-MD5".
						string variant = method.ToString().Substring(4);
						response = ExecuteCommand("AUTH CRAM-" + variant, false, false);
						byte[] challenge = Convert.FromBase64String(response);
						HmacMd5 hmac = new HmacMd5(_encoding.GetBytes(password));
						byte[] digest = hmac.ComputeHash(challenge);
						string hex = BitConverter.ToString(digest).Replace("-", "").ToLower(CultureInfo.InvariantCulture);
						// CRAM-MD5 reply is "user hexdigest" in Base64, where the digest is
						// HMAC-MD5 of the challenge keyed with the password.
						byte[] answerBytes = _encoding.GetBytes(user + " " + hex);
						string answer = Convert.ToBase64String(answerBytes, 0, answerBytes.Length);
						ExecuteCommand(answer, false);
						break;
					}

				case Pop3Authentication.ClearText:
					ExecuteCommand("USER " + user, false);
					// The password is sent in clear text; only the log line is masked.
					ExecuteCommand("PASS " + password, "PASS " + "".PadRight(password.Length, '*'), false);
					break;

				case Pop3Authentication.Ntlm:
				case Pop3Authentication.GssApi:
					{
						Log(LogLevel.Debug, Pop3LogCategory.Info, "Attempting {0} authentication.", method.ToString().ToUpper(CultureInfo.InvariantCulture));

						SspiAuthentication auth = null;
						try
						{
							if (method == Pop3Authentication.Ntlm)
							{
								// With null user and password, as from Login(method), SSPI uses
								// the current Windows credentials.
								auth = new SspiAuthentication("NTLM", SspiCredentialUsage.Outbound, SspiDataRepresentation.Native, this.ServerName, (SspiRequirements)0, user, password, null);
								ExecuteCommand("AUTH NTLM", false);
							}
							else
							{
								if (provider == null)
									provider = GssApiProvider.GetSspiProvider("Negotiate", null, user, password, null);

								string package = provider.GetParameter(0) as string;
								string target = provider.GetParameter(1) as string;
								user = provider.GetParameter(2) as string;
								password = provider.GetParameter(3) as string;
								string domain = provider.GetParameter(4) as string;

								// Kerberos needs a service principal; for example host
								// "mail.example" gives "pop3/mail.example". NTLM needs none.
								if (target == null && package != "NTLM")
									target = "pop3/" + this.ServerName;

								auth = new SspiAuthentication(package, SspiCredentialUsage.Outbound, SspiDataRepresentation.Network, target, SspiRequirements.Connection | SspiRequirements.Integrity, user, password, domain);
								ExecuteCommand("AUTH GSSAPI", false);
							}

							byte[] input = null;
							byte[] output;
							bool complete;
							string status;
							while (true)
							{
								// The token loop: send each client token (an empty line when there
								// is none), then feed the server's decoded challenge back until
								// SSPI reports completion.
								output = auth.GetNextMessage(input, out complete);
								if (output != null)
									WriteCommand(Convert.ToBase64String(output, 0, output.Length), null);
								else
									WriteCommand("", null);

								response = SyncReadResponse(false, false, out status);
								if (complete)
									break;

								input = Convert.FromBase64String(response);
							}

							// security layer negotiation
							if (status != "+OK")
							{
								input = Convert.FromBase64String(response);
								int qop;
								input = auth.Unwrap(input, out qop);
								output = new byte[4];
								output[0] = 1;
								qop = -2147483647;
								output = auth.Wrap(output, qop, out complete);
								ExecuteCommand(Convert.ToBase64String(output, 0, output.Length), false);
							}
						}
						finally
						{
							if (auth != null)
								auth.Dispose();
						}
						break;
					}

				default:
					throw new Pop3Exception("Unknown authentication method.", Pop3ExceptionStatus.OperationFailure);
			}

			// Set only after all exchanges succeed, so a failed login leaves the session
			// unauthenticated for a retry.
			this.UserName = userName;
			_authenticated = true;
		}

		#endregion

		/// <overloads>
		/// Executes the authentication.
		/// </overloads>
		/// <summary>
		/// Executes the specified type of authentication that does not require user name and password.
		/// </summary>
		/// <param name="method">
		/// The type of authentication
		/// (can be <see cref="F:Rebex.Net.Pop3Authentication.Auto" />, <see cref="F:Rebex.Net.Pop3Authentication.Ntlm" />
		///  or <see cref="F:Rebex.Net.Pop3Authentication.GssApi" />).
		/// </param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress, not connected to the server, already authenticated.
		/// </exception>
		public void Login(Pop3Authentication method)
		{
			// Auto prefers GSSAPI over NTLM; if neither is advertised, method stays Auto and is
			// rejected just below.
			if (method == Pop3Authentication.Auto)
			{
				if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.GssApi, 0, _authTypes.Length) >= 0)
					method = Pop3Authentication.GssApi;
				else if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.Ntlm, 0, _authTypes.Length) >= 0)
					method = Pop3Authentication.Ntlm;
			}

			// Checked before the lock, so the wrong method overload fails without touching session
			// state.
			if (method != Pop3Authentication.Ntlm && method != Pop3Authentication.GssApi)
				throw new Pop3Exception(
					String.Format("You have to specify username and password for '{0}' authentication method.", method),
					Pop3ExceptionStatus.OperationFailure);

			CheckAsync();
			try
			{

				CheckConnection();

				if (_authenticated)
					throw new InvalidOperationException("Already authenticated.");

				if (Array.IndexOf<Pop3Authentication>(_authTypes, method, 0, _authTypes.Length) < 0)
					throw new Pop3Exception(
						String.Format(
							CultureInfo.InvariantCulture,
							"Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.",
							method
						),
						Pop3ExceptionStatus.OperationFailure
					);

				NormalLogin(null, null, method, null);
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Performs GSS-API authentication using specified authentication provider.
		/// </summary>
		/// <param name="provider">
		/// The authentication data provider (can be <see cref="T:Rebex.Net.GssApiProvider" />).
		/// </param>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress, not connected to the server, already authenticated.
		/// </exception>
		public void Login(GssApiProvider provider)
		{
			CheckAsync();

			try
			{
				CheckConnection();

				if (_authenticated)
					throw new InvalidOperationException("Already authenticated.");

				if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.GssApi, 0, _authTypes.Length) < 0)
					throw new Pop3Exception(
						String.Format(
							CultureInfo.InvariantCulture,
							"Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.",
							Pop3Authentication.GssApi
						),
						Pop3ExceptionStatus.OperationFailure
					);

				NormalLogin(null, null, Pop3Authentication.GssApi, provider);
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Performs an authentication using the best available method.
		/// </summary>
		/// <param name="userName">
		/// A user name to get mailbox access.
		/// </param>
		/// <param name="password">
		/// A password associated with the user name to get mailbox access.
		/// </param>
		public void Login(string userName, string password)
		{
			Login(userName, password, Pop3Authentication.Auto);
		}

		/// <summary>
		/// Performs an authentication using optional method.
		/// </summary>
		/// <param name="userName">
		/// A user name to get mailbox access.
		/// </param>
		/// <param name="password">
		/// A password associated with the user name to get mailbox access.
		/// </param>
		/// <param name="method">
		/// The type of authentication
		/// (can be <see cref="F:Rebex.Net.Pop3Authentication.Auto" />, <see cref="F:Rebex.Net.Pop3Authentication.APop" />
		///  or <see cref="F:Rebex.Net.Pop3Authentication.Plain" />).
		/// </param>
		/// <seealso cref="T:Rebex.Net.Pop3" />
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server, already authenticated,
		/// another operation is in progress, the specified authentication type is not supported by the server.
		/// </exception>
		public void Login(string userName, string password, Pop3Authentication method)
		{
			if (userName == null)
				throw new ArgumentNullException("userName");
			// Whitespace-only user names and passwords are rejected, though untrimmed values are
			// what get sent.
			if (userName.Trim().Length == 0)
				throw new ArgumentException("String cannot have zero length.", "userName");
			if (password == null)
				throw new ArgumentNullException("password");
			if (password.Trim().Length == 0)
				throw new ArgumentException("String cannot have zero length.", "password");
			CheckAsync();

			try
			{

				CheckConnection();

				if (_authenticated)
					throw new InvalidOperationException("Already authenticated.");

				// default authentication
				if (method == Pop3Authentication.Auto)
				{
					// Auto order: CRAM-MD5, DIGEST-MD5, APOP, PLAIN, LOGIN, then USER/PASS. NTLM
					// and GSSAPI are never picked here because they ignore the given credentials.
					if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.CramMD5, 0, _authTypes.Length) >= 0)
					{
						NormalLogin(userName, password, Pop3Authentication.CramMD5, null);
						return;
					}
					if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.DigestMD5, 0, _authTypes.Length) >= 0)
					{
						NormalLogin(userName, password, Pop3Authentication.DigestMD5, null);
						return;
					}
					if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.APop, 0, _authTypes.Length) >= 0)
					{
						NormalLogin(userName, password, Pop3Authentication.APop, null);
						return;
					}
					if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.Plain, 0, _authTypes.Length) >= 0)
					{
						NormalLogin(userName, password, Pop3Authentication.Plain, null);
						return;
					}
					if (Array.IndexOf<Pop3Authentication>(_authTypes, Pop3Authentication.Login, 0, _authTypes.Length) >= 0)
					{
						NormalLogin(userName, password, Pop3Authentication.Login, null);
						return;
					}
					NormalLogin(userName, password, Pop3Authentication.ClearText, null);
					return;
				}

				// APOP is allowed whenever the timestamp is known
				if (method != Pop3Authentication.APop || _timestamp == null)
				{
					if (Array.IndexOf<Pop3Authentication>(_authTypes, method, 0, _authTypes.Length) < 0)
						throw new Pop3Exception(
							String.Format(
								CultureInfo.InvariantCulture,
								"Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.",
								method
							),
							Pop3ExceptionStatus.OperationFailure
						);
				}

				NormalLogin(userName, password, method, null);
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		// helper method (RETR / TOP) with stream
		private long RetrieveMessage(int sequenceNumber, Stream output)
		{
			if (output == null)
				throw new ArgumentNullException("output");

			if (!output.CanWrite)
				throw new IOException("Stream is not writable.");

			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			CheckAsync();

			try
			{
				CheckAuthenticated();

				// For servers whose greeting starts with "Gpop ", "TOP n 99999999" fetches the
				// message instead of RETR, unless Options turns this off.
				bool useGmailWorkaround = _welcome.StartsWith("Gpop ", StringComparison.InvariantCultureIgnoreCase);
				if (useGmailWorkaround && ((_options & Pop3Options.DisableGmailRetrieveWorkaround) != 0))
					useGmailWorkaround = false;

				string command;
				if (useGmailWorkaround)
					command = "TOP " + sequenceNumber + " 99999999";
				else
					command = "RETR " + sequenceNumber;

				ExecuteCommand(command, true);
				return ProcessResponseStream(output);
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		// get message count and mailbox size (only if at least one is unknown)
		private void GetStat(out int count, out long size)
		{
			CheckAsync();

			try
			{
				CheckAuthenticated();

				// STAT only runs when the cache is unknown; DELE and RSET reset it to -1.
				if (_messageCount < 0 || _mailboxSize < 0)
				{
					CheckAuthenticated();
					string stat = ExecuteCommand("STAT", false);
					Pop3ResponseParser.ParseNumberAndLength(stat, out _messageCount, out _mailboxSize);
				}

				count = _messageCount;
				size = _mailboxSize;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets the number of messages in the mailbox.
		/// </summary>
		/// <returns>
		/// The number of messages.
		/// </returns>
		public int GetMessageCount()
		{
			// Cached values are read without the lock; only a cache miss takes it through GetStat.
			int count = _messageCount;
			if (count < 0)
			{
				long size;
				GetStat(out count, out size);
			}
			return count;
		}

		/// <summary>
		/// Gets the total size of the mailbox in bytes.
		/// </summary>
		/// <returns>
		/// The mailbox size.
		/// </returns>
		public long GetMailboxSize()
		{
			int count;
			long size = _mailboxSize;
			if (size < 0)
			{
				GetStat(out count, out size);
			}
			return size;
		}

		/// <summary>
		/// Undeletes all messages in the mailbox that were marked as deleted.
		/// </summary>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		public void Undelete()
		{
			CheckAsync();

			try
			{
				CheckAuthenticated();
				ExecuteCommand("RSET", false);

				// undelete stat
				_messageCount = -1;
				_mailboxSize = -1;

				_uidList = null;
				_uidTable = null;

				_sizeList = null;

			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Marks specified message number for deletion.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <remarks>
		/// To actualy delete the message, the POP3 session must be closed via <see cref="M:Rebex.Net.Pop3.Disconnect" />.
		/// </remarks>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		public void Delete(int sequenceNumber)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			CheckAsync();

			try
			{
				CheckAuthenticated();
				// DELE hides the message for the rest of the session; it is removed only when QUIT
				// ends it.
				ExecuteCommand("DELE " + sequenceNumber, false);

				// invalidate stat
				_messageCount = -1;
				_mailboxSize = -1;

				// remove references to this item from the unique id list
				if (_uidList != null)
				{
					// Sequence numbers of the other messages do not change after DELE, so only
					// this entry is removed from the caches.
					Pop3MessageInfo mm = _uidTable[sequenceNumber] as Pop3MessageInfo;
					if (mm != null)
					{
						_uidTable.Remove(sequenceNumber);
						_uidList.Remove(mm);
					}
				}

				// remove references to this item from the size list
				if (_sizeList != null)
				{
					for (int item = 0; item < _sizeList.Count; item++)
					{
						Pop3MessageInfo mm = (Pop3MessageInfo)_sizeList[item];
						if (mm.SequenceNumber == sequenceNumber)
						{
							_sizeList.RemoveAt(item);
							// The index is stepped back so the element that moved into this slot
							// is checked too.
							item--;
						}
					}
				}
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <overloads>
		/// Gets the collection of e-mail messages on the server.
		/// </overloads>
		/// <summary>
		/// Gets the collection of e-mail messages on the server with basic information.
		/// </summary>
		/// <returns>
		/// List of e-mail messages.
		/// </returns>
		public Pop3MessageCollection GetMessageList()
		{
			return GetMessageList(Pop3ListFields.Fast);
		}

		/// <summary>
		/// Gets the collection of e-mail messages on the server.
		/// </summary>
		/// <param name="fields">
		/// A <see cref="T:Rebex.Net.Pop3ListFields" /> enumeration value that specifies which information is retrieved.
		/// </param>
		/// <returns>
		/// List of e-mail messages with requested information.
		/// </returns>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		/// <example>
		/// The following example retrieves first 10 subject lines from the e-mail messages.
		/// <code>
		/// using System;
		/// using System.Text;
		/// using Rebex.Net;
		/// using Rebex.Mail;
		/// 
		/// 
		/// class Pop3Example
		/// {
		///    static void Main()
		///    {
		///       // Create Pop3 object.
		///       Pop3 pop3 = new Pop3();
		///       // Connect to the server and login.
		///       Console.WriteLine(pop3.Connect("pop3.example"));
		///       pop3.Login("user", "password");
		/// 
		///       try
		///       {
		///          // Get list of messages with headers.
		///          Pop3MessageCollection list = pop3.GetMessageList(Pop3ListFields.FullHeaders);
		///          int max = list.Count > 10 ? 10 : list.Count;
		/// 
		///          // Show Subjects of first 10 messages.
		///          for (int item = 0; item &lt; max; item++)
		///             Console.WriteLine(list[item].Subject);
		///       }
		///       finally
		///       {
		///          // Disconnect from server.
		///          pop3.Disconnect();
		///       }
		///    }
		/// }
		/// </code>
		/// </example>
		public Pop3MessageCollection GetMessageList(Pop3ListFields fields)
		{
			// Checked before locking so an empty request does no network work.
			if (fields == Pop3ListFields.None)
				throw new ArgumentException("No fields specified.", "fields");

			CheckAsync();

			try
			{
				CheckAuthenticated();

				// get indexes and unique ids
				ArrayList listing1 = null;
				if ((fields & Pop3ListFields.UniqueId) == Pop3ListFields.UniqueId)
					listing1 = DownloadUidList();

				CheckAbort();

				// get indexes and sizes
				ArrayList listing2 = null;
				// Sizes are fetched when asked for, or when UIDL was not requested, since LIST is
				// then the only source of sequence numbers.
				if ((listing1 == null) || ((fields & Pop3ListFields.Length) == Pop3ListFields.Length))
					listing2 = DownloadMessageSizes();

				CheckAbort();

				Pop3MessageCollection list = new Pop3MessageCollection();

				if (listing1 == null)
				{
					listing1 = listing2;
					listing2 = null;
				}

				// convert listing..
				bool warnOnDups = (_options & Pop3Options.DoNotAllowDuplicateUniqueIds) == 0;

				if (listing2 == null)
				{
					for (int item = 0; item < listing1.Count; item++)
					{
						Pop3MessageInfo mm1 = (Pop3MessageInfo)listing1[item];
						Pop3MessageInfo mm = new Pop3MessageInfo(mm1.SequenceNumber, mm1.UniqueId, mm1.Length);
						mm.RefreshFields(fields);
						list.AddInternal(mm, warnOnDups);
					}
				}
				else
				{
					// merge two lists
					int item1 = 0, item2 = 0;
					while (item1 < listing1.Count && item2 < listing2.Count)
					{
						CheckAbort();

						Pop3MessageInfo mm1 = (Pop3MessageInfo)listing1[item1];
						Pop3MessageInfo mm2 = (Pop3MessageInfo)listing2[item2];

						// compare headers
						int compared = mm1.SequenceNumber - mm2.SequenceNumber;
						if (compared == 0)
						{
							// indexes are the same, download the header
							// and construct MessageInfo of all info
							Pop3MessageInfo mm;
							if ((fields & Pop3ListFields.FullHeaders) == Pop3ListFields.FullHeaders)
							{
								CheckAbort();
								// With FullHeaders, one TOP command per message, so this grows
								// linearly with mailbox size.
								mm = GetMessageHeaders(mm1.SequenceNumber, mm1.UniqueId, mm2.Length);
							}
							else
							{
								mm = new Pop3MessageInfo(mm1.SequenceNumber, mm1.UniqueId, mm2.Length);
							}

							mm.RefreshFields(fields);
							list.AddInternal(mm, warnOnDups);

							// move both indexes
							item1++;
							item2++;
						}
						else if (compared < 0)
						{
							// item missing in the size list, skip it
							item1++;
						}
						else
						{
							// item missing in the unique id list, skip it
							item2++;
						}
					}
				}
				return list;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets the specific e-mail message from the POP3 server and saves it to the stream.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="output">
		/// A <see cref="T:System.IO.Stream" /> to which the e-mail message is stored (the caller is responsible for closing the stream).
		/// </param>
		/// <returns>
		/// The number of bytes received.
		/// </returns>
		/// <example>
		/// The following example retrieves the first e-mail message from server to the console.
		/// <code>
		/// using System;
		/// using System.Text;
		/// using Rebex.Net;
		/// 
		/// 
		/// class Pop3Example
		/// {
		///    static void Main()
		///    {
		///       // Create Pop3 object.
		///       Pop3 pop3 = new Pop3();
		///       // Connect to the server and login.
		///       Console.WriteLine(pop3.Connect("pop3.example"));
		///       pop3.Login("user", "password");
		/// 
		///       try
		///       {
		///          // Get first message and copy it to output stream.
		///          pop3.GetMessage(1, Console.OpenStandardOutput());
		///       }
		///       finally
		///       {
		///          // Disconnect from server.
		///          pop3.Disconnect();
		///       }
		///    }
		/// }
		/// </code>
		/// </example>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		public long GetMessage(int sequenceNumber, Stream output)
		{
			return RetrieveMessage(sequenceNumber, output);
		}

		/// <summary>
		/// Gets the specific e-mail message from the POP3 server and saves it to a file.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="fileName">
		/// The local path to which the message is stored.
		/// </param>
		/// <returns>
		/// The number of bytes received.
		/// </returns>
		public long GetMessage(int sequenceNumber, string fileName)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			if (fileName == null)
				throw new ArgumentNullException("fileName");

			if (fileName.Length == 0)
				throw new ArgumentException("Path cannot be empty.", "fileName");

			try
			{
				// File.Create overwrites an existing file. If the download fails, the partial file
				// stays on disk.
				using (Stream output = File.Create(fileName))
				{
					return RetrieveMessage(sequenceNumber, output);
				}
			}
			catch (UnauthorizedAccessException uae)
			{
				throw new Pop3Exception("Local path is not a file path or you do not have permission to access it.", uae, Pop3ExceptionStatus.OperationFailure);
			}
		}

		/// <summary>
		/// Gets the specific e-mail message from the POP3 server as a MIME message.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <returns>
		/// The parsed MIME message.
		/// </returns>
		public MimeMessage GetMimeMessage(int sequenceNumber)
		{
			// The whole message is kept in memory before parsing.
			MemoryStream ms = new MemoryStream();
			RetrieveMessage(sequenceNumber, ms);
			ms.Position = 0;

			MimeMessage msg = new MimeMessage();
			if ((_options & Pop3Options.IgnoreUnparsableHeaders) != 0)
				msg.Options |= MimeOptions.IgnoreUnparsableHeaders;
			if ((_options & Pop3Options.IgnoreUnparsableSignatures) != 0)
				msg.Options |= MimeOptions.IgnoreUnparsableSignatures;
			msg.Load(ms);
			return msg;
		}

		/// <summary>
		/// Gets the specific e-mail message from the POP3 server as a mail message.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <returns>
		/// The mail message.
		/// </returns>
		public MailMessage GetMailMessage(int sequenceNumber)
		{
			MimeMessage msg = GetMimeMessage(sequenceNumber);
			return new MailMessage(msg);
		}

		/// <summary>
		/// Gets the service info about specific message from the POP3 server.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="fields">
		/// Specifies requested information. This information and the server support dictates
		/// which fields will be valid int the returned information.
		/// </param>
		/// <returns>
		/// The information about the specified e-mail message.
		/// </returns>
		/// <exception cref="T:System.ArgumentException">
		/// Exception is thrown when no fields are specified.
		/// </exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		public Pop3MessageInfo GetMessageInfo(int sequenceNumber, Pop3ListFields fields)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			if (fields == Pop3ListFields.None)
				throw new ArgumentException("No fields specified.", "fields");

			CheckAsync();

			try
			{
				CheckAuthenticated();

				// process
				string uid = null;
				long length = 0;

				// LIST also runs when only SequenceNumber is requested; the reply confirms the
				// message exists.
				if ((fields & Pop3ListFields.Length) == Pop3ListFields.Length || (fields & Pop3ListFields.SequenceNumber) == Pop3ListFields.SequenceNumber)
				{
					length = GetMessageSize(sequenceNumber);
				}

				// UIDL also runs when the cached size is -1.
				if ((fields & Pop3ListFields.UniqueId) == Pop3ListFields.UniqueId || length == -1)
				{
					uid = GetMessageUIDL(sequenceNumber);
				}

				Pop3MessageInfo mi;
				if ((fields & Pop3ListFields.FullHeaders) == Pop3ListFields.FullHeaders)
				{
					mi = GetMessageHeaders(sequenceNumber, uid, length);
				}
				else
				{
					mi = new Pop3MessageInfo(sequenceNumber, uid, length);
				}

				mi.RefreshFields(fields);
				return mi;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Gets the e-mail message headers from the POP3 server and stores them to the stream.
		/// </summary>
		/// <param name="sequenceNumber">
		/// The message sequence number.
		/// </param>
		/// <param name="output">
		/// A <see cref="T:System.IO.Stream" /> for e-mail message headers. The caller is responsible for closing the stream.
		/// </param>
		/// <returns>
		/// Count of downloaded bytes.
		/// </returns>
		/// <example>
		/// The following example retrieves the headers of the first e-mail message and outputs them to the console.
		/// <code>
		/// using System;
		/// using System.Text;
		/// using Rebex.Net;
		/// 
		/// 
		/// class Pop3Example
		/// {
		///    static void Main()
		///    {
		///       // Create Pop3 object.
		///       Pop3 pop3 = new Pop3();
		///       // Connect to the server and login.
		///       Console.WriteLine(pop3.Connect("pop3.example"));
		///       pop3.Login("user", "password");
		/// 
		///       try
		///       {
		///          // Get headers of the first message and copy them to stream.
		///          pop3.GetMessageHeaders(1, Console.OpenStandardOutput());
		///       }
		///       finally
		///       {
		///          // Disconnect from server.
		///          pop3.Disconnect();
		///       }
		///    }
		/// }
		/// </code>
		/// </example>
		/// <exception cref="T:System.ArgumentNullException">
		/// <i>output</i> argument is <c>null</c>.
		/// </exception>
		/// <exception cref="T:System.IO.IOException">
		/// <i>output</i> stream is not writable.
		/// </exception>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		public long GetMessageHeaders(int sequenceNumber, Stream output)
		{
			if (sequenceNumber <= 0)
				throw new ArgumentOutOfRangeException("sequenceNumber", sequenceNumber, "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.");

			if (output == null)
				throw new ArgumentNullException("output");

			if (!output.CanWrite)
				throw new IOException("Stream is not writable.");

			CheckAsync();

			try
			{
				CheckAuthenticated();

				MemoryStream ms = GetMessagePreview(sequenceNumber);
				// The cast limits header previews to 2 GB, far above a TOP reply.
				int count = (int)ms.Length;

				// GetBuffer returns the buffer without copying; bytes past Length are not read.
				byte[] bytes = ms.GetBuffer();
				// Looks for the first blank line. Example: "A: 1\r\n\r\nbody" gives count 6,
				// keeping the final CRLF of the last header. The preview's trailing CRLF is
				// skipped by the "- 4" bound.
				for (int i = 0; i < count - 4; i++)
				{
					// strip everything after the "\r\n\r\n" header end
					if (bytes[i + 0] == '\r')
						if (bytes[i + 1] == '\n')
							if (bytes[i + 2] == '\r')
								if (bytes[i + 3] == '\n')
								{
									count = i + 2;
									break;
								}
				}

				output.Write(bytes, 0, count);
				ms.Close();
				return count;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		private MemoryStream GetMessagePreview(int sequenceNumber)
		{
			MemoryStream output = new MemoryStream();
			string parameter;
			if (_top0only)
				parameter = " 0";
			else
				parameter = " 1";
			// Asks for the headers plus at most one body line; the parsers look only at the
			// headers.
			ExecuteCommand("TOP " + sequenceNumber + parameter, true);
			ProcessResponseStream(output);

			// add ending bytes
			output.WriteByte((byte)'\r');
			output.WriteByte((byte)'\n');

			output.Position = 0;
			return output;
		}

		// get message headers
		private Pop3MessageInfo GetMessageHeaders(int sequenceNumber, string uid, long length)
		{
			MemoryStream head = GetMessagePreview(sequenceNumber);

			// parse
			MimeMessage msg = null;
			Exception pe = null;
			try
			{
				MimeMessage msg2 = new MimeMessage();
				// Headers only, and bad header lines are skipped, so one broken message does not
				// fail the whole listing.
				msg2.Options = MimeOptions.IgnoreUnparsableHeaders | MimeOptions.OnlyParseHeaders;
				msg2.Load(head);
				msg = msg2;
			}
			catch (MimeException e)
			{
				pe = e;
				// throwing makes no sense - it would be raised on the other entities as well
				msg = new MimeMessage();
				// The parse error is stored in the info object instead of thrown, so callers can
				// check each message.
				msg.Subject = "Unparsable headers.";
			}

			return new Pop3MessageInfo(sequenceNumber, uid, length, msg, pe);
		}

		// download size of message
		private long GetMessageSize(int sequenceNumber)
		{
			// Cached LIST results are searched linearly; a miss falls back to "LIST n".
			if (_sizeList != null)
			{
				for (int item = 0; item < _sizeList.Count; item++)
				{
					// if MessageInfo.Length is known, do not re-download
					Pop3MessageInfo mi = (Pop3MessageInfo)_sizeList[item];
					if (mi.SequenceNumber == sequenceNumber)
						return mi.Length;
				}
			}

			string response = ExecuteCommand("LIST " + sequenceNumber, false);
			int mindex;
			long size;

			Pop3ResponseParser.ParseNumberAndLength(response, out mindex, out size);

			// fix: non-standard reply
			if (mindex != sequenceNumber)
				throw new Pop3Exception("Message number mismatch.", Pop3ExceptionStatus.ServerProtocolViolation);

			return size;
		}

		// downloads UIDL
		private string GetMessageUIDL(int sequenceNumber)
		{
			// cached?
			if (_uidTable != null)
			{
				Pop3MessageInfo mi = _uidTable[sequenceNumber] as Pop3MessageInfo;
				if (mi != null)
					return mi.UniqueId;
			}

			string response = ExecuteCommand("UIDL " + sequenceNumber, false);
			int mindex;
			string uid;

			Pop3ResponseParser.ParseNumberAndUniqueId(response, out mindex, out uid);

			// fix: non-standard reply
			if (mindex != sequenceNumber)
				throw new Pop3Exception("Message number mismatch.", Pop3ExceptionStatus.ServerProtocolViolation);

			return uid;
		}

		/// <summary>
		/// Gets the message sequence number for specified unique identifier.
		/// </summary>
		/// <param name="uniqueId">
		/// The message unique identifier.
		/// </param>
		/// <returns>
		/// A <see cref="Nullable{T}" /> containing the message sequence number equal to <i>uniqueId</i>.
		/// <see cref="P:Nullable{T}.HasValue" /> is false if no message has specified unique identifier.
		/// </returns>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or not authenticated.
		/// </exception>
		public int? GetMessageSequenceNumber(string uniqueId)
		{
			// Downloads the full UIDL list on the first call and serves later calls from cache.
			// This method takes the operation lock.
			CheckAsync();

			try
			{
				ArrayList listing = DownloadUidList();

				for (int item = 0; item < listing.Count; item++)
				{
					Pop3MessageInfo mm = (Pop3MessageInfo)listing[item];
					// Comparison is ordinal and case-sensitive.
					if (mm.UniqueId == uniqueId)
						return mm.SequenceNumber;
				}
				return null;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		// download sizes of the messages
		private ArrayList DownloadMessageSizes()
		{
			if (_sizeList != null)
				return _sizeList;

			ExecuteCommand("LIST", true);

			try
			{
				SetTransferState(Pop3TransferState.Downloading);

				ArrayList list = new ArrayList();
				Pop3Exception exception = null;
				int count;
				long done = 0;

				string line;
				while ((line = ReadResponse(out count)) != null)
				{
					if (count > 0)
					{
						done += count;
						RaiseTransferEvent(done, count);
					}

					// After the first bad line the rest of the body is still read but not parsed,
					// so the connection ends on the "." line before the error is thrown.
					if (exception == null)
					{
						try
						{
							int mindex;
							long size;
							Pop3ResponseParser.ParseNumberAndLength(line, out mindex, out size);

							// add
							list.Add(new Pop3MessageInfo(mindex, null, size));
						}
						catch (Pop3Exception e)
						{
							exception = e;
						}
					}
				}
				if (exception != null)
					throw exception;

				// A cache is stored only after a fully parsed listing, so a failed LIST is tried
				// again next time.
				_sizeList = list;

				return list;
			}
			finally
			{
				SetTransferState(Pop3TransferState.None);
			}
		}

		// download message uidl
		private ArrayList DownloadUidList()
		{
			if (_uidList != null)
				return _uidList;

			ExecuteCommand("UIDL", true);

			try
			{
				SetTransferState(Pop3TransferState.Downloading);

				ArrayList list = new ArrayList();
				Hashtable table = new Hashtable();
				Pop3Exception exception = null;
				int count;
				long done = 0;

				string line;
				while ((line = ReadResponse(out count)) != null)
				{
					if (count > 0)
					{
						done += count;
						RaiseTransferEvent(done, count);
					}

					if (exception == null)
					{
						try
						{
							int index;
							string uid;
							Pop3ResponseParser.ParseNumberAndUniqueId(line, out index, out uid);

							// add
							Pop3MessageInfo info = new Pop3MessageInfo(index, uid, 0);
							list.Add(info);
							// Keyed by sequence number; a duplicate number keeps the last entry in
							// the table, while the list keeps both.
							table[index] = info;
						}
						catch (Pop3Exception e)
						{
							exception = e;
						}
					}
				}
				if (exception != null)
					throw exception;

				_uidList = list;
				_uidTable = table;
				return list;
			}
			finally
			{
				SetTransferState(Pop3TransferState.None);
			}
		}

		/// <summary>
		/// Sends an user-defined command to the POP3 server.
		/// </summary>
		/// <param name="command">
		/// The command text.
		/// </param>
		/// <param name="multiline">
		/// Indicates if the server response will be multiline.
		/// </param>
		/// <remarks>
		/// The response is received by the <see cref="M:Rebex.Net.Pop3.ReadResponse" /> method.
		/// </remarks>
		/// <exception cref="T:System.ArgumentNullException">
		/// Argument is <c>null</c>.
		/// </exception>
		/// <exception cref="T:System.ArgumentException">
		/// String is empty.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or another operation is in progress.
		/// </exception>
		public void SendCommand(string command, bool multiline)
		{
			if (command == null)
				throw new ArgumentNullException("command");

			if (command.Length == 0)
				throw new ArgumentException("Command has zero length.", "command");

			CheckAsync();

			try
			{
				CheckConnection();

				WriteCommand(command, null);
				// Records whether ReadResponse should expect a multiline reply for this command.
				_multiline = multiline ? 1 : 0;
				// Resets the running byte count used for progress over the multiline body.
				_total = 0;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Reads a response from the server.
		/// </summary>
		/// <returns>
		/// The server response.
		/// </returns>
		/// <exception cref="T:System.InvalidOperationException">
		/// Not connected to the server or another operation is in progress or no
		/// response expected (<see cref="M:Rebex.Net.Pop3.ReadResponse" /> was called without
		/// previous <see cref="M:Rebex.Net.Pop3.SendCommand(System.String,System.Boolean)" />).
		/// </exception>
		public string ReadResponse()
		{
			CheckAsync();

			try
			{
				CheckConnection();

				if (_multiline < 0)
					throw new InvalidOperationException("Not awaiting response.");

				string line = _multiline == 3 ? null : ReadLine();
				switch (_multiline)
				{
					// After an error status line, one more read returns null without reading from
					// the server. No line is read before the switch in this case.
					case 3:
						_multiline = -1;
						return null;
					case 2:
						// Byte count assumes one character per byte plus the CRLF, e.g. a 10-char
						// line counts 12.
						_total += line.Length + 2;
						RaiseTransferEvent(_total, line.Length + 2);
						break;
					case 1:
						WriteAndRaiseResponseRead(line);
						// Any "+" status line longer than 2 characters switches to body reading,
						// so a multiline reply must start with "+OK".
						if (line.Length > 2 && line[0] == '+')
						{
							SetState(Pop3State.Downloading);
							SetTransferState(Pop3TransferState.Downloading);
							_multiline = 2;
						}
						else
						{
							SetState(Pop3State.Ready);
							_multiline = 3;
						}
						return line;
					case 0:
						WriteAndRaiseResponseRead(line);
						SetState(Pop3State.Ready);
						_multiline = -1;
						return line;
				}

				// finish multiline response
				if (line.Length > 0 && line[0] == '.')
				{
					if (line.Length == 1)
					{
						SetTransferState(Pop3TransferState.None);

						// change state
						SetState(Pop3State.Ready);
						_multiline = -1;
						return null;
					}
					// escape eventual dots (".." -> ".")
					line = line.Substring(1);
				}
				return line;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}


		private SocketException GetConnectionErrorCode()
		{
			CheckAsync();
			try
			{
				CheckConnection();
				ISocket socket = _control.Socket;
				ProxySocket ps = socket as ProxySocket;

				// unproxied socket
				if (ps == null)
				{
					// Without a proxy the socket reports its own state; 10054 (connection reset)
					// stands for any state other than Connected.
					if (((ISocketExt)socket).GetConnectionState() != SocketState.Connected)
						return new SocketException(10054);
					return null;
				}

				// proxied socket
				Socket sck = ps.Socket;
				bool old = sck.Blocking;

				// socket will pass if zero-sized SEND is accepted
				try
				{
					sck.Blocking = false;
					// A zero-length non-blocking send probes the proxied socket without putting
					// data on the wire.
					sck.Send(new byte[] { 0 }, 0, SocketFlags.None);
				}
				catch (SocketException e)
				{
					int c = e.NativeErrorCode;

					// must pass on 'would block'
					if (c != 10035)
					{
						// socket failed
						DisposeMembers();
						return e;
					}
				}

				// restore
				sck.Blocking = old;

				return null;
			}
			catch (Exception e)
			{
				HandleCallbackException(e);
				throw;
			}
			finally
			{
				OperationComplete();
			}
		}

		/// <summary>
		/// Tries to determine if the connection was closed by the server or network connectivity failure.
		/// </summary>
		/// <remarks>
		/// This method tries to determine whether connection was disrupted, but it
		/// cannot detect status of the connection with 100% accuracy.
		/// E.g. the connection can pass <b>CheckConnectionState</b> and break during the next
		/// operation with the server.
		/// </remarks>
		/// <exception cref="T:Rebex.Net.Pop3Exception">
		/// The connection was closed by the server or a network failure occurred.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress or not connected.
		/// </exception>
		public void CheckConnectionState()
		{
			SocketException exception = GetConnectionErrorCode();
			if (exception == null)
				return;

			// socket is broken
			Pop3ExceptionStatus status;
			switch (exception.NativeErrorCode)
			{
				// A reset becomes ConnectionClosed; every other code becomes a generic socket
				// error.
				case 10054:
					status = Pop3ExceptionStatus.ConnectionClosed;
					break;
				default:
					status = Pop3ExceptionStatus.SocketError;
					break;
			}
			throw new Pop3Exception(exception, status);
		}

		/// <summary>
		/// Gets the current connection state.
		/// </summary>
		/// <returns>
		/// The <see cref="T:Rebex.Net.Pop3ConnectionState" /> object that determines status
		/// of the server connection.
		/// </returns>
		/// <exception cref="T:System.ObjectDisposedException">
		/// Instance of Pop3 class was disposed.
		/// </exception>
		/// <exception cref="T:System.InvalidOperationException">
		/// Another operation is in progress.
		/// </exception>
		/// <remarks>
		/// Calling this method or using <see cref="M:Rebex.Net.Pop3.CheckConnectionState" /> is the only
		/// way to detect connection drop, for instance when the server crashes.
		/// </remarks>
		public Pop3ConnectionState GetConnectionState()
		{
			// quick check
			if (_state == Pop3State.Disposed)
				throw new ObjectDisposedException(Name);
			// A disconnected instance reports "not connected" with code 0 instead of throwing.
			if (!_connected)
				return new Pop3ConnectionState(false, 0);

			SocketException exception;
			exception = GetConnectionErrorCode();
			if (exception == null)
				return Pop3ConnectionState.OK;
			return new Pop3ConnectionState(false, exception.NativeErrorCode);
		}

		/// <summary>
		/// Returns a <see cref="T:System.String" /> that represents the current instance.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String" /> that represents the current instance.
		/// </returns>
		public override string ToString()
		{
			return String.Format("{0}({1})", Name, InstanceId);
		}

		#region public properties and definitions

		public const int DefaultPort = 110;
		public const int DefaultImplicitSslPort = 995;

		#endregion
	}
}
