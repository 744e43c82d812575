using Rebex;
using System;
using System.Net;

namespace rtuin
{
	/// <summary>
	/// Configuration options for <see cref="T:rtuin.crajt"/>.
	/// </summary>
	///
	/// <exclude/>
	internal class wbgzl
	{
		private bool useIPv6;
		/// <summary>
		/// Gets or sets boolean flag indicating whether IPv6 should be used instead of IPv4 for listening for connections.
		/// </summary>
		public bool pwjtn
		{
			get { return this.useIPv6; }
			set { this.useIPv6 = value; }
		}

		private IPEndPoint listeningEndPoint;
		/// <summary>
		/// Gets the <see cref="T:System.Net.IPEndPoint"/> on the local machine to listen for client connections on.
		/// </summary>
		public IPEndPoint kzlqg
		{
			get { return this.listeningEndPoint; }
			private set { this.listeningEndPoint = value; }
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="T:rtuin.wbgzl"/> class.
		/// </summary>
		/// <param name="clientListeningEndPoint"><inheritdoc cref="P:rtuin.wbgzl.kzlqg" path="/summary/node()"/>
		/// </param>
		public wbgzl(IPEndPoint clientListeningEndPoint) {
			// The listening endpoint is required. It cannot be replaced later because its setter
			// is private.
			if (clientListeningEndPoint == null)
				throw new ArgumentNullException(nameof(clientListeningEndPoint));

			this.kzlqg = clientListeningEndPoint;
			// A log switch is always created here, so lgdju can read and write through qbert
			// without a null check.
			this.qbert = new lkzrx(typeof(tiepa), default(int?), (ILogWriter)null);
			// Accepts time out after 60 seconds unless changed.
			this.venyn = TimeSpan.FromSeconds(60);
		}

		private zpfdm terminateHandler;
		/// <summary>
		/// Gets and sets the <see cref="T:Rebex.TerminateHandler"/> invoked when the TCP listener is about to stop listening for new connections.
		/// </summary>
		public zpfdm kapeu
		{
			get { return this.terminateHandler; }
			set { this.terminateHandler = value; }
		}

		private fcuem synchronizationContext;
		/// <summary>
		/// Gets or sets the <see cref="T:System.Threading.SynchronizationContext"/> in which to invoke handler code.
		/// </summary>
		public fcuem fsyyv
		{
			get { return this.synchronizationContext; }
			set { this.synchronizationContext = value; }
		}

		private wlqlm taskScheduler;
		/// <summary>
		/// Gets or sets the <see cref="T:System.Threading.Tasks.TaskScheduler"/> to be used for scheduling tasks associated with this object. 
		/// </summary>
		public wlqlm fymjk
		{
			get { return this.taskScheduler; }
			set { this.taskScheduler = value; }
		}

		/// <summary>
		/// Null means no callback is invoked.
		/// </summary>
		private Action<Exception> exceptionHandler;
		/// <summary>
		/// Gets or sets the callback for exception handling (or null for none).
		/// </summary>
		public Action<Exception> coiqj
		{
			get { return this.exceptionHandler; }
			set { this.exceptionHandler = value; }
		}

		/// <summary>
		/// Gets or sets the log message sink. This is only used by the object itself, not by underlying classes.
		/// </summary>
		/// <seealso cref="P:Rebex.Logger.LogWriter" />
		public ILogWriter lgdju
		{
			// Both accessors go to the writer held by qbert, so setting this replaces that
			// switch's writer.
			get { return this.qbert.rmfjz; }
			set { this.qbert.rmfjz = value; }
		}

		private lkzrx logSwitch;
		/// <summary>
		/// Gets or sets the log message switch.
		/// </summary>
		internal lkzrx qbert
		{
			get { return this.logSwitch; }
			private set { this.logSwitch = value; }
		}

		private sgexv tlsParameters;
		/// <summary>
		/// Gets or sets a configuration object for transport-level security (SSL/TLS) over which the session is to be established.
		/// </summary>
		public sgexv ukxuw
		{
			get { return this.tlsParameters; }
			set { this.tlsParameters = value; }
		}

		/// <summary>
		/// No range check is made, so any TimeSpan, including zero or negative, is stored.
		/// </summary>
		private TimeSpan acceptTimeout;
		/// <summary>
		/// Gets or sets the timeout for accepting underlying TCP connections.
		/// </summary>
		public TimeSpan venyn
		{
			get { return this.acceptTimeout; }
			set { this.acceptTimeout = value; }
		}

		/// <summary>
		/// Null means the option is not specified. crajt copies this value, sicsn and jhodz to its
		/// draterior as given.
		/// </summary>
		private int? receiveBufferSize;
		/// <summary>
		/// Gets or sets the setting of the accepted socket's ReceiveBufferSize.
		/// </summary>
		/// <remarks>null if not specified.</remarks>
		public int? gqgcz
		{
			get { return this.receiveBufferSize; }
			set { this.receiveBufferSize = value; }
		}

		private int? sendBufferSize;
		/// <summary>
		/// Gets or sets the setting of the accepted socket's SendBufferSize.
		/// </summary>
		/// <remarks>null if not specified.</remarks>
		public int? sicsn
		{
			get { return this.sendBufferSize; }
			set { this.sendBufferSize = value; }
		}

		private bool? noDelay;
		/// <summary>
		/// Gets or sets the setting of the accepted socket's NoDelay.
		/// </summary>
		///
		/// <remarks>null if not specified.</remarks>
		public bool? jhodz
		{
			get { return this.noDelay; }
			set { this.noDelay = value; }
		}
	}
}
