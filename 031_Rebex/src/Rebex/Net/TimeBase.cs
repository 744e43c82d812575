using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using lagni;
using rjjck = przdo.vdyep;
using ahhdn = przdo.syofb;
using NetworkHelper = przdo.NetworkHelper;
using OperationDispatcher = idwzl.OperationDispatcher;

namespace Rebex.Net
{
	/// <summary>
	/// Abstract class providing base synchronous and asynchronous methods for a time protocol.
	/// </summary>
	public abstract class TimeBase
	{

		#region Internal members

		internal TimeBase(
			string remoteServer,
			int serverPort
		)
		{
			InitArguments(
				remoteServer,
				serverPort
			);

			this.remoteEndPoint = GetIPEndPoint(
				remoteServer,
				serverPort
			);
		}

		internal IPEndPoint remoteEndPoint
		{
			get { return remoteEndPointValue; }
			set { remoteEndPointValue = value; }
		}

		internal bool tcpMode
		{
			get { return tcpModeValue; }
			set { tcpModeValue = value; }
		}

		private IPEndPoint
			remoteEndPointValue;

		private bool
			tcpModeValue;

		#endregion

		/// <summary>
		/// Gets or configures the timeout for establishing a time connection and waiting for a response. Measured in milliseconds.
		/// </summary>
		/// <remarks>
		/// This property gets or configures the total timeout for a connection attempt and waiting for a response after the data has been sent. 
		/// </remarks>
		public int Timeout
		{
			get
			{
				// int.MaxValue is the internal marker for an infinite wait, so callers always see
				// -1 for it, never the raw number.
				if (timeout == int.MaxValue)
					return -1;
				return timeout;
			}
			set
			{
				if (value < -1)
				{
					throw ExceptionUtils.CreateArgumentOutOfRangeException(
						"value",
						(object)value,
						"Timeout is out of range of valid values."
					);
				}

				// Values -1 and 0 both mean wait forever and are stored as int.MaxValue, which the
				// getter reports back as -1. Positive values below one second are raised to 1000,
				// so setting 250 reads back as 1000.
				if (value < 1)
				{
					this.timeout = int.MaxValue;
				}
				else if (value < 1000)
				{
					this.timeout = 1000;
				}
				else
				{
					this.timeout = value;
				}
			}
		}
		/// <summary>
		/// Holds int.MaxValue for an infinite wait or a value of at least 1000; the setter never
		/// stores anything else.
		/// </summary>
		private int
			timeout = 60000; // 60 seconds

		#region Overridable async

		/// <summary>
		/// Executes the specified operation with the specified arguments.
		/// </summary>
		/// <param name="target">The client instance the operation is executed on.</param>
		/// <param name="operation">The enum value indicating the operation to perform.</param>
		/// <param name="args">The array of arguments of the operation.</param>
		/// <returns>The result of the operation.</returns>
		private static object CallAsyncOperation(object target, Enum operation, object[] args)
		{
			// Operations of this class's own enum are run here; every other operation enum is
			// handed to Ntp.
			if (operation.GetType() == typeof(TimeOperation))
				return TimeAsyncOperation(target, operation, args);

			return Ntp.NtpAsyncOperation(target, operation, args);
		}

		#endregion

		#region Internal BeginAsync
		internal static IAsyncResult BeginAsync(bool taskBased, TimeBase client, Enum operation, AsyncCallback callback, object state, params object[] args)
		{
			// With no client there is no busy tracking, and the operation runs with a null target.
			if (client != null)
				return client.StartOperation(taskBased, operation, callback, state, args);

			var result = new ThreadedAsyncResult(taskBased, new ThreadedAsyncResult.OperationCallback(CallAsyncOperation), null, operation, null, callback, state, args);
			result.Start();
			return result;

		}

		private object
			syncRoot = new object();

		private bool
			isBusy;

		private ThreadedAsyncResult
			pendingResult;

		private OperationDispatcher
			synchronizationContext;

		private IAsyncResult StartOperation(bool taskBased, Enum operation, AsyncCallback callback, object state, params object[] args)
		{
			lock (syncRoot)
			{
				// Only one operation may run per client at a time. Both flags are cleared only in
				// EndAsyncCore, so every Begin must be matched by an End.
				if (isBusy || pendingResult != null)
					throw new TimeException("Another operation is pending.");

				try
				{
					var result = new ThreadedAsyncResult(taskBased, new ThreadedAsyncResult.OperationCallback(CallAsyncOperation), this, operation, null, callback, state, args);
					isBusy = true;
					pendingResult = result;

					// Captured under the lock before the operation starts, so it is already set
					// when the operation runs.
					synchronizationContext = OperationDispatcher.ForCurrentThread();

					result.Start();

					return result;
				}
				catch
				{
					synchronizationContext = null;
					throw;
				}
			}
		}

		#endregion

		#region EndQXX conversion

		internal static object EndAsyncCore(IAsyncResult asyncResult, TimeBase client, string methodName, out Exception error, params Enum[] operations)
		{
			var result = ThreadedAsyncResult.End(asyncResult, (object)client, methodName, operations);

			// Busy state is released even when the operation failed, so the client can start
			// another call.
			if (client != null)
			{
				lock (client.syncRoot)
				{
					client.pendingResult = null;
					client.isBusy = false;
					client.synchronizationContext = null;
				}
			}

			error = result.WorkerException;
			return result.Result;
		}

		internal static object EndAsync(IAsyncResult asyncResult, TimeBase client, string methodName, params Enum[] operations)
		{
			Exception error;

			var result = EndAsyncCore(asyncResult, client, methodName, out error, operations);
			if (error != null)
			{
				// A time error is wrapped again with its own message. Any other error gets a
				// generic message and is kept as the inner exception.
				var timeError = error as TimeException;
				if (timeError != null)
				{
					throw new TimeException(timeError.Message, timeError);
				}

				throw new TimeException("Asynchronous call exception.", error);
			}

			return result;
		}

		#endregion

		#region Operation Helpers

		internal static bool RequiresExceptionObservation(object client, Enum operation)
		{

			return false;
		}
		#endregion

		#region GetTime

		/// <summary>
		/// Gets the time from a time server.
		/// </summary>
		/// <returns>Server's time.</returns>
		/// <exception cref="TimeException">Generic time error.</exception>
		/// <remarks>
		/// <note type="note">
		/// For time-synchronization, a variation of the <see cref="Ntp">NTP</see> protocol is recommended.
		/// </note>
		/// </remarks>
		[qwduy]
		public DateTime GetTime()
		{
			return GetTimeCore();
		}

		/// <summary>
		/// Synchronous version of <see cref="GetTime"/> method.
		/// </summary>
		/// <returns>Server's time.</returns>
		private DateTime GetTimeCore()
		{
			return QueryTime();
		}

		/// <summary>
		/// Creates the socket necessary for network communication.
		/// </summary>
		internal Socket CreateSocket()
		{
			Socket socket;

			if (tcpModeValue)
			{
				socket = new Socket(remoteEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				// Only TCP sockets get a ReceiveTimeout. UDP receives are bounded by the wait in
				// ReceiveResponse.
				socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeout);
			}
			else
			{
				socket = new Socket(remoteEndPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
			}

			return socket;
		}

		/// <summary>
		/// Transmits the needed data to the specified destination.
		/// </summary>
		/// <param name="socket">The network socket.</param>
		/// <param name="buff">The data to be sent.</param>
		internal void SendRequest(Socket socket, byte[] buff)
		{
			socket.SendTo(buff, remoteEndPoint);
		}

		/// <summary>
		/// Sends a request in UDP mode or connects in TCP mode, then parses the response.
		/// </summary>
		/// <returns>The parsed response of the requested time.</returns>
		internal virtual DateTime QueryTime()
		{
			using (var socket = CreateSocket())
			{
				try
				{
					if (!tcpModeValue)
					{
						// In UDP mode a single zero byte is sent as the request datagram.
						SendRequest(socket, new byte[1] { 0 });
					}
					else
					{
						var ar = socket.BeginConnect(remoteEndPoint, null, null);

						// Connect is bounded by Timeout because the socket's ReceiveTimeout does
						// not apply to connecting. The socket is closed before throwing so the
						// pending connect stops.
						if (!ar.AsyncWaitHandle.WaitOne(Timeout, false))
						{
							socket.Close();

							throw CreateTimeoutException(null);
						}

						socket.EndConnect(ar);
					}

					return ParseResponse(socket);
				}
				catch (SocketException ex)
				{
					ThrowSocketError(ex);
					// ThrowSocketError always throws; this rethrow only satisfies the compiler's
					// return-path check.
					throw;
				}
			}
		}

		/// <summary>
		/// Parses the incoming response to get the time.
		/// </summary>
		/// <param name="socket">The network socket.</param>
		/// <returns>The parsed response.</returns>
		internal virtual DateTime ParseResponse(Socket socket)
		{
			throw new NotSupportedException("Response parsing is not supported by this client.");
		}

		/// <summary>
		/// Receives the response buffer.
		/// </summary>
		/// <param name="socket">The network socket.</param>
		/// <param name="buff">The buffer that will hold the incoming data.</param>
		/// <param name="state">State passed to <see cref="OnResponseReceived"/>.</param>
		/// <returns>Total amount of read bytes.</returns>
		internal int ReceiveResponse(Socket socket, byte[] buff, object state)
		{
			EndPoint remoteIPEndPoint = new IPEndPoint(this.remoteEndPoint.Address, this.remoteEndPoint.Port);
			int total = 0;
			bool timeout = false;

			try
			{
				if (tcpModeValue)
				{
					bool closed = false;
					do
					{
						// Poll takes microseconds, so Timeout is multiplied by 1000; the default
						// 60000 ms becomes 60,000,000 µs. With an infinite timeout the getter
						// gives -1, and -1 * 1000 is negative, which Poll treats as an unbounded
						// wait.
						if (!socket.Poll(Timeout * 1000, SelectMode.SelectRead))
						{
							throw CreateTimeoutException(null);
						}

						int read = socket.Receive(buff, total, buff.Length - total, SocketFlags.None);
						if (read == 0)
						{
							closed = true;
							break;
						}
						total += read;
					}
					while (total != buff.Length);

					// The buffer filled exactly, so any further byte already waiting means the
					// response is longer than expected. If the peer closed early, this check and
					// OnResponseReceived are both skipped, and the short total is returned.
					if (!closed)
					{
						// A one-microsecond poll only checks for data already queued; it does not
						// wait for late bytes.
						if (socket.Poll(1, SelectMode.SelectRead))
						{
							if (socket.Receive(new byte[1], 0, 1, SocketFlags.None) > 0)
							{
								throw CreateException("Time response was too long.", null);
							}
						}
						OnResponseReceived(state);
					}
				}
				else
				{
					// remoteIPEndPoint is a copy of the target so ReceiveFrom can overwrite it
					// with the sender without changing remoteEndPoint.
					// The wait is on the socket itself (as in TCP mode), not on an asynchronous
					// receive whose completion runs on the thread pool: a busy pool would delay
					// the time of receipt and the timeout. The timeout flag lets the catch below
					// report any exception as a timeout.
					if (!socket.Poll(Timeout * 1000, SelectMode.SelectRead))
					{
						timeout = true;
						socket.Close();

						throw CreateTimeoutException(null);
					}
					// OnResponseReceived runs here before ReceiveFrom reports the byte count,
					// so it must not depend on total.
					OnResponseReceived(state);
					total = socket.ReceiveFrom(buff, 0, buff.Length, SocketFlags.None, ref remoteIPEndPoint);
				}
			}
			catch (SocketException ex)
			{
				// ThrowSocketError always throws, so execution never reaches the return from this
				// branch.
				ThrowSocketError(ex);
			}
			catch (Exception ex)
			{
				// After a UDP timeout, any non-time exception is wrapped as a timeout error. All
				// other exceptions pass through unchanged.
				if (timeout && !(ex is TimeException))
					throw CreateTimeoutException(ex);

				throw;
			}

			return total;
		}

		/// <summary>
		/// Executed after the data had been received. Used for additional data processing.
		/// </summary>
		/// <param name="info">The object, used for parsing.</param>
		internal virtual void OnResponseReceived(object info)
		{
		}

		private const int MessageTooLongError = 10040;
		private const int ConnectionResetError = 10054;
		private const int TimedOutError = 10060;
		private const int ConnectionRefusedError = 10061;

		/// <summary>
		/// Maps network exceptions to non-network TimeExceptions.
		/// </summary>
		/// <param name="ex">The exception.</param>
		internal void ThrowSocketError(SocketException ex)
		{
			int code = NetworkHelper.GetErrorCode(ex);

			switch (code)
			{
				case MessageTooLongError:
					throw CreateException("Time response was too long.", ex);
				case ConnectionResetError:
					throw CreateException("Request rejected.", ex);
				case TimedOutError:
					// ThrowSocketError reports the public Timeout value, which is -1 for an
					// infinite wait. CreateTimeoutException reports the raw field instead.
					throw CreateException("Request timed out - no answer in " + this.Timeout + " ms.", ex);
				case ConnectionRefusedError:
					throw CreateException("Connection could not be established. The server at '" + this.remoteEndPoint + "' is probably down.", ex);
				default:
					throw CreateException(NetworkHelper.GetErrorMessage(code, ex.Message), ex);
			}
		}

		#endregion

		#region SynchronizeSystemClock

		/// <summary>
		/// Gets the time from the time server and synchronizes the computer's system clock accordingly.
		/// </summary>
		/// <exception cref="TimeException">Generic time error.</exception>
		/// <remarks>
		/// <note type="caution">
		/// This method permanently modifies the computer's system time!
		/// To query the network time without modifying the system time, use the <see cref="GetTime"/> method.
		/// </note>
		/// </remarks>
		[qwduy]
		public void SynchronizeSystemClock()
		{
			// The platform check comes before the query, so unsupported platforms fail without any
			// network traffic.
			if (lagni.rcruk.xwgkm)
				throw new NotSupportedException("Method is not supported on this platform.");

			SynchronizeSystemClockCore();
		}

		/// <summary>
		/// Synchronous version of <see cref="SynchronizeSystemClock"/> method.
		/// </summary>
		private void SynchronizeSystemClockCore()
		{
			SetSystemClock();
		}

		/// <summary>
		/// Sets the system clock to the result of <see cref="GetTime"/>.
		/// </summary>
		internal virtual void SetSystemClock()
		{
			SystemClock.SetClock(GetTime());
		}

		#endregion

		#region Resolving
		/// <summary>
		/// Resolves a hostname string to an IP-end point.
		/// </summary>
		/// <param name="hostname">The hostname to resolve.</param>
		/// <param name="port">The port.</param>
		internal IPEndPoint GetIPEndPoint(string hostname, int port)
		{
			// A literal address is tried first; DNS is used only when that yields nothing.
			var endpoint = NetworkHelper.ParseIPEndPoint(hostname, port);
			if (endpoint != null)
				return endpoint;

			var entry = NetworkHelper.GetHostEntry(hostname);
			// A name that resolves to no address is reported as a time error rather than an empty
			// endpoint.
			if (entry.AddressList.Length == 0)
			{
				string message = StringUtil.Format("Host {0} has no IP address.", (object)hostname);
				throw CreateException(message, null);
			}

			return NetworkHelper.GetPreferredEndPoint(entry, port);
		}

		#endregion

		#region Internal helpers

		private TimeException CreateTimeoutException(Exception ex)
		{
			return CreateException("Request timed out - no answer in " + this.timeout + " ms.", ex);
		}

		internal virtual TimeException CreateException(string message, Exception innerException)
		{
			return new TimeException(message, innerException);
		}

		internal void InitArguments(string remoteServer, int serverPort)
		{
			if (remoteServer == null)
				throw new ArgumentNullException("remoteServer");

			// Null and empty hosts are rejected here, before any name resolution is attempted.
			if (remoteServer == string.Empty)
				throw new ArgumentException("remoteServer");

			// Valid ports are 1 to IPEndPoint.MaxPort (65535); port 0 is rejected.
			if (serverPort <= 0 || serverPort > IPEndPoint.MaxPort)
				throw new ArgumentException("Invalid port", "serverPort");

			ArgumentValidation.ValidatePlatform();

			InitNetworking();
		}

		/// <summary>
		/// Initializes the networking layer.
		/// </summary>
		internal virtual void InitNetworking()
		{
			try
			{
				rjjck.onwkl(wrblj.nnsbt());
			}
			catch (ahhdn ex)
			{
				// Errors from networking setup are rewrapped as time errors without the inner
				// exception, so only the message is kept.
				throw CreateException(ex.Message, null);
			}
		}

		#endregion

		#region Async logic

		#region time AsyncResult operations

		private static object TimeAsyncOperation(object target, Enum operation, object[] args)
		{
			TimeBase client = (TimeBase)target;
			switch ((TimeOperation)operation)
			{
				case TimeOperation.GetTimeOp:
					return client.GetTimeCore();
				case TimeOperation.SynchronizeSystemClockOp:
					client.SynchronizeSystemClockCore();
					return null;
				default:
					throw new InvalidOperationException("Invalid asynchronous method.");
			}
		}
		#endregion

		private static Task<TResult> AsyncTaskOperation<TResult, TInnerResult>(TimeBase client, TimeOperation operation, TaskToResult<TResult, TInnerResult> convertValue, object state, params object[] args)
		{
			var tcs = new TaskCompletionSource<TResult>(state);

			bool observeException = RequiresExceptionObservation(client, operation);
			// This callback sets the task's result, cancellation or fault. Conversion and End
			// failures are caught too, so the task always completes.
			AsyncCallback callback = delegate (IAsyncResult asyncResult)
			{
				try
				{
					Exception ex;
					// A null method name is passed because the task path has no matching public
					// End method.
					var result = EndAsyncCore(asyncResult, client, null, out ex, operation);
					if (ex == null)
					{
						TResult converted;
						if (convertValue != null)
						{
							converted = convertValue((TInnerResult)result);
						}
						else
						{
							converted = (TResult)result;
						}

						tcs.TrySetResult(converted);
					}
					else if (ex is OperationCanceledException)
					{
						tcs.TrySetCanceled();
					}
					else
					{
						tcs.TrySetException(ex);
					}
				}
				catch (OperationCanceledException)
				{
					tcs.TrySetCanceled();
				}
				catch (Exception ex)
				{
					tcs.TrySetException(ex);
				}

				// Reading Exception marks a faulted task as observed so it does not count as
				// unobserved. RequiresExceptionObservation always returns false here, so this
				// never runs.
				if (observeException)
				{
					// mark the exception as observed
					_ = tcs.Task.Exception;
				}
			};

			// The returned IAsyncResult is discarded; completion comes only through the callback.
			BeginAsync(true, client, operation, callback, state, args);

			return tcs.Task;
		}

		private static Task<TResult> AsyncTaskOperation<TResult>(TimeBase client, TimeOperation operation, object state, params object[] args)
		{
			return AsyncTaskOperation<TResult, TResult>(client, operation, null, state, args);
		}
		#endregion

		#region MSConventions Extensions

		/// <summary>
		/// Initiates an asynchronous request for the time from the time server.
		/// (This member is an extension to the Component Model.)
		/// </summary>
		/// <param name="asyncCallback">An optional asynchronous callback, to be called when the request is complete. </param>
		/// <param name="asyncState">A user-defined object that qualifies or contains information about an asynchronous operation. </param>
		/// <returns>An IAsyncResult that represents the asynchronous call.</returns>
		internal IAsyncResult BeginGetTime(AsyncCallback asyncCallback, object asyncState)
		{
			return BeginAsync(
				false,
				this,
				TimeOperation.GetTimeOp,
				asyncCallback,
				asyncState
			);
		}

		/// <summary>
		/// Initiates an asynchronous request for the time from the time server.
		/// (This member is an extension to the Component Model.)
		/// </summary>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation. </param>
		/// <returns>A Task that represents the asynchronous operation.</returns>
		public Task<DateTime> GetTimeAsync(object state = null)
		{
			return AsyncTaskOperation<DateTime>(
				this,
				TimeOperation.GetTimeOp,
				state
			);
		}

		/// <summary>
		/// Handles the end of an asynchronous request for the time from the time server.
		/// (This member is an extension to the Component Model.)
		/// </summary>
		/// <param name="asyncResult">The pending asynchronous request.</param>
		/// <returns>The <see cref="DateTime"/> representation of the server's time.</returns>
		internal DateTime EndGetTime(IAsyncResult asyncResult)
		{
			return (DateTime)EndAsync(
				asyncResult,
				this,
				"GetTime",
				TimeOperation.GetTimeOp
			);
		}

		/// <summary>
		/// Initiates an asynchronous synchronization of the system clock with the time server.
		/// (This member is an extension to the Component Model.)
		/// </summary>
		/// <param name="asyncCallback">An optional asynchronous callback, to be called when the request is complete. </param>
		/// <param name="asyncState">A user-defined object that qualifies or contains information about an asynchronous operation. </param>
		/// <returns>An IAsyncResult that represents the asynchronous call.</returns>
		/// <remarks>
		/// <note type="caution">
		/// This method permanently modifies the computer's system time!
		/// To query the network time without modifying the system time, use the <see cref="GetTime"/> method.
		/// </note>
		/// </remarks>
		internal IAsyncResult BeginSynchronizeSystemClock(AsyncCallback asyncCallback, object asyncState)
		{
			if (lagni.rcruk.xwgkm)
				throw new NotSupportedException("Method is not supported on this platform.");

			return BeginAsync(
				false,
				this,
				TimeOperation.SynchronizeSystemClockOp,
				asyncCallback,
				asyncState
			);
		}

		/// <summary>
		/// Initiates an asynchronous synchronization of the system clock with the time server.
		/// (This member is an extension to the Component Model.)
		/// </summary>
		/// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation. </param>
		/// <returns>A Task that represents the asynchronous operation.
		/// </returns>
		/// <exception cref="NotSupportedException">Method is not supported on this platform.</exception>
		/// <remarks>
		/// This method attempts to adjust the time on the host computer
		/// by issuing the appropriate system calls.
		/// </remarks>
		public Task SynchronizeSystemClockAsync(object state = null)
		{
			// The check runs before the task is created, so the exception is thrown directly to
			// the caller, not stored in the returned task.
			if (lagni.rcruk.xwgkm)
				throw new NotSupportedException("Method is not supported on this platform.");

			return AsyncTaskOperation<object>(
				this,
				TimeOperation.SynchronizeSystemClockOp,
				state
			);
		}
		/// <summary>
		/// Handles the end of an asynchronous synchronization of the system clock.
		/// (This member is an extension to the Component Model.)
		/// </summary>
		/// <param name="asyncResult">The pending asynchronous request.</param>
		internal void EndSynchronizeSystemClock(IAsyncResult asyncResult)
		{
			EndAsync(
				asyncResult,
				this,
				"SynchronizeSystemClock",
				TimeOperation.SynchronizeSystemClockOp
			);
		}
		#endregion

		/// <summary>
		/// Operations supported by this Client.
		/// </summary>
		private enum TimeOperation
		{
			/// <summary>
			/// The GetTime() method.
			/// </summary>
			GetTimeOp,
			/// <summary>
			/// The SynchronizeSystemClock() method.
			/// </summary>
			SynchronizeSystemClockOp
		}

		private delegate T0 TaskToResult<out T0, T1>(T1 source);
	}









	/// <summary>
	/// Exception that is thrown when a time error has occurred.
	/// </summary>
	/// <remarks>
	/// Most time methods can throw this exception.
	/// The <see cref="Exception.Message"/> property contains text describing the error.
	/// If the exception reason is an exception from a lower layer
	/// (for example, "Host not found"), the original exception is stored
	/// in the <see cref="Exception.InnerException" /> property.
	/// </remarks>
	/// <seealso cref="TimeBase.Timeout" />
	public class TimeException : Exception
	{



		internal TimeException(string message) : base(message)
		{
		}

		internal TimeException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

	}

}
