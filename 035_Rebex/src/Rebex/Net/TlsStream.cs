using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

using System.Threading;
using System.Threading.Tasks;

using Rebex;
using Rebex.IO;
using Rebex.IO.Logging;
using IX509Certificate = Rebex.Security.Certificates.CertificateChain;
using LogWriter = Rebex.ILogWriter;
using TaskApm = przdo.TaskAsyncResultHelper;

namespace Rebex.Net
{
	/// <summary>
	/// The <see cref="TlsStream"/> class provides a TLS protected network stream.
	/// </summary>
	/// <remarks>
	/// <para>
	/// You can use the existing <see cref="System.Net.Sockets.Socket"/> based connection
	/// or <see cref="System.IO.Stream"/> based connection to secure communication.
	/// </para>
	/// <para>
	/// The connection establishment procedure is split into 2 steps.
	/// The stream is created via the <see cref="TlsStream(Socket)"/>
	/// constructor, or the <see cref="TlsStream(System.IO.Stream)"/> constructor,
	/// 	with the TLS Entity being determined by the <see cref="M:AuthenticateAsClient"/>
	/// 	or <see cref="M:AuthenticateAsServer"/> methods.
	/// </para>
	/// <para>
	/// Please note that a call to the <see cref="Stream.Close"/>, <see cref="Stream.Dispose()"/>, or <see cref="DisposeAsync"/>
	/// method may block indefinitely, if there is an I/O operation in progress.
	/// </para>
	/// </remarks>
	public class TlsStream : Stream, IX509ValidationSupport, IBindingServiceProvider, ITlsServerSupport
	{
		/// <summary>
		/// The stream transport has no real socket addresses, so both of its endpoints get this
		/// shared placeholder at address 0, port 0.
		/// </summary>
		private static readonly EndPoint NullEndPoint = new IPEndPoint(0L, 0);
		private static int _connectionIdSource;
		private readonly int _connectionId;

		private readonly object _syncObject;
		private readonly ProtocolIO _io;
		private readonly TlsLogger _logger;
		private readonly TlsParametersResolver _parametersResolver;
		private readonly TimeoutContext _timeout;

		private readonly string _name;

		private TlsParameters _parameters;

		private TlsStreamProtocol? _protocol;
		private bool _disposed;
		private bool _authenticated;
		private bool _shutdowned;

		/// <summary>
		/// Occurs when the server certificate is to be validated.
		/// </summary>
		public event EventHandler<CertificateValidationEventArgs>? ServerCertificateValidation;

		private void RaiseServerCertificateValidation(CertificateValidationEventArgs e) => ServerCertificateValidation?.Invoke(this, e);

		/// <summary>
		/// Occurs when a renegotiation has been requested.
		/// </summary>
		public event EventHandler<RenegotiationRequestedEventArgs>? RenegotiationRequested;

		private void RaiseRenegotiationRequested(RenegotiationRequestedEventArgs e) => RenegotiationRequested?.Invoke(this, e);

		/// <summary>
		/// A resolver that never asks for a binding specification.
		/// </summary>
		private class DefaultResolver : TlsParametersResolver
		{
			internal override BindingSpec? GetBindingSpec()
			{
				return null;
			}
		}

		private class TimeoutContext
		{
			/// <summary>
			/// -1 means wait without limit, matching Timeout.Infinite.
			/// </summary>
			private const int s_default = Timeout.Infinite;

			public int Read
			{
				get => this._read;
				set => this._read = value;
			}

			public int Write
			{
				get => this._write;
				set => this._write = value;
			}

			/// <summary>
			/// Does nothing while no protocol exists; the stored values are applied once
			/// InitializeSession creates one.
			/// </summary>
			public void Apply(TlsStreamProtocol? protocol)
			{
				if (protocol != null)
				{
					protocol.ReadTimeout = this.Read;
					protocol.WriteTimeout = this.Write;
				}
			}

			private int _read = s_default;
			private int _write = s_default;
		}

		private const string _socketClosedErrorMessage = "The socket is not connected.";
		private const string _streamNotReadable = "The stream is not readable.";
		private const string _streamNotWritable = "The stream is not writable.";
		private const string _unauthenticated = "The TlsStream is not authenticated yet.";
		private const string _alreadyAuthenticated = "The TlsStream is authenticated already.";
		private const string _authenticationInProgress = "The TlsStream is currently authenticating.";

		#region Construction


		private TlsStream()
		{
			// Gives each instance a process-wide unique id, used in the log context, in ToString
			// and as the hash code.
			_connectionId = Interlocked.Increment(ref _connectionIdSource);
			_name = $"{this.GetType().Name}({_connectionId})";
			_syncObject = new object();
			_parametersResolver = new DefaultResolver();
			_logger = new TlsLogger(this.GetType(), _connectionId, null);
			_timeout = new TimeoutContext();
			// TLS 1.0 through 1.3 are allowed unless the caller replaces Parameters before
			// authenticating.
			_parameters = new TlsParameters
			{
				Version = TlsVersion.TLS10 | TlsVersion.TLS11 | TlsVersion.TLS12 | TlsVersion.TLS13
			};
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsStream"/> class
		/// with an existing <see cref="Socket"/> as an underlying transport.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Use <see cref="M:AuthenticateAsClient"/> or <see cref="M:AuthenticateAsServer"/>
		/// method to initialize the authenticated state.
		/// </para>
		/// </remarks>
		/// <param name="socket">
		/// A <see cref="Socket"/> providing initialized connection to the target machine.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// socket is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// socket is not connected.
		/// </exception>
		public TlsStream(Socket socket)
			: this()
		{
			if (socket == null)
				throw new ArgumentNullException(nameof(socket));
			if (!socket.Connected)
				throw new ArgumentException(_socketClosedErrorMessage, nameof(socket));

			_io = new SocketProtocolIO(socket);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsStream"/> class
		/// with an existing <see cref="Stream"/> as an underlying transport.
		/// </summary>
		/// <param name="stream">
		/// A <see cref="Stream"/> providing initialized connection to the target machine.
		/// The the underlying <see cref="Stream"/> must be readable and writeable.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="stream"/> is a null reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="stream"/> must be readable or writeable.
		/// </exception>
		public TlsStream(Stream stream)
			: this()
		{
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));
			if (!stream.CanRead)
				throw new ArgumentException(_streamNotReadable, nameof(stream));
			if (!stream.CanWrite)
				throw new ArgumentException(_streamNotWritable, nameof(stream));

			_io = new StreamProtocolIO(stream, NullEndPoint, NullEndPoint);
		}

		#endregion

		#region Nonstandard API

		/// <summary>
		/// Gets or sets TLS parameters that define handshake behavior.
		/// </summary>
		public TlsParameters Parameters
		{
			get
			{
				AssertNotDisposed();

				return _parameters;
			}
			// Changes are allowed only before authentication starts, because InitializeSession
			// reads the parameters once when the session is created.
			set
			{
				lock (_syncObject)
				{
					AssertNotDisposed();
					AssertBeforeAuthentication();

					// Assigning null resets to a new TlsParameters with default settings, not the
					// version set from the constructor.
					_parameters = value ?? new TlsParameters();
				}
			}
		}

		/// <summary>
		/// Gets or sets the logging context used by the TLS layer.
		/// </summary>
		/// <remarks>
		/// May be <b>null</b>, which basically disables the logging.
		/// </remarks>
		public LogWriter? LogWriter
		{
			get
			{
				AssertNotDisposed();

				return _logger.LogWriter;
			}
			set
			{
				AssertNotDisposed();

				_logger.LogWriter = value;
			}
		}

		/// <summary>
		/// Gets the established connection strength.
		/// </summary>
		public TlsConnectionStrength ConnectionStrength
		{
			get
			{
				AssertNotDisposed();

				if (_protocol == null)
					return TlsConnectionStrength.None;

				return _protocol.ConnectionStrength;
			}
		}

		/// <summary>
		/// Gets the established TLS protocol name, or <b>null</b>
		/// if the TLS protocol has not been established yet.
		/// </summary>
		public string? Protocol
		{
			get
			{
				AssertNotDisposed();

				if (_protocol == null)
					return null;

				return _protocol.ProtocolName;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the stream acts as a server
		/// and may be asked to renegotiate.
		/// </summary>
		public virtual bool RequiresRenegotiation
		{
			get
			{
				AssertNotDisposed();

				// True only for a stream authenticated or authenticating as a server.
				return _protocol is ServerProtocol;
			}
		}
		/// <summary>
		/// Gets a value indicating whether the protocol is authenticated.
		/// </summary>
		public virtual bool IsAuthenticated
		{
			get
			{
				AssertNotDisposed();

				return _authenticated;
			}
		}

		/// <summary>
		/// Gets local endpoint certificate.
		/// Obtains either client or server stated of the protocol.
		/// </summary>
		public virtual IX509Certificate? LocalCertificate
		{
			get
			{
				AssertNotDisposed();
				if (_protocol == null)
					return null;
				switch (_protocol.ConnectionEnd)
				{
					case TlsConnectionEnd.Client:
						return _protocol.ClientCertificate;
					case TlsConnectionEnd.Server:
						return _protocol.ServerCertificate;
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Gets remote endpoint certificate.
		/// Obtains either client or server stated of the protocol.
		/// </summary>
		public virtual IX509Certificate? RemoteCertificate
		{
			get
			{
				AssertNotDisposed();
				if (_protocol == null)
					return null;
				switch (_protocol.ConnectionEnd)
				{
					case TlsConnectionEnd.Client:
						return _protocol.ServerCertificate;
					case TlsConnectionEnd.Server:
						return _protocol.ClientCertificate;
					default:
						return null;
				}
			}
		}
		#endregion

		#region Stream abstraction

		/// <summary>
		/// Gets a value indicating whether the <see cref="TlsStream"/> supports reading.
		/// </summary>
		public override bool CanRead
		{
			get
			{
				AssertNotDisposed();

				// Reading is possible only after a completed handshake; it stays possible after
				// ShutdownSend, which only closes the sending direction.
				return _authenticated;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="TlsStream"/> supports seeking.
		/// </summary>
		public override bool CanSeek
		{
			get
			{
				AssertNotDisposed();

				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the <see cref="TlsStream"/> supports writing.
		/// </summary>
		public override bool CanWrite
		{
			get
			{
				AssertNotDisposed();

				return _authenticated && !_shutdowned;
			}
		}


		/// <summary>
		/// Gets a value that determines whether the current stream can time out.
		/// </summary>
		public override bool CanTimeout
		{
			get
			{
				AssertNotDisposed();

				return true;
			}
		}

		/// <summary>
		/// Gets the length in bytes of the stream, not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Always.</exception>
		public override long Length
		{
			get
			{
				AssertNotDisposed();

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Gets or sets the position within the current stream, not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Always.</exception>
		public override long Position
		{
			get
			{
				AssertNotDisposed();

				throw new NotSupportedException();
			}
			set
			{
				AssertNotDisposed();

				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Gets or sets the amount of time a Stream will wait for reading to
		/// complete before timing out.
		/// </summary>
		/// <returns>
		/// The number of milliseconds a Stream will
		/// wait for reading to complete before timing out.
		/// </returns>
		/// <exception cref="ObjectDisposedException">
		/// Methods were called after the stream was closed.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="value"/> is neither <see cref="Timeout.Infinite"/>, zero, nor at least 1000.
		/// </exception>
		public override int ReadTimeout
		{
			get
			{
				AssertNotDisposed();

				return _timeout.Read;
			}
			set
			{
				AssertNotDisposed();

				ExchangeTimeout(value, true);
			}
		}

		/// <summary>
		/// Gets or sets the amount of time a Stream will wait for writing to
		/// complete before timing out.
		/// </summary>
		/// <returns>
		/// The number of milliseconds a Stream will
		/// wait for writing to complete before timing out.
		/// </returns>
		/// <exception cref="ObjectDisposedException">
		/// Methods were called after the stream was closed.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <paramref name="value"/> is neither <see cref="Timeout.Infinite"/>, zero, nor at least 1000.
		/// </exception>
		public override int WriteTimeout
		{
			get
			{
				AssertNotDisposed();

				return _timeout.Write;
			}
			set
			{
				AssertNotDisposed();

				ExchangeTimeout(value, false);
			}
		}
		#endregion

		#region Stream implementation

		/// <summary>
		/// Clears all buffers for this stream and causes any buffered data to
		/// be written to the underlying device, not supported.
		/// </summary>
		public override void Flush()
		{
			// There is nothing to flush; this only checks disposal.
			AssertNotDisposed();
		}

		/// <inheritdoc cref="Stream.FlushAsync(CancellationToken)" />
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public override Task FlushAsync(CancellationToken cancellationToken)
		{
			// Unlike Flush, the async variant also requires authentication and honors a
			// cancellation already requested.
			AssertNotDisposed();
			AssertAuthenticated();
			cancellationToken.ThrowIfCancellationRequested();

			return Task.CompletedTask;
		}

		/// <summary>
		/// Sets the position within the current stream to the specified value, not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Always.</exception>
		public override long Seek(long offset, SeekOrigin origin)
		{
			AssertNotDisposed();

			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the length of the stream, not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Always.</exception>
		public override void SetLength(long value)
		{
			AssertNotDisposed();

			throw new NotSupportedException();
		}

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances
		/// the position within the stream by the number of bytes read.
		/// </summary>
		/// <param name="buffer">
		/// An array of bytes. When this method returns, the buffer contains the specified byte
		/// array with the values between <b>offset</b> and [<b>offset</b> +
		/// <b>count</b> - 1] replaced by the bytes read from the current source.
		/// </param>
		/// <param name="offset">
		/// The zero-based byte <b>offset</b> in <b>buffer</b> at which to begin storing the data read
		/// from the current stream.
		/// </param>
		/// <param name="count">The maximum number of bytes to be read from the current stream.</param>
		/// <returns>
		/// The total number of bytes read into the buffer. This can be less than the number of
		/// bytes requested if that many bytes are not currently available, or zero (0) if the end
		/// of the stream has been reached.
		/// </returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			AssertNotDisposed();
			AssertAuthenticated();

			try
			{
				return _protocol!.Read(buffer, offset, count);
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances
		/// the current position within this stream by the number of bytes written.
		/// </summary>
		/// <param name="buffer">
		/// An array of bytes. This method copies <b>count</b> bytes from
		/// <b>buffer</b> to the current stream.
		/// </param>
		/// <param name="offset">
		/// The zero-based byte offset in <b>buffer</b> at which to begin copying
		/// bytes to the current stream.
		/// </param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			AssertNotDisposed();
			AssertAuthenticated();

			try
			{
				var remaining = MemUtils.AsMemory(buffer, offset, count);

				// The protocol may accept fewer bytes than offered, so the loop keeps writing the
				// rest until the whole range is sent; a zero count writes nothing.
				while (remaining.Length > 0)
				{
					var written = _protocol!.Write(remaining);

					remaining = remaining.Slice(written);
				}
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}

		#endregion

		#region Validation & authentication interfaces

		/// <summary>
		/// Authenticates as a server.
		/// </summary>
		/// <param name="serverCertificate">
		/// A certificate which will be used to authenticate.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="serverCertificate"/> is <b>null</b>.
		/// </exception>
		/// <remarks>
		/// Synchronous method.
		/// </remarks>
		public void AuthenticateAsServer(IX509Certificate serverCertificate)
		{
			if (serverCertificate == null)
				throw new ArgumentNullException(nameof(serverCertificate));

			AuthenticateAsServer(new TlsServerAuthenticationOptions { Certificate = serverCertificate });
		}

		/// <summary>
		/// Authenticates as a server using the specified options.
		/// </summary>
		/// <remarks>
		/// Synchronous method.
		/// </remarks>
		public virtual void AuthenticateAsServer(TlsServerAuthenticationOptions options)
		{
			InitializeSession(TlsConnectionEnd.Server, null, options);
			PerformHandshake();
		}

		/// <summary>
		/// Authenticates as a client.
		/// </summary>
		/// <param name="commonName">
		/// Host name (or domain for wildcard certificates) which will be compared to the server's certificate.
		/// </param>
		/// <remarks>
		/// Synchronous method.
		/// </remarks>
		public void AuthenticateAsClient(string commonName)
		{
			AuthenticateAsClient(new TlsClientAuthenticationOptions { CommonName = commonName });
		}

		/// <summary>
		/// Authenticates as a client using the specified options.
		/// </summary>
		/// <remarks>
		/// Synchronous method.
		/// </remarks>
		public virtual void AuthenticateAsClient(TlsClientAuthenticationOptions options)
		{
			InitializeSession(TlsConnectionEnd.Client, options, null);
			PerformHandshake();
		}

		private void PerformHandshake()
		{
			try
			{
				_protocol!.PerformHandshake();

				// Set only after the handshake returns, so a handshake that throws leaves the
				// stream unusable for I/O.
				_authenticated = true;
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}
		#endregion

		#region Shutdown

		/// <summary>
		/// Shuts down the write operation on the underlying stream.
		/// </summary>
		/// <remarks>
		/// This operation is not part of the SSL/TLS specification, but it is handy,
		/// when we want to exchange raw data over TLS connection.
		/// </remarks>
		public virtual void ShutdownSend()
		{
			AssertNotDisposed();
			AssertAuthenticated();

			try
			{
				_protocol!.Shutdown(SocketShutdown.Send);

				// Marked only after a successful shutdown; from then on CanWrite reports false.
				_shutdowned = true;
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}
		#endregion

		#region Asynchronous stream implementation

		/// <summary>
		/// Begins an asynchronous read from a stream.
		/// </summary>
		/// <param name="buffer">An array of bytes that is the storage location for the received data.</param>
		/// <param name="offset">The location in buffer to begin storing the data.</param>
		/// <param name="count">The number of bytes to read.</param>
		/// <param name="callback">The argument specified to the AsyncCallback delegate.</param>
		/// <param name="state">The argument specified to the <b>callback</b> method.</param>
		/// <returns>
		/// An <b>IAsyncResult</b> that represents the asynchronous read, which could still be pending.
		/// </returns>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback? callback, object? state)
		{
			AssertNotDisposed();
			AssertAuthenticated();

			ArraySegment<byte> segment = new ArraySegment<byte>(buffer, offset, count);

			var task = ReadAsyncInternal(segment);

			return TaskApm.Begin(callback, state, task);
		}

		/// <summary>
		/// Ends a pending asynchronous read.
		/// </summary>
		/// <param name="asyncResult">A reference to the outstanding asynchronous I/O request.</param>
		/// <returns>
		/// If the I/O operation has completed, returns the total number of bytes read into the buffer.
		/// If the request does not complete, blocks until data is available.
		/// </returns>
		/// <remarks>
		/// Synchronous method.
		/// </remarks>
		public override int EndRead(IAsyncResult asyncResult)
		{
			return TaskApm.End<int>(asyncResult);
		}

		/// <summary>
		/// Begins an asynchronous write to a stream.
		/// </summary>
		/// <param name="buffer">
		/// An array of bytes that is the storage location for the data to be written.
		/// </param>
		/// <param name="offset">The location in buffer to begin reading the data.</param>
		/// <param name="count">The number of bytes to write.</param>
		/// <param name="callback">The argument specified to the AsyncCallback delegate.</param>
		/// <param name="state">The argument specified to the <b>callback</b> method.</param>
		/// <returns>
		/// An <b>IAsyncResult</b> that represents the asynchronous write, which could still be pending.
		/// </returns>
		/// <exception cref="ObjectDisposedException">The instance was disposed.</exception>
		/// <exception cref="InvalidOperationException">
		/// The stream is not authenticated.
		/// </exception>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback? callback, object? state)
		{
			AssertNotDisposed();
			AssertAuthenticated();

			var memory = MemUtils.AsMemory(buffer, offset, count);

			var task = WriteAsyncInternal(memory);

			return TaskApm.Begin(callback, state, task);
		}

		/// <summary>
		/// Ends an asynchronous write operation.
		/// </summary>
		/// <param name="asyncResult">The pending asynchronous I/O request.</param>
		public override void EndWrite(IAsyncResult asyncResult)
		{
			TaskApm.End(asyncResult);
		}

		/// <inheritdoc cref="Stream.ReadAsync(byte[], int, int, CancellationToken)" />
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
		{
			AssertNotDisposed();
			AssertAuthenticated();
			// The token is checked only at entry and is not passed on to the protocol call.
			cancellationToken.ThrowIfCancellationRequested();

			return ReadAsyncInternal(new ArraySegment<byte>(buffer, offset, count));
		}

		/// <inheritdoc cref="Stream.WriteAsync(byte[], int, int, CancellationToken)" />
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
		{
			AssertNotDisposed();
			AssertAuthenticated();
			cancellationToken.ThrowIfCancellationRequested();

			return WriteAsyncInternal(MemUtils.AsMemory(buffer, offset, count));
		}

		#endregion

		#region Validation & authentication newInterface

		/// <summary>
		/// Authenticates as a server.
		/// </summary>
		/// <param name="serverCertificate">A certificate which will be used to authenticate.</param>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public Task AuthenticateAsServerAsync(IX509Certificate serverCertificate)
		{
			return AuthenticateAsServerAsync(new TlsServerAuthenticationOptions { Certificate = serverCertificate }, CancellationToken.None);
		}

		/// <inheritdoc cref="AuthenticateAsServerAsync(TlsServerAuthenticationOptions, CancellationToken)"/>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public Task AuthenticateAsServerAsync(TlsServerAuthenticationOptions options)
			=> AuthenticateAsServerAsync(options, CancellationToken.None);

		/// <summary>
		/// Authenticates as a server using the specified options.
		/// </summary>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public virtual Task AuthenticateAsServerAsync(TlsServerAuthenticationOptions options, CancellationToken cancellationToken)
		{
			// Cancellation is checked only before the session starts; once the handshake is
			// running the token is no longer observed.
			cancellationToken.ThrowIfCancellationRequested();
			InitializeSession(TlsConnectionEnd.Server, null, options);
			return PerformHandshakeAsync();
		}

		/// <summary>
		/// Authenticate as a client.
		/// </summary>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public Task AuthenticateAsClientAsync(string commonName)
		{
			var options = new TlsClientAuthenticationOptions { CommonName = commonName };

			return AuthenticateAsClientAsync(options, CancellationToken.None);
		}

		/// <summary>
		/// Authenticate as a client.
		/// </summary>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public Task AuthenticateAsClientAsync(TlsClientAuthenticationOptions options)
			=> AuthenticateAsClientAsync(options, CancellationToken.None);

		/// <summary>
		/// Authenticate as a client.
		/// </summary>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public virtual Task AuthenticateAsClientAsync(TlsClientAuthenticationOptions options, CancellationToken cancellationToken)
		{
			cancellationToken.ThrowIfCancellationRequested();
			InitializeSession(TlsConnectionEnd.Client, options, null);
			return PerformHandshakeAsync();
		}
		#endregion

		/// <summary>
		/// Asynchronously closes the <see cref="TlsStream"/>.
		/// </summary>
		public override async ValueTask DisposeAsync()
		{
			await this.CloseAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Asynchronously closes the stream.
		/// </summary>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public virtual Task CloseAsync()
		{
			// A cheap check without the lock for the common repeated call; the check is repeated
			// under the lock to settle races with Dispose.
			if (_disposed)
				return Task.CompletedTask;

			try
			{
				lock (_syncObject)
				{
					if (_disposed)
						return Task.CompletedTask;

					_disposed = true;
				}

				// _disposed is already true here, so every other member throws
				// ObjectDisposedException while the close is still running.
				return CloseAsyncInternal();
			}
			catch (Exception exception)
			{
				this._logger.WriteException(LogLevel.Debug, "TLS", "Error when closing TlsStream: {0}", exception);
			}

			return Task.CompletedTask;
		}

		private async Task CloseAsyncInternal()
		{
			// Reads the field once into a local, so the value tested and the value used are the
			// same instance.
			var protocol = this._protocol;

			if (this._protocol != null)
				await protocol!.CloseAsync().ConfigureAwait(false);
			else
				_io.Close();
		}

		private async Task PerformHandshakeAsync()
		{
			try
			{
				await _protocol!.PerformHandshakeAsync().ConfigureAwait(false);

				_authenticated = true;
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}

		/// <summary>
		/// Asynchronously shuts down the write operation on the underlying stream.
		/// </summary>
		/// <remarks>
		/// Asynchronous method.
		/// </remarks>
		public virtual Task ShutdownSendAsync()
		{
			AssertNotDisposed();
			AssertAuthenticated();

			return ShutdownSendAsyncInternal();
		}

		private async Task ShutdownSendAsyncInternal()
		{
			try
			{
				await _protocol!.ShutdownSendAsync().ConfigureAwait(false);

				_shutdowned = true;
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}

		private async Task<int> ReadAsyncInternal(ArraySegment<byte> buffer)
		{
			try
			{
				return await _protocol!.ReadAsync(buffer).ConfigureAwait(false);
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}

		private async Task WriteAsyncInternal(BufferSlice<byte> buffer)
		{
			try
			{
				// Same partial-write loop as the synchronous Write, so the returned task completes
				// only after every byte has been handed to the protocol.
				while (buffer.Length > 0)
				{
					var written = await _protocol!.WriteAsync(buffer).ConfigureAwait(false);

					buffer = buffer.Slice(written);
				}
			}
			catch (TlsException exception)
			{
				PropagateTimeout(exception);
				throw;
			}
		}

		/// <summary>
		/// Gets the actual connection's unique identifier.
		/// </summary>
		public override int GetHashCode()
		{
			// The unique connection id keeps hash codes distinct between instances in one process.
			return this._connectionId;
		}

		/// <summary>
		/// Gets the actual connection's display name, which combines the actual type
		/// and a unique identifier.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="TlsStream"/> and
		/// optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <b>true</b> to release both managed and unmanaged resources; <b>false</b> to release
		/// only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// The flag check and set happen under the lock so that concurrent Dispose and
			// CloseAsync calls close the protocol or transport only once.
			if (disposing)
			{
				try
				{
					TlsStreamProtocol? toFlush;

					lock (_syncObject)
					{
						if (_disposed)
							return;

						_disposed = true;

						toFlush = _protocol;
					}

					// Closing the protocol is used once a session exists; otherwise only the raw
					// transport is closed, since no TLS state exists yet.
					if (toFlush != null)
						toFlush.Close();
					else
						_io.Close();
				}
				catch (Exception exception)
				{
					this._logger.WriteException(LogLevel.Debug, "TLS", "Error when closing TlsStream: {0}", exception);
				}
			}

			base.Dispose(disposing);
		}

		#region Helper implementation

		private void AssertNotDisposed()
		{
			if (_disposed)
				throw new ObjectDisposedException(GetType().Name);
		}
		/// <summary>
		/// Requires both a protocol and a completed handshake. A failed handshake leaves _protocol
		/// set and _authenticated false, so I/O stays refused.
		/// </summary>
		private void AssertAuthenticated()
		{
			if (_protocol == null || !_authenticated)
				throw new InvalidOperationException(_unauthenticated);
		}

		/// <summary>
		/// Allows only the state with no protocol created yet; after InitializeSession it throws,
		/// with a message that tells a finished handshake apart from one still in progress.
		/// </summary>
		private void AssertBeforeAuthentication()
		{
			if (_protocol == null)
				return;

			if (_authenticated)
				throw new InvalidOperationException(_alreadyAuthenticated);

			throw new InvalidOperationException(_authenticationInProgress);
		}

		/// <summary>
		/// Creates the client or server protocol exactly once under the lock, then builds its
		/// parameters outside the lock. A second call throws from AssertBeforeAuthentication, both
		/// after success and while a handshake is still running.
		/// </summary>
		private void InitializeSession(TlsConnectionEnd end, TlsClientAuthenticationOptions? clientOptions, TlsServerAuthenticationOptions? serverOptions)
		{
			ServerProtocol? server = null;

			lock (_syncObject)
			{
				AssertNotDisposed();
				AssertBeforeAuthentication();

				switch (end)
				{
					case TlsConnectionEnd.Server:
						// Keeps a typed reference to the server protocol so that a renegotiation
						// receiver can be attached below; the client branch leaves it null.
						_protocol = server = new ServerProtocol(_io);
						break;
					case TlsConnectionEnd.Client:
						_protocol = new ClientProtocol(_io);
						break;
					default:
						throw ExceptionUtils.CreateArgumentOutOfRangeException(nameof(end), end, "Argument is out of range of valid values.");
				}

				this._timeout.Apply(_protocol);
			}

			// Resolves a fresh constraint set from the current parameters for every session, so
			// per-call options below override the shared TlsParameters without changing them.
			var constraints = _parametersResolver.Resolve(_parameters, this, null, message => new TlsException(message));

			constraints.Entity = end;

			// Wraps any receiver already configured in the parameters, so renegotiation requests
			// reach the RenegotiationRequested event and the configured receiver stays in place.
			if (server != null)
				constraints.ClientHelloReceiver = new TlsHandshakeRenegotiationReceiver(server, this, _parameters.ClientHelloReceiver);

			if (clientOptions != null)
			{
				if (clientOptions.CommonName != null)
					constraints.CommonName = clientOptions.CommonName;

				// Layers the supplied client certificate over whatever certificate request handler
				// the parameters already set, passing that handler on rather than discarding it.
				if (clientOptions.ClientCertificate != null)
					constraints.CertificateRequestHandler = new TlsDefaultCertificateDispatcher(clientOptions.ClientCertificate, constraints.CertificateRequestHandler);

				if (clientOptions.ApplicationProtocols != null)
					constraints.SetApplicationLayerProtocols(clientOptions.ApplicationProtocols);
			}

			if (serverOptions != null)
			{
				if (serverOptions.Certificate != null)
					constraints.Certificates = new IX509Certificate[] { serverOptions.Certificate };

				if (serverOptions.CertificatePolicy.HasValue)
					constraints.CertificatePolicy = serverOptions.CertificatePolicy.Value;

				if (serverOptions.AcceptableAuthorities != null)
					constraints.AcceptableAuthorities = serverOptions.AcceptableAuthorities;
			}

			// Parameters and logger must be set before PerformHandshake runs, because the
			// handshake uses them.
			_protocol!.Parameters = constraints;
			_protocol.LogWriter = _logger;
		}


		/// <summary>
		/// Turns any timeout buried in a TLS failure into a TimeoutException so callers see the
		/// standard Stream timeout contract; when no timeout is found it returns normally and the
		/// caller rethrows the original TlsException.
		/// </summary>
		private void PropagateTimeout(TlsException exception)
		{
			if (exception.Status == NetworkSessionExceptionStatus.Timeout)
				throw new TimeoutException("The operation has timed out.", exception);

			// Walks the whole InnerException chain, because a timeout raised by the transport may
			// be wrapped one or more levels deep inside other exceptions.
			for (var cur = (Exception?)exception; cur != null; cur = cur.InnerException)
			{
				if (cur is TimeoutException)
					throw new TimeoutException("The operation has timed out.", cur);

				if (cur is TlsException tlsException && tlsException.Status == NetworkSessionExceptionStatus.Timeout)
					throw new TimeoutException("The operation has timed out.", tlsException);

				// A socket error code of 10060 is treated as a timeout, after SocketUtils maps the
				// socket exception to a Win32 error code.
				if (cur is SocketException socketException && SocketUtils.ToWin32Error(socketException) == (int)SocketError.TimedOut)
					throw new TimeoutException("The operation has timed out.", socketException);
			}
		}

		private void ExchangeTimeout(int value, bool read)
		{
			// Accepted values are -1 (infinite), 0, or at least 1000 milliseconds; for example 500
			// or -2 throws, while 0, 1000 and 30000 are stored.
			if (value < Timeout.Infinite || (value > 0 && value < 1000))
				throw ExceptionUtils.CreateArgumentOutOfRangeException(nameof(value), value, "Timeout is out of range of valid values.");

			lock (_syncObject)
			{
				if (read)
					_timeout.Read = value;
				else
					_timeout.Write = value;

				// Pushes the new values into a live protocol at once; before authentication
				// _protocol is null, and InitializeSession applies the stored values when the
				// protocol is created.
				_timeout.Apply(_protocol);
			}
		}

		#endregion

		#region Validation support

		bool IX509ValidationSupport.HasServerCertificateValidationHandlers => this.ServerCertificateValidation != null;

		void IX509ValidationSupport.OnServerCertificateValidation(CertificateValidationEventArgs e)
		{
			this.RaiseServerCertificateValidation(e);
		}

		TlsParametersResolver IX509ValidationSupport.ParametersResolver => this._parametersResolver;

		TlsLogger ITlsServerSupport.Logger => this._logger;

		bool ITlsServerSupport.HasRenegotiationHandlers => this.RenegotiationRequested != null;

		void ITlsServerSupport.OnRenegotiationRequested(RenegotiationRequestedEventArgs e)
		{
			this.RaiseRenegotiationRequested(e);
		}

		#endregion

		#region IBindingServiceProvider

		BindingServicePack IBindingServiceProvider.RequestBindingSpec(BindingSpec bindingSpecification)
		{
			AssertNotDisposed();

			if (bindingSpecification == null)
				throw new ArgumentNullException(nameof(bindingSpecification));

			// Before authentication starts there is no protocol, so an empty pack is returned
			// instead of an error.
			IBindingServiceProvider? provider = _protocol;

			if (provider == null)
				return BindingServicePack.MakeEmpty(bindingSpecification);

			return provider.RequestBindingSpec(bindingSpecification);
		}

		bool IBindingServiceProvider.HasBindingSpecRequest(BindingSpec bindingSpecification)
		{
			AssertNotDisposed();

			if (bindingSpecification == null)
				throw new ArgumentNullException(nameof(bindingSpecification));

			IBindingServiceProvider? provider = _protocol;

			return provider != null && provider.HasBindingSpecRequest(bindingSpecification);
		}

		/// <inheritdoc cref="IBindingServiceProvider.RequestBindingSpec(BindingSpec)" />
		public BindingServicePack RequestBindingSpec(BindingKind binding)
			=> ((IBindingServiceProvider)this).RequestBindingSpec(BindingSpec.FromBinding(binding));

		/// <inheritdoc cref="IBindingServiceProvider.HasBindingSpecRequest(BindingSpec)" />
		public bool HasBindingSpecRequest(BindingKind binding)
			=> ((IBindingServiceProvider)this).HasBindingSpecRequest(BindingSpec.FromBinding(binding));
		#endregion
	}
}
