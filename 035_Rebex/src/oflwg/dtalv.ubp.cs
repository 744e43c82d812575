namespace oflwg;

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

/// <summary>
/// A Stream over a connected socket that becomes readable and writable only after a client or
/// server handshake has succeeded.
/// </summary>
internal class dtalv : Stream, agmqt
{
	#region class-level state

	// - values

	private const string SocketNotConnectedMessage = "The socket is not connected.";
	private const string NotReadableMessage = "The stream is not readable.";
	private const string NotWritableMessage = "The stream is not writable.";
	private const string NotAuthenticatedMessage = "The TlsStream is not authenticated yet.";
	private const string AlreadyAuthenticatedMessage = "The TlsStream is authenticated already.";
	private const string AuthenticatingMessage = "The TlsStream is currently authenticating.";

	// object ID generator
	private static int lastId;

	// - fields

	// object ID
	private readonly int id;

	private readonly object syncRoot = new object();

	#endregion class-level state

	#region construction

	// method: TlsStream..ctor
	private dtalv()
	{
		// Interlocked gives each instance a distinct id across threads, which is used for the
		// name, the log writer and the hash code.
		this.id = Interlocked.Increment(ref lastId);
		this.name = $"{GetType().Name}({id})";
		sslSettings = new TlsStreamSslSettings();
		this.logWriter = new ezhml(GetType(), this.id, null);
		this.timeouts = new Timeouts();
		// By default only TLS 1.0 to 1.2 are enabled. A caller can replace this through pdaqr
		// until a session is created.
		tlsParameters = new TlsParameters { Version = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12 };
	}

	private readonly ISocket innerSocket;

	public dtalv(Socket socket)
		: this()
	{
		// nullcheck
		if (socket == null)
			throw new System.ArgumentNullException(nameof(socket));
		// An unconnected socket is rejected here, because the handshake needs a live connection.
		if (!socket.Connected)
			throw new System.ArgumentException("The socket is not connected.", nameof(socket));

		// create wrapper socket on top of given one
		this.innerSocket = new gubnu(socket);
	}

	#endregion construction

	#region member variables

	// - fields

	private readonly ezhml logWriter;

	private TlsParameters tlsParameters;
	private readonly SslSettings sslSettings;

	private TlsSocket tlsSocket;

	/// <summary>
	/// Determines whether <see cref="Dispose(bool)"/> has been called.
	/// </summary>
	private bool disposed;

	private bool authenticated;

	/// <summary>
	/// Gets a value indicating whether <see cref="ovzgc"/> has been called.
	/// </summary>
	private bool shutDown;

	private readonly Timeouts timeouts;
	private readonly string name;

	// - events

	private EventHandler<SslCertificateValidationEventArgs> serverCertificateValidation;

	/// <inheritdoc cref="SslSocket.ServerCertificateValidation"/>
	public event EventHandler<SslCertificateValidationEventArgs> evwzn
	{
		add
		{
			// Lock-free add: it retries the combine until no other thread has changed the delegate
			// in between, so concurrent subscriptions are not lost.
			EventHandler<SslCertificateValidationEventArgs> oldHandler = serverCertificateValidation, assumed;
			do
			{
				assumed = oldHandler;
				EventHandler<SslCertificateValidationEventArgs> newHandler = (EventHandler<SslCertificateValidationEventArgs>)Delegate.Combine(assumed, value);
				oldHandler = Interlocked.CompareExchange(ref serverCertificateValidation, newHandler, assumed);
			} while (oldHandler != assumed);
		}

		remove
		{
			// Same compare-and-swap retry as add, so concurrent removals and additions don't
			// overwrite each other.
			EventHandler<SslCertificateValidationEventArgs> oldHandler = serverCertificateValidation, assumed;
			do
			{
				assumed = oldHandler;
				EventHandler<SslCertificateValidationEventArgs> newHandler = (EventHandler<SslCertificateValidationEventArgs>)Delegate.Remove(assumed, value);
				oldHandler = Interlocked.CompareExchange(ref serverCertificateValidation, newHandler, assumed);
			} while (oldHandler != assumed);
		}
	}

	// method: SslSocket.OnServerCertificateValidation
	/// <summary>
	/// Raises the <see cref="SslSocket.ServerCertificateValidation"/> event.
	/// </summary>
	private void OnServerCertificateValidation(SslCertificateValidationEventArgs e)
	{
		// nullcheck
		EventHandler<SslCertificateValidationEventArgs> handler = serverCertificateValidation;
		// Having no subscriber is not an error. The event is simply not raised.
		if (handler == null) return;

		// raise the event
		handler.Invoke(this, e);
	}

	#endregion member variables

	#region properties

	// properties: TlsStream.TlsParameters
	public TlsParameters pdaqr
	{
		get
		{
			// validations
			ThrowIfDisposed();
			// getter
			return tlsParameters;
		}
		set
		{
			// The lock together with EnsureNotAuthenticating keeps parameters from changing once
			// CreateSession has created the socket.
			lock (syncRoot)
			{
				// validations
				ThrowIfDisposed();
				EnsureNotAuthenticating();

				// save parameters
				tlsParameters = value ?? new TlsParameters();
			}
		}
	}

	/// <summary>
	/// Gets or sets the log writer.
	/// </summary>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public ILogWriter skeaq
	{
		get
		{
			// validation
			ThrowIfDisposed();

			// get value
			return logWriter.oldsc;
		}
		set
		{
			// validation
			ThrowIfDisposed();

			// set value
			logWriter.oldsc = value;
		}
	}

	// TlsSocket.Cipher
	/// <summary>
	/// Gets information about the currently used TLS cipher.
	/// </summary>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public TlsCipher sxicp
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// get value
			if (tlsSocket == null) return TlsCipher.utbfr;
			return tlsSocket.Cipher;
		}
	}

	// - property: IsServer
	/// <summary>
	/// Gets a value indicating whether the session is acting as a server or not.
	/// </summary>
	/// <value><c>true</c> if the session acts as a server; otherwise, <c>false</c>.</value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public virtual bool qzfex
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return tlsSocket is TlsServerSocket;
		}
	}

	// - property: IsAuthenticated
	/// <summary>
	/// Gets a value indicating whether the session is authenticated already.
	/// </summary>
	/// <value>
	/// <c>true</c> if the session is authenticated; otherwise, <c>false</c>.
	/// </value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public virtual bool ksfje
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return authenticated;
		}
	}

	/// <summary>
	/// Gets the certificate of the opposite side.
	/// </summary>
	/// <value>
	/// The certificate or <c>null</c>.
	/// </value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public virtual CertificateChain jjkks
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// nullcheck
			if (tlsSocket != null)
			{
				// delegated to socket
				switch (tlsSocket.Entity)
				{
					case TlsConnectionEnd.Client:
						return tlsSocket.ServerCertificate;
					case TlsConnectionEnd.Server:
						return tlsSocket.ClientCertificate;
				}
			}

			return null;
		}
	}

	/// <summary>
	/// Gets the certificate of this side.
	/// </summary>
	/// <value>
	/// The certificate or <c>null</c>.
	/// </value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public virtual CertificateChain ahpfp
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// nullcheck
			if (tlsSocket != null)
			{
				// delegated to socket
				switch (tlsSocket.Entity)
				{
					case TlsConnectionEnd.Client:
						return tlsSocket.ClientCertificate;
					case TlsConnectionEnd.Server:
						return tlsSocket.ServerCertificate;
				}
			}

			return null;
		}
	}

	#endregion properties

	#region overriden methods and properties

	// - CanRead
	/// <summary>
	/// Gets a value indicating whether the current TLSStream supports reading.
	/// </summary>
	/// <value>
	/// <c>true</c> if the stream supports reading; otherwise, <c>false</c>.
	/// </value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public override bool CanRead
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return authenticated;
		}
	}

	// - CanSeek
	/// <summary>
	/// Gets a value indicating whether the current TLSStream supports seeking.
	/// </summary>
	/// <value>Always <c>false</c> ...</value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public override bool CanSeek
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return false;
		}
	}

	// - CanWrite
	/// <summary>
	/// Gets a value indicating whether the current TLSStream supports writing.
	/// </summary>
	/// <value>
	/// <c>true</c> if the stream supports writing; otherwise, <c>false</c>.
	/// </value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public override bool CanWrite
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return authenticated && !shutDown;
		}
	}

	/// <summary>
	/// Gets a value indicating whether the current TLS stream supports timeouts.
	/// </summary>
	/// <value>Always <c>true</c> ...</value>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public override bool CanTimeout
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return true;
		}
	}

	/// <summary>
	/// Unsupported.
	/// </summary>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	/// <exception cref="System.NotSupportedException">No backing store for the TlSStream.</exception>
	public override long Length
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Unsupported.
	/// </summary>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	/// <exception cref="System.NotSupportedException">No backing store for the TlSStream.</exception>
	public override long Position
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			throw new NotSupportedException();
		}
		set
		{
			// validations
			ThrowIfDisposed();

			// setter
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Gets or sets the read timeout.
	/// </summary>
	/// <exception cref="System.ArgumentOutOfRangeException">Value is out of range.</exception>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public override int ReadTimeout
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return timeouts.ReadTimeout;
		}
		set
		{
			// validations
			ThrowIfDisposed();

			// setter
			SetTimeout(value, true);
		}
	}

	/// <summary>
	/// Gets or sets the write timeout.
	/// </summary>
	/// <exception cref="System.ArgumentOutOfRangeException">Value is out of range.</exception>
	/// <exception cref="System.ObjectDisposedException">Object has been disposed.</exception>
	public override int WriteTimeout
	{
		get
		{
			// validations
			ThrowIfDisposed();

			// getter
			return timeouts.WriteTimeout;
		}
		set
		{
			// validations
			ThrowIfDisposed();

			// setter
			SetTimeout(value, false);
		}
	}

	/// <summary>
	/// Unsupported.
	/// </summary>
	public override void Flush()
	{
		// validations
		ThrowIfDisposed();
	}

	/// <summary>
	/// Unsupported.
	/// </summary>
	/// <exception cref="System.NotSupportedException">No backing store for the TLSStream.</exception>
	public override long Seek(long offset, SeekOrigin origin)
	{
		// validations
		ThrowIfDisposed();

		// unsupported should throw
		throw new NotSupportedException();
	}

	/// <summary>
	/// Unsupported.
	/// </summary>
	/// <exception cref="System.NotSupportedException">No backing store for the TlSStream.</exception>
	public override void SetLength(long value)
	{
		// validations
		ThrowIfDisposed();

		// unsupported should throw
		throw new NotSupportedException();
	}

	/// <summary>
	/// Reads the specified number of bytes from stream and place them to the buffer at the specified offset.
	/// </summary>
	public override int Read(byte[] buffer, int offset, int count)
	{
		// validations
		ThrowIfDisposed();
		// Throws if no handshake has started or if the handshake has not completed.
		EnsureAuthenticated(); // must be connected and authenticated already

		// read ...
		try
		{
			return tlsSocket.Receive(buffer, offset, count);
		}
		catch (TlsException e)
		{
			// Throws a TimeoutException if the failure was a timeout. Otherwise the original TLS
			// exception is rethrown.
			TryProcessException(e);
			throw;
		}
	}

	/// <summary>
	/// Writes the specified number of bytes from the buffer at the specified offset to the stream.
	/// </summary>
	public override void Write(byte[] buffer, int offset, int count)
	{
		// validations
		ThrowIfDisposed();
		EnsureAuthenticated(); // must be connected and authenticated already

		// write
		try
		{
			var buf = abomm.nryxj(buffer, offset, count);
			// Send may accept only part of the data, so the loop moves past the bytes sent until
			// none are left.
			while (buf.jzttl > 0)
			{
				int bytesSent = tlsSocket.Send(buf);
				buf = buf.hprij(bytesSent);
			}
		}
		catch (TlsException e)
		{
			TryProcessException(e);
			throw;
		}
	}

	#endregion overriden methods and properties

	#region methods

	// method: TlsStream.AuthenticateAsServer
	/// <summary>
	/// Performs a TLS handshake with a client using the specified certificate for this server.
	/// </summary>
	public void wxccd(CertificateChain serverCertificate)
	{
		// nullcheck
		if (serverCertificate == null) throw new System.ArgumentNullException(nameof(serverCertificate));

		// authenticate
		hrdoi(new TlsServerSettings { ServerCertificate = serverCertificate });
	}

	// method: TlsStream.AuthenticateAsServer
	/// <summary>
	/// Performs a TLS handshake with a client using the specified parameters.
	/// </summary>
	public virtual void hrdoi(TlsServerSettings settings)
	{
		// prepare security socket
		CreateSession(TlsConnectionEnd.Server, null, settings);

		// authenticate
		Negotiate();
	}

	// method: TlsStream.Authenticate
	/// <summary>
	/// Performs a TLS handshake with a server with the specified target name.
	/// </summary>
	public void nvkzq(string targetName)
	{
		// delegate
		synoz(new TlsClientSettings { TargetName = targetName });
	}

	// method: TlsStream.Authenticate
	/// <summary>
	/// Performs a TLS handshake with a server using the specified parameters.
	/// </summary>
	public virtual void synoz(TlsClientSettings settings)
	{
		// prepare security socket
		CreateSession(TlsConnectionEnd.Client, settings, null);

		// authenticate
		Negotiate();
	}

	private void Negotiate()
	{
		try
		{
			// authenticated is set only after Negotiate returns, so a failed handshake leaves the
			// stream unauthenticated while its socket stays in place.
			tlsSocket.Negotiate();

			authenticated = true;
		}
		catch (TlsException e)
		{
			TryProcessException(e);
			throw;
		}
	}

	/// <summary>
	/// Shuts down only the sending direction. Later writes are refused by CanWrite, but reads can
	/// continue.
	/// </summary>
	public virtual void ovzgc()
	{
		// validation
		ThrowIfDisposed();
		EnsureAuthenticated(); // must be connected and authenticated already

		// try to shut down
		try
		{
			// shutDown is set only if Shutdown did not throw.
			tlsSocket.Shutdown(SocketShutdown.Send);

			shutDown = true;
		}
		catch (TlsException e)
		{
			TryProcessException(e);
			throw;
		}
	}

	/// <summary>
	/// The id is unique per instance in the process, so the hash is stable for the object's
	/// lifetime.
	/// </summary>
	public override int GetHashCode()
	{
		return id;
	}

	public override string ToString()
	{
		return name;
	}

	#endregion methods

	#region mandatory overriden methods

	// method: TlsStream.Dispose(bool)
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// close the socket
			try
			{
				TlsSocket socket;
				// The disposed flag is checked and set under the lock, so the socket is closed at
				// most once even with concurrent Dispose calls.
				lock (syncRoot)
				{
					// already disposed?
					if (disposed) return;

					// dispose
					this.disposed = true;
					socket = this.tlsSocket;
				}

				// Once a TLS socket exists it owns the inner socket. Otherwise the inner socket is
				// closed directly, so it is not left open.
				if (socket != null)
				{
					socket.Close();
				}
				else
				{
					innerSocket.Close();
				}
			}
			catch (Exception ex)
			{
				jzywr.ymgam(this.logWriter, LogLevel.Debug, "TLS", "Error when closing TlsStream: {0}", ex);
			}
		}

		// base
		base.Dispose(disposing);
	}

	#endregion mandatory overriden methods

	#region validations

	// validation: def assert_not_disposed
	/// <exception cref="ObjectDisposedException">Object has been disposed.</exception>
	private void ThrowIfDisposed()
	{
		if (this.disposed)
		{
			throw new ObjectDisposedException(this.GetType().Name);
		}
	}

	// validation: def assert_connected
	/// <exception cref="InvalidOperationException">Stream is not authenticated yet.</exception>
	private void EnsureAuthenticated()
	{
		// must be connected and authenticated already
		if (this.tlsSocket == null || !this.authenticated)
		{
			throw new InvalidOperationException("The TlsStream is not authenticated yet.");
		}
	}

	// validation: def assert_not_connected
	/// <exception cref="InvalidOperationException">Stream is authenticated already.</exception>
	private void EnsureNotAuthenticating()
	{
		// No session yet means configuration may still change.
		if (this.tlsSocket == null)
		{
			return;
		}

		if (this.authenticated)
		{
			throw new InvalidOperationException("The TlsStream is authenticated already.");
		}

		// A socket exists but the handshake has not succeeded, which is treated as a handshake in
		// progress.
		throw new InvalidOperationException("The TlsStream is currently authenticating.");
	}

	#endregion validations

	#region processings

	// processing: procedure CreateSession
	private void CreateSession(TlsConnectionEnd end, TlsClientSettings clientSettings, TlsServerSettings serverSettings)
	{
		// Only the socket creation and the timeout setup are inside the lock. The parameters are
		// built and assigned afterwards.
		TlsParameters parameters;
		// protect socket during initialization
		lock (this.syncRoot)
		{
			// validation
			ThrowIfDisposed();
			// A second call to an authenticate method fails here once a socket exists, whatever
			// the state of its handshake.
			EnsureNotAuthenticating(); // not authenticating

			// create socket
			switch (end)
			{
				case TlsConnectionEnd.Client:
					this.tlsSocket = new TlsClientSocket(this.innerSocket);
					break;
				case TlsConnectionEnd.Server:
					this.tlsSocket = new TlsServerSocket(this.innerSocket);
					break;
				default:
					throw new System.ArgumentOutOfRangeException(nameof(end), end, "Argument is out of range of valid values.");
			}

			// Timeouts set before authentication are applied to the new socket here, because
			// SetTimeout had no socket to apply them to earlier.
			this.timeouts.Apply(this.tlsSocket);
		}

		parameters = this.sslSettings.ixcwj(
			this.tlsParameters,
			this,
			null,
			CreateException);
		// The entity is set after building the parameters, so the role always matches the socket
		// created above.
		parameters.Entity = end;

		if (clientSettings != null)
		{
			if (clientSettings.TargetName != null)
			{
				parameters.CommonName = clientSettings.TargetName;
			}

			if (clientSettings.ClientCertificates != null)
			{
				// The new handler wraps the existing certificate request handler rather than
				// replacing it.
				parameters.CertificateRequestHandler = new tlgnc(clientSettings.ClientCertificates, parameters.CertificateRequestHandler);
			}
		}

		if (serverSettings != null)
		{
			if (serverSettings.ServerCertificate != null)
			{
				// A server with no certificate leaves the certificate list from the built
				// parameters unchanged.
				parameters.faeqe = new[] { serverSettings.ServerCertificate };
			}

			if (serverSettings.eizum.HasValue)
			{
				parameters.CertificatePolicy = serverSettings.eizum.Value;
			}

			if (serverSettings.ufpfa != null)
			{
				parameters.AcceptableAuthorities = serverSettings.ufpfa;
			}
		}

		// Parameters are assigned before Negotiate is called by the authenticate methods, which
		// depend on them.
		this.tlsSocket.Parameters = parameters;
		this.tlsSocket.LogWriter = this.logWriter;
	}

	// processing: procedure TryProcessException
	private void TryProcessException(TlsException exception)
	{
		// translate 'timed-out' exceptions to TimeoutException
		if (exception.Status == NetworkSessionExceptionStatus.Timeout)
		{
			throw new TimeoutException("The operation has timed out.", exception);
		}

		Exception e = exception;
		while (e != null)
		{
			// already translated to timeout
			if (e is TimeoutException)
			{
				throw new TimeoutException("The operation has timed out.", e);
			}

			// timeout SecurityException
			if (e is TlsException tse && tse.Status == NetworkSessionExceptionStatus.Timeout)
			{
				throw new TimeoutException("The operation has timed out.", tse);
			}

			// timeout SocketException
			if (e is SocketException se && lpegz.wcaay(se) == 10060)
			{
				throw new TimeoutException("The operation has timed out.", se);
			}

			// process inner exceptions
			e = e.InnerException;
		}
	}

	#endregion processings

	#region auxiliary

	// ssl event handler interface implementation

	bool agmqt.ogrux => this.serverCertificateValidation != null;

	void agmqt.refdo(SslCertificateValidationEventArgs p0)
	{
		this.OnServerCertificateValidation(p0);
	}

	SslSettings agmqt.xnhsu => this.sslSettings;

	#endregion auxiliary

	#region private helpers

	// default end point
	private static readonly EndPoint DefaultEndPoint = new IPEndPoint(0, 0);
	private void SetTimeout(int value, bool isRead)
	{
		// Accepted values are -1 (the default), 0, and 1000 or more. For example, 500 is rejected,
		// but 0 and 1500 are accepted.
		if (value < -1 || (value > 0 && value < 1000))
			throw new System.ArgumentOutOfRangeException(nameof(value), value, "Timeout is out of range of valid values.");

		lock (this.syncRoot)
		{
			if (isRead)
			{
				timeouts.ReadTimeout = value;
			}
			else
			{
				timeouts.WriteTimeout = value;
			}

			// apply
			timeouts.Apply(this.tlsSocket);
		}
	}

	private static Exception CreateException(string message)
	{
		return new TlsException(message);
	}

	#endregion private helpers

	#region inner types

	// class... TlsStream+TlsStreamSslSettings
	private class TlsStreamSslSettings : SslSettings
	{
	}

	// class... TlsStream+Timeouts
	private class Timeouts
	{
		// values

		private const int DefaultTimeout = -1;

		// properties
		public int ReadTimeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}

		public int WriteTimeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}

		// methods
		public void Apply(iatnv socket)
		{
			// A null socket is ignored, so timeouts can be set before a session exists.
			if (socket != null)
			{
				socket.Timeout = this.timeout;
			}
		}

		// auxiliary

		private int timeout = DefaultTimeout;
	}

	#endregion inner types
}
