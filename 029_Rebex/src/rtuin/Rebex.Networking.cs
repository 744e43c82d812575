/*
 * Turns a Stream into an asynchronous channel and a socket-like object, and carries the
 * per-connection data flow context. StreamChannel wraps the stream's BeginRead/BeginWrite and
 * EndRead/EndWrite pairs as tasks, calling into the shared _state object before each operation.
 * Disposal runs shutdown and then a close routed through _state, which disposes the stream.
 * StreamSocket adds fixed endpoints and a timeout value on top of the channel. DataFlowContext
 * holds the connection id, protocol, request and log, picking either a shared non-counting counter
 * or a per-instance counted one that calls OnReleased on release.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace rtuin
{
	internal class StreamChannel : cdmgf, tiais, zydig, iexgt, IDisposable, pfpip
	{
		public StreamChannel(Stream stream)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("stream");
			}
			this._stream = stream;
			this._state = new ekxrq<StreamChannel>();
			// The delegate is bound to this stream instance now, so it keeps pointing at that
			// stream even after _stream is later set to null.
			this._endRead = new Func<IAsyncResult, int>(this._stream.EndRead);
			// Wrapping EndWrite to return an odtwp lets writes use the same generic task adapter
			// as reads.
			this._endWrite = new Func<IAsyncResult, odtwp>(this.EndWrite);
			this._disposed = false;
		}

		public async Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			this._state.unidy();
			// The task's result is whatever the stream's EndRead returns, i.e. the number of bytes
			// read, with 0 meaning the stream has ended.
			Task<int> receive = vchmy.rrajt<int>(new Action<AsyncCallback>(callback => this._stream.BeginRead(data.Array, data.Offset, data.Count, callback, null)), this._endRead);
			return await xntmc.qkafj<int>(receive, false);
		}

		public async Task<int> SendAsync(ArraySegment<byte> data)
		{
			// Send and shutdown call both unidy and jxhdx on _state, while receive calls only
			// unidy.
			this._state.unidy();
			this._state.jxhdx();
			Task<odtwp> send = vchmy.rrajt<odtwp>(new Action<AsyncCallback>(callback => this._stream.BeginWrite(data.Array, data.Offset, data.Count, callback, null)), this._endWrite);
			await xntmc.qkafj<odtwp>(send, false);
			// EndWrite reports no count, so a completed write is taken to have sent the whole
			// segment, e.g. a 10-byte segment returns 10.
			return data.Count;
		}

		public async Task ShutdownAsync()
		{
			this._state.unidy();
			this._state.jxhdx();
			// The shutdown work itself is the task returned by _state.tiyvc().
			await xntmc.offit(this._state.tiyvc(), false);
		}

		public async Task DisposeAsync()
		{
			await xntmc.offit(this.DisposeInternalAsync(), false);
		}

		public void Dispose()
		{
			// Blocks the calling thread until the whole asynchronous disposal has finished.
			xntmc.usgaw(this.DisposeAsync()).Wait();
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only the disposing path releases the stream; once _stream is null, further calls
			// return without doing anything.
			if (!disposing || this._stream == null)
			{
				return;
			}
			this._stream.Dispose();
			this._stream = null;
		}

		private async Task DisposeInternalAsync()
		{
			try
			{
				// Shutdown is awaited before the close, and any exception reaching the catch below
				// is discarded so disposal does not throw it.
				await xntmc.offit(nkeqf.ivdvn(new Func<Task>(this.ShutdownAsync)), false);
				await xntmc.offit(nkeqf.ivdvn(new Func<Task>(this.CloseOnceAsync)), false);
			}
			catch (Exception)
			{
			}
		}

		private async Task CloseStreamAsync()
		{
			// On a repeated close it first awaits vchmy.oyemi; Dispose(true) then finds _stream
			// already null and does nothing.
			if (this._disposed)
			{
				await xntmc.offit(vchmy.oyemi, false);
			}
			this.Dispose(true);
			this._disposed = true;
		}

		private odtwp EndWrite(IAsyncResult asyncResult)
		{
			this._stream.EndWrite(asyncResult);
			// EndWrite yields no value, so a fixed odtwp.rzxji is returned to fit the Func
			// signature.
			return odtwp.rzxji;
		}

		private Task CloseOnceAsync()
		{
			// The close is handed to _state.gtyrt instead of being called directly.
			return this._state.gtyrt(new Func<Task>(this.CloseAsync));
		}

		private async Task CloseAsync()
		{
			await xntmc.offit(this.CloseStreamAsync(), false);
		}

		private readonly ekxrq<StreamChannel> _state;

		private readonly Func<IAsyncResult, int> _endRead;

		private readonly Func<IAsyncResult, odtwp> _endWrite;

		private bool _disposed;

		private Stream _stream;
	}

	/// <summary>
	/// Exposes a StreamChannel through ISocket with fixed endpoints; only the asynchronous base
	/// members do I/O.
	/// </summary>
	internal class StreamSocket : StreamChannel, ISocket
	{
		public StreamSocket(Stream stream, EndPoint localEndPoint, EndPoint remoteEndPoint) : base(stream)
		{
			if (localEndPoint == null)
			{
				throw new ArgumentNullException("localEndPoint");
			}
			if (remoteEndPoint == null)
			{
				throw new ArgumentNullException("remoteEndPoint");
			}
			this._localEndPoint = localEndPoint;
			this._remoteEndPoint = remoteEndPoint;
		}

		public int Timeout
		{
			get
			{
				return this._timeout;
			}
			set
			{
				this._timeout = value;
			}
		}

		public bool Connected
		{
			get
			{
				// Reports true regardless of the stream's state, even after Close.
				return true;
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				return this._localEndPoint;
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				return this._remoteEndPoint;
			}
		}

		void ISocket.Close()
		{
			// Closing the socket disposes the channel and with it the underlying stream.
			base.Dispose();
		}

		void ISocket.Connect(EndPoint remoteEndPoint)
		{
			// Connecting, polling, shutting down and synchronous send/receive all throw
			// NotSupportedException.
			throw new NotSupportedException();
		}

		void ISocket.Connect(string serverName, int serverPort)
		{
			throw new NotSupportedException();
		}

		bool ISocket.Poll(int microSeconds, SocketSelectMode mode)
		{
			throw new NotSupportedException();
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			throw new NotSupportedException();
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			throw new NotSupportedException();
		}

		void ISocket.Shutdown(SocketShutdown how)
		{
			throw new NotSupportedException();
		}

		private readonly EndPoint _localEndPoint;

		private readonly EndPoint _remoteEndPoint;

		private int _timeout;
	}

	internal class DataFlowContext : tkndg
	{
		/// <summary>
		/// Passes a reference count of 0 and no pool, so the instance gets the shared
		/// NonCountedReference and is never handed back to a pool.
		/// </summary>
		protected DataFlowContext(int connectionId, string networkProtocol, jzpyd request, bool dataFlowHistoryEnabled, knohp log)
		{
			this.Initialize(connectionId, networkProtocol, request, dataFlowHistoryEnabled, log, 0, null);
		}

		/// <summary>
		/// Uses mfyeg.xjwre as the log when none is supplied.
		/// </summary>
		public DataFlowContext(int connectionId, string networkProtocol, jzpyd request, bool dataFlowHistoryEnabled) : this(connectionId, networkProtocol, request, dataFlowHistoryEnabled, mfyeg.xjwre)
		{
		}

		private DataFlowContext()
		{
			// Reset is empty, so every field keeps its default value.
			this.Reset();
		}

		public int ConnectionId
		{
			get
			{
				return this._connectionId;
			}
			private set
			{
				this._connectionId = value;
			}
		}

		public string NetworkProtocol
		{
			get
			{
				return this._networkProtocol;
			}
			private set
			{
				this._networkProtocol = value;
			}
		}

		public knohp Log
		{
			get
			{
				return this._log;
			}
			private set
			{
				this._log = value;
			}
		}

		public jzpyd Request
		{
			get
			{
				return this._request;
			}
			private set
			{
				this._request = value;
			}
		}

		public bool DataFlowHistoryEnabled
		{
			get
			{
				return this._dataFlowHistoryEnabled;
			}
			private set
			{
				this._dataFlowHistoryEnabled = value;
			}
		}

		public ConcurrentDictionary<object, object> Properties
		{
			get
			{
				// Threads racing here may each build a dictionary, but CompareExchange keeps only
				// the first one published and all callers return that same instance.
				if (this._properties == null)
				{
					ConcurrentDictionary<object, object> value = new ConcurrentDictionary<object, object>();
					Interlocked.CompareExchange<ConcurrentDictionary<object, object>>(ref this._properties, value, null);
				}
				return this._properties;
			}
		}

		public void Reset()
		{
		}

		public void Initialize(int connectionId, string networkProtocol, jzpyd request, bool dataFlowHistoryEnabled, knohp log, int referenceCount, ussic<DataFlowContext> pool)
		{
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			if (string.IsNullOrEmpty(networkProtocol))
			{
				throw new ArgumentException("networkProtocol");
			}
			if (log == null)
			{
				throw new ArgumentNullException("log");
			}
			this.ConnectionId = connectionId;
			this.NetworkProtocol = networkProtocol;
			this.Log = log;
			this.Request = request;
			this.DataFlowHistoryEnabled = dataFlowHistoryEnabled;
			this._pool = pool;
			this._properties = null;
			// A CountedReference is created when more than one reference is requested and no
			// counter exists yet, or when the current counter is the shared non-counting one. For
			// example, a fresh context initialized with 3 gets a CountedReference set to 3. A
			// fresh one with 1 gets NonCountedReference, but initializing it again, even with 1,
			// swaps in a CountedReference.
			if ((referenceCount > 1 && this._referenceCounter == null) || object.ReferenceEquals(this._referenceCounter, DataFlowContext.NonCountedReference.Instance))
			{
				this._referenceCounter = new DataFlowContext.CountedReference(this);
			}
			// Guarantees a non-null counter, so AddReference and Release always have one to
			// delegate to after Initialize.
			this._referenceCounter = this._referenceCounter ?? DataFlowContext.NonCountedReference.Instance;
			this._referenceCounter.Initialize(referenceCount);
		}

		public int AddReference()
		{
			// With NonCountedReference this returns 1 and counts nothing.
			return this._referenceCounter.AddReference(this);
		}

		public int Release()
		{
			// With NonCountedReference every call runs OnReleased at once and returns 0.
			return this._referenceCounter.Release(this);
		}

		public bool IsEmpty
		{
			get
			{
				// Returns false even for instances built by CreateEmpty.
				return false;
			}
		}

		public override string ToString()
		{
			string format = "ConnectionId: {0}, NetworkProtocol: {1}, Request: {2}, DataFlowHistory: {3}";
			object[] array = new object[4];
			array[0] = this.ConnectionId;
			array[1] = this.NetworkProtocol;
			array[2] = this.Request;
			array[3] = this.DataFlowHistoryEnabled;
			return hhbsn.uxrcm(format, array);
		}

		public static tkndg Create(int connectionId, string networkProtocol, knohp log, jzpyd request)
		{
			// Data flow history defaults to disabled.
			return DataFlowContext.Create(connectionId, networkProtocol, log, false, request);
		}

		public static tkndg Create(int connectionId, string networkProtocol, knohp log, bool dataFlowHistoryEnabled, jzpyd request)
		{
			return new DataFlowContext(connectionId, networkProtocol, request, dataFlowHistoryEnabled, log);
		}

		protected virtual void OnReleased()
		{
			// The pool is read into a local once, and the context is reset and returned through
			// rqdpi only when ddnjz.qzplj is true and a pool was supplied.
			this.Request.mzqzw();
			ussic<DataFlowContext> pool = this._pool;
			if (ddnjz.qzplj && pool != null)
			{
				this.Reset();
				pool.rqdpi(this);
			}
		}

		public static DataFlowContext CreateEmpty()
		{
			return new DataFlowContext();
		}

		private const int SingleReference = 1;

		private ussic<DataFlowContext> _pool;

		private ConcurrentDictionary<object, object> _properties;

		private DataFlowContext.IReferenceCounter _referenceCounter;

		private int _connectionId;

		private string _networkProtocol;

		private knohp _log;

		private jzpyd _request;

		private bool _dataFlowHistoryEnabled;

		/// <summary>
		/// Holds no state, so a single shared instance serves every context that does not need
		/// counting.
		/// </summary>
		private class NonCountedReference : DataFlowContext.IReferenceCounter
		{
			public int AddReference(DataFlowContext context)
			{
				return 1;
			}

			public int Release(DataFlowContext context)
			{
				context.OnReleased();
				return 0;
			}

			public int Initialize(int referenceCount)
			{
				return referenceCount;
			}

			public static DataFlowContext.NonCountedReference Instance
			{
				get
				{
					return DataFlowContext.NonCountedReference.s_instance;
				}
			}

			private static readonly DataFlowContext.NonCountedReference s_instance = new DataFlowContext.NonCountedReference();
		}

		private class CountedReference : qpoeh, DataFlowContext.IReferenceCounter
		{
			/// <summary>
			/// The count starts at 0 in the base qpoeh, and the lxhyi override below forwards to
			/// the context's OnReleased.
			/// </summary>
			public CountedReference(DataFlowContext dataFlowContext) : base(0)
			{
				this._context = dataFlowContext;
			}

			protected override void lxhyi()
			{
				this._context.OnReleased();
			}

			public virtual int AddReference(DataFlowContext context)
			{
				return base.brmxb();
			}

			public virtual int Release(DataFlowContext context)
			{
				return base.jhdjj();
			}

			/// <summary>
			/// The starting count is passed to the base ognim, which supplies the returned value.
			/// </summary>
			int DataFlowContext.IReferenceCounter.Initialize(int referenceCount)
			{
				return base.ognim(referenceCount);
			}

			private readonly DataFlowContext _context;
		}

		/// <summary>
		/// Lets a context switch between shared non-counting and per-instance counting without
		/// changing AddReference or Release.
		/// </summary>
		private interface IReferenceCounter
		{
			int AddReference(DataFlowContext context);

			int Release(DataFlowContext context);

			int Initialize(int referenceCount);
		}
	}
}
