using Rebex;
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace rtuin
{
	/// <summary>
	/// Accepts TCP connections and returns channels for communicating with remote clients.
	/// E.g. to be used as an <see cref="T:Rebex.Net.ChannelClient`1"/> provider for the <see cref="T:Rebex.Net.ChannelListener`1"/>, which adds FTP, SFTP and HTTP support on top of connection acceptance provided by this class.
	/// 
	/// The <see cref="T:rtuin.crajt"/>
	/// becomes  <see cref="T:Rebex.Net.ChannelClient`1"/> subject (in combination with <see cref="T:rtuin.ckecj"/>).
	/// </summary>
	/// <exclude/>
	internal class crajt : uijel, IObservable<Socket>, IDisposable
	{
		#region Private variables

		private readonly lwpkm draterior;
		/// <summary>
		/// Holds at most one subscriber. Subscribe sets it only while it is null, and stopping
		/// swaps it to null.
		/// </summary>
		private IObserver<Socket> socketObserver;

		/// <summary>
		/// Starts Idle. Only the stop path sets Disposed, and no shown transition leaves it.
		/// </summary>
		private readonly qspmk<ListenerState> stateMachine = new qspmk<ListenerState>(ListenerState.Idle);

		#endregion Private variables

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:rtuin.crajt"/> class.
		/// </summary>
		/// <param name="options">A <see cref="T:rtuin.wbgzl"/> object that specifies configuration options.</param>
		public crajt(wbgzl options)
		{
			// The listener passes itself as the log handler, so the draterior's reports come back
			// through the uijel callbacks at the end of this class.
			lwpkm currentChannelDraterior = new lwpkm(options.kzlqg, switchLogHandler: null, logHandler: this);
			currentChannelDraterior.oeyyx = options.gqgcz;
			currentChannelDraterior.rksgh = options.sicsn;
			currentChannelDraterior.kovbg = options.jhodz;
			draterior = currentChannelDraterior;
		}

		#endregion Constructors

		/// <summary>
		/// Stops listening and releases all resources.
		/// </summary>
		public void Dispose()
		{
			// Blocks until the stop delegate has run. A second call does not dispose the draterior
			// again because the state is already Disposed.
			qjgyg().Wait();
		}

		/// <summary>
		/// Stops listening for client connections, releases the listener and completes the observer.
		/// </summary>
		public Task qjgyg()
		{
			return stateMachine.ptugs(delegate(ListenerState currentState, qspmk<ListenerState>.smvic changeToState)
			{
				// The draterior is stopped only when it was listening and kcsow is false. It is
				// disposed afterwards in either case.
				if (currentState == ListenerState.Listening)
				{
					if (!draterior.kcsow)
					{
						draterior.lrwqv();
					}
				}

				// Checking for Disposed keeps repeated stop calls from disposing the draterior
				// twice.
				if (currentState != ListenerState.Disposed)
				{
					draterior.Dispose();
				}
				changeToState(ListenerState.Disposed);

				// Exchange reads and clears the observer atomically, so OnCompleted is called at
				// most once.
				var myObserver = Interlocked.Exchange(ref socketObserver, null);
				if (myObserver != null)
				{
					myObserver.OnCompleted();
				}
				return vchmy.oyemi;
			});
		}

		/// <summary>
		/// Starts listening if not yet started and queries the local listening address, which can used for client connections.
		/// </summary>
		/// <returns>The local endpoint the listener is bound to.
		/// </returns>
		public Task<EndPoint> rebou()
		{
			return stateMachine.gxsqe<EndPoint>(delegate(ListenerState currentState, qspmk<ListenerState>.smvic changeToState)
			{
				// From Idle the draterior is started and the state becomes Listening. From
				// Listening the existing endpoint is returned without starting again.
				switch (currentState)
				{
					case ListenerState.Disposed:
						throw CreateObjectDisposedException();
					case ListenerState.Listening:
						return vchmy.cksiv<EndPoint>(draterior.qmmec);
					case ListenerState.Idle:
						draterior.czbzv();
						changeToState(ListenerState.Listening);
						break;
					default:
						throw new NotSupportedException();
				}
				return vchmy.cksiv<EndPoint>(draterior.qmmec);
			});
		}

		/// <summary>
		/// Pauses accepting new client connections.
		/// </summary>
		public Task flhec()
		{
			return stateMachine.ptugs(delegate(ListenerState currentState, qspmk<ListenerState>.smvic changeToState)
			{
				switch (currentState)
				{
					case ListenerState.Listening:
						draterior.lrwqv();
						changeToState(ListenerState.Idle);
						break;
					case ListenerState.Idle:
					case ListenerState.Disposed:
						return vchmy.oyemi;

					default:
						throw new NotSupportedException();
				}
				return vchmy.oyemi;
			});
		}

		/// <summary>
		/// Notifies the provider that an observer is to receive notifications.
		/// </summary>
		/// <param name="observer">The object that is to receive notifications.</param>
		/// <returns>A reference to an interface that allows observers to stop receiving notifications before the provider has finished sending them.</returns>
		public IDisposable Subscribe(IObserver<Socket> observer)
		{
			// The observer is set only when none is set yet. A second subscriber gets an
			// exception, and the first one stays.
			IObserver<Socket> observerActive = Interlocked.CompareExchange(ref socketObserver, observer, null);
			if (observerActive != null)
			{
				throw new InvalidOperationException("Only one observer is supported.");
			}

			return new ajqhr(delegate
			{
				// Disposing the returned object clears the observer, after which a new subscriber
				// can attach.
				socketObserver = null;
			});
		}

		/// <summary>
		/// Returns ObjectDisposedException.
		/// </summary>
		#region Private methods

		private ObjectDisposedException CreateObjectDisposedException()
		{
			return new ObjectDisposedException("ChannelObservable");
		}

		#endregion Private methods

		#region ILogHandler

		void uijel.xwqfm(LogLevel level, string text, Exception exception)
		{
			// Comparing null with null never changes the field. This is only an atomic read.
			IObserver<Socket> observer = Interlocked.CompareExchange(ref socketObserver, null, null);
			if (observer != null)
			{
				// Every report arriving here is forwarded as OnError, whatever its level and text.
				observer.OnError(exception);
			}
		}

		/// <summary>
		/// Indicates that a new connection has been accepted.
		/// </summary>
		void uijel.yjtwi(Socket socket)
		{
			IObserver<Socket> observer = Interlocked.CompareExchange(ref socketObserver, null, null);
			if (observer == null)
			{
				// With no subscriber, the accepted socket is shut down and closed rather than left
				// open. Errors from closing are ignored.
				try { socket.Shutdown(SocketShutdown.Both); socket.Close(); }
				catch { }
			}
			else
			{
				observer.OnNext(socket);
			}
		}

		#endregion

		private enum ListenerState
		{
			Idle,
			Listening,
			Disposed,
		}
	}
}
