/*
 * Wraps a Socket as a channel through three paths. The task-based glzdy and awcpv go through
 * SocketAsyncEventArgs, the reusable nawzh operations go through brefd, and the blocking shveo
 * members call the Socket directly. The constructor creates one event-args object for receiving
 * and one for sending. Each operation puts its completion object in UserToken, and the static
 * OnCompleted routes the result by that token's type. Since each direction has a single
 * SocketAsyncEventArgs, one receive and one send can be outstanding at a time. Disposal first
 * shuts down sending, then releases the socket and both event args, and cancels whatever is still
 * waiting.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace tvxml;

/// <summary>
/// Internal class that wraps a <see cref="Socket"/> as a <see cref="sfvgb"/> channel.
/// </summary>
internal class lnvaz : // actually internal
	brefd,
	sfvgb,
	upgvv,
	xxsfo
{
	#region PRIVATE FIELDS

	private readonly hvgqq<lnvaz> state;
	private bool disposed;

	private Socket innerSocket;
	private SocketAsyncEventArgs receiveEventArgs;
	private SocketAsyncEventArgs sendEventArgs;
	/// <summary>
	/// Hold the latest task sources so CancelPending can cancel them. Each new awcpv or glzdy call
	/// replaces the previous one.
	/// </summary>
	private TaskCompletionSource<int> pendingReceive;
	private TaskCompletionSource<int> pendingSend;

	/// <summary>
	/// Single instances that brefd.lntyy and fpyey hand back on every call.
	/// </summary>
	private readonly nawzh<int> receiveOperation;
	private readonly nawzh<int> sendOperation;

	private static readonly Func<Socket, SocketAsyncEventArgs, bool>
		ReceiveFunc = SocketReceiveAsync;

	private static readonly Func<Socket, SocketAsyncEventArgs, bool>
		SendFunc = SocketSendAsync;

	#endregion

	#region CTORS AND DTORS

	public lnvaz(Socket socket)
	{
		if (socket == null) { throw new ArgumentNullException(nameof(socket)); }

		innerSocket = socket;
		state = new hvgqq<lnvaz>();

		receiveEventArgs = CreateEventArgs();
		sendEventArgs = CreateEventArgs();

		disposed = false;
		pendingReceive = null;
		pendingSend = null;

		receiveOperation = new nawzh<int>();
		sendOperation = new nawzh<int>();
	}

	#endregion

	#region HIDDEN INTERFACE SHVEO

	int shveo.Timeout
	{
		get { return innerSocket.ReceiveTimeout; }
		// The setter applies the value to both receive and send timeouts, but the getter reports
		// only the receive timeout.
		set { innerSocket.ReceiveTimeout = value; innerSocket.SendTimeout = value; }
	}

	bool shveo.acioy(int microSeconds)
		=> innerSocket.Poll(microSeconds, SelectMode.SelectRead);

	int shveo.bidrw(byte[] buffer, int offset, int count)
	{
		state.jouyu();

		try
		{
			return innerSocket.Receive(buffer, offset, count, SocketFlags.None);
		}
		catch (ObjectDisposedException)
		{
			// A socket already disposed yields 0, the same value as end of stream.
			return 0;
		}
		catch (Exception)
		{
			throw;
		}
	}

	int shveo.zrjwk(byte[] buffer, int offset, int count)
	{
		state.jouyu();
		state.bdibh();

		try
		{
			return innerSocket.Send(buffer, offset, count, SocketFlags.None);
		}
		catch (Exception)
		{
			throw;
		}
	}

	void shveo.Close()
		=> Dispose();

	#endregion

	#region CHANNEL OPERATIONS

	public virtual Task<int> glzdy(ArraySegment<byte> buffer)
	{
		state.jouyu();
		state.bdibh();

		TaskCompletionSource<int> m = new TaskCompletionSource<int>();
		pendingSend = m;

		StartOperation(m, buffer, SendFunc, sendEventArgs);

		return m.Task;
	}

	public virtual Task<int> awcpv(ArraySegment<byte> buffer)
	{
		state.jouyu();

		TaskCompletionSource<int> m = new TaskCompletionSource<int>();
		pendingReceive = m;

		StartOperation(m, buffer, ReceiveFunc, receiveEventArgs);

		return m.Task;
	}

	public virtual Task xgajd()
	{
		state.jouyu();
		return ShutdownSendAsync();
	}

	#endregion

	#region PUBLIC METHODS

	public void Dispose()
		=> DisposeAsync().AsTask().Wait();

	public ValueTask DisposeAsync()
		=> DisposeCoreAsync();

	public override string ToString()
	{
		state.jouyu();

		return shyef.sbrqz("Channel Info: {0}", state);
	}

	#endregion

	#region PROTECTED VIRTUAL METHODS

	protected virtual void ecblf(bool p0)
	{
		if (p0)
		{
			fznsz.chjzw(DisposeSocket);
			fznsz.chjzw(DisposeReceiveEventArgs);
			fznsz.chjzw(DisposeSendEventArgs);
			// Runs after the socket and event args are released, so tasks still waiting are
			// cancelled rather than left open.
			CancelPending();
		}
	}

	protected virtual Task yllor()
	{
		try
		{
			innerSocket.Shutdown(SocketShutdown.Send);
		}
		catch (SocketException e)
		{
			int l = kimzl.kbvan(e);
			// These are the Windows Sockets codes for connection aborted (10053), connection reset
			// (10054) and not a socket (10038), taken from the exception by kimzl.kbvan.
			if (l == 10053 || l == 10054 || l == 10038)
			{
				// suppress exceptions, may be thrown when the other side closes their socket first
				// before we get a chance to do it (which is a perfectly normal thing to happen)
			}
			else
			{
				throw;
			}
		}

		return hcrrp.osqqq;
	}

	#endregion

	#region PRIVATE METHODS

	private SocketAsyncEventArgs CreateEventArgs()
	{
		var e = new SocketAsyncEventArgs
		{

			UserToken = null
		};

		// The handler is attached once and reused by every operation. A null UserToken means no
		// operation owns the args.
		e.Completed += OnCompleted;

		return e;
	}

	/// <summary>
	/// Produces one of three outcomes. It cancels when the socket or args are already null or
	/// disposed, faults when starting throws, and otherwise leaves completion to OnCompleted. A
	/// false return from ReceiveAsync or SendAsync means the work finished synchronously and
	/// Completed will not fire, so OnCompleted is called directly.
	/// </summary>
	private void StartOperation(TaskCompletionSource<int> completion, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> operation, SocketAsyncEventArgs eventArgs)
	{
		bool src = false;
		Exception exc = null;

		try
		{
			Socket s = innerSocket;
			// Returning here still runs the finally block, which cancels the completion.
			if (s == null || eventArgs == null) { src = true; return; }

			eventArgs.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
			eventArgs.UserToken = completion;

			if (!operation(s, eventArgs))
			{
				OnCompleted(eventArgs, eventArgs); // TCS was defined as the async result and completed synchronously
			}
		}
		catch (ObjectDisposedException)
		{
			src = true;
		}
		catch (Exception ex)
		{
			exc = ex;
		}
		finally
		{
			try
			{
				if (src)
				{
					completion.TrySetCanceled();
				}
				else if (exc != null)
				{
					completion.TrySetException(exc);
				}
			}
			catch (Exception ex)
			{
				completion.TrySetException(ex);
			}
		}
	}

	/// <summary>
	/// Mirrors StartOperation for the reusable nawzh objects, using nhcsf for cancellation and
	/// ffhnh for failure in place of the TrySet methods.
	/// </summary>
	private void StartReusableOperation(nawzh<int> completion, ArraySegment<byte> buffer, Func<Socket, SocketAsyncEventArgs, bool> operation, SocketAsyncEventArgs eventArgs)
	{
		bool src = false;
		Exception exc = null;

		try
		{
			Socket s = innerSocket;
			if (s == null || eventArgs == null) { src = true; return; }

			eventArgs.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
			eventArgs.UserToken = completion;

			if (!operation(s, eventArgs))
			{
				OnCompleted(eventArgs, eventArgs); // completed synchronously
			}
		}
		catch (ObjectDisposedException)
		{
			src = true;
		}
		catch (Exception ex)
		{
			exc = ex;
		}
		finally
		{
			try
			{
				if (src)
				{
					completion.nhcsf();
				}
				else if (exc != null)
				{
					completion.ffhnh(exc);
				}
			}
			catch (Exception ex)
			{
				completion.ffhnh(ex);
			}
		}
	}

	/// <summary>
	/// Shared by both event-args objects. A TaskCompletionSource token goes to CompleteTask, and
	/// any other token goes to CompleteOperation.
	/// </summary>
	private static void OnCompleted(object sender, SocketAsyncEventArgs eventArgs)
	{
		object u = eventArgs.UserToken;
		if (u == null)
		{
			return; // spurious completion
		}

		TaskCompletionSource<int> m = u as TaskCompletionSource<int>;
		if (m != null)
		{
			CompleteTask(m, eventArgs);
		}
		else
		{
			CompleteOperation(u as nawzh<int>, eventArgs);
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static void CompleteTask(TaskCompletionSource<int> completion, SocketAsyncEventArgs eventArgs)
	{
		Exception exc = null;
		int? res = default(int?);
		bool src = false;

		try
		{
			// A non-success SocketError becomes a SocketException. Otherwise the result is
			// BytesTransferred, which for a receive is 0 when the peer has closed.
			if (eventArgs.SocketError != SocketError.Success) { exc = new SocketException((int)eventArgs.SocketError); }
			else { res = eventArgs.BytesTransferred; }
		}
		catch (ObjectDisposedException)
		{
			src = true;
		}
		catch (Exception e)
		{
			exc = e;
		}
		finally
		{
			try
			{
				// Cleared before the TrySet calls. Continuations may run inline and start the next
				// operation on these args, so clearing afterwards would erase that operation's
				// token.
				eventArgs.UserToken = null; // dispose

				if (src)
				{
					completion.TrySetCanceled();
				}
				else if (exc != null)
				{
					completion.TrySetException(exc);
				}
				else
				{
					completion.TrySetResult(res.Value);
				}
			}
			catch (ObjectDisposedException e)
			{
				completion.TrySetException(e);
			}
			catch (Exception e)
			{
				completion.TrySetException(e);
			}
		}
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static void CompleteOperation(nawzh<int> completion, SocketAsyncEventArgs eventArgs)
	{
		Exception exc = null;
		int? res = default(int?);
		bool src = false;

		try
		{
			if (eventArgs.SocketError != SocketError.Success) { exc = new SocketException((int)eventArgs.SocketError); }
			else { res = eventArgs.BytesTransferred; }
		}
		catch (ObjectDisposedException)
		{
			src = true;
		}
		catch (Exception e)
		{
			exc = e;
		}
		finally
		{
			try
			{
				eventArgs.UserToken = null; // dispose

				if (src)
				{
					completion.nhcsf();
				}
				else if (exc != null)
				{
					completion.ffhnh(exc);
				}
				else
				{
					completion.vnkzj(res.Value);
				}
			}
			catch (ObjectDisposedException e)
			{
				completion.ffhnh(e);
			}
			catch (Exception e)
			{
				completion.ffhnh(e);
			}
		}
	}

	/// <summary>
	/// The first call releases everything and sets disposed. Later calls only cancel pending
	/// completions.
	/// </summary>
	private void DisposeOnce()
	{
		if (disposed)
		{
			CancelPending();
			return;
		}

		ecblf(true);

		disposed = true;
	}

	private Task ShutdownSendAsync()
		=> state.vfgzl(yllor);

	[AsyncMethodBuilder(typeof(AsyncValueTaskMethodBuilder))]
	private async ValueTask DisposeCoreAsync()
	{
		try
		{
			// Send shutdown runs before resources are released so the peer sees an orderly close;
			// a failed shutdown still releases them.
			try
			{
				await fznsz.ffbcz(ShutdownSendAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
			// Exceptions from both steps are caught here, so Dispose does not surface them.
			await fznsz.ffbcz(DisposeResourcesAsync).ConfigureAwait(false);
		}
		catch (Exception)
		{
			// errors during shutdown and disposal are ignored
		}
	}

	/// <summary>
	/// TrySetCanceled leaves tasks that have already finished unchanged.
	/// </summary>
	private void CancelPending()
	{
		TaskCompletionSource<int> tcsrx = pendingReceive;
		if (tcsrx != null) { tcsrx.TrySetCanceled(); }

		TaskCompletionSource<int> tcstx = pendingSend;
		if (tcstx != null) { tcstx.TrySetCanceled(); }

		nawzh<int> aetx = receiveOperation;
		if (aetx != null) { aetx.nhcsf(); }

		nawzh<int> aerx = sendOperation;
		if (aerx != null) { aerx.nhcsf(); }
	}

	private void DisposeSocket()
	{
		((IDisposable)innerSocket).Dispose();
		// Once innerSocket is null, StartOperation and StartReusableOperation cancel instead of
		// touching the socket.
		innerSocket = null;
	}

	private void DisposeReceiveEventArgs()
	{
		receiveEventArgs.Dispose();
		receiveEventArgs = null;
	}

	private void DisposeSendEventArgs()
	{
		sendEventArgs.Dispose();
		sendEventArgs = null;
	}

	private Task DisposeResourcesAsync()
		=> state.dnsop(DisposeResources);

	#endregion

	#region PRIVATE HELPER METHODS

	private static bool SocketReceiveAsync(Socket socket, SocketAsyncEventArgs eventArgs)
		=> socket.ReceiveAsync(eventArgs);

	private static bool SocketSendAsync(Socket socket, SocketAsyncEventArgs eventArgs)
		=> socket.SendAsync(eventArgs);

	private Task DisposeResources()
	{
		DisposeOnce();
		return hcrrp.osqqq;
	}

	#endregion

	uhxue<utbsj> manht.ywcjr => uhxue<utbsj>.dygwr;

	/// <summary>
	/// Exposes the wrapped Socket through rudpa while ywcjr gives dygwr. vutyw does the reverse for
	/// its utbsj.
	/// </summary>
	uhxue<Socket> manht.rudpa => innerSocket;

	nawzh<int> brefd.lntyy(ArraySegment<byte> buffer)
	{
		state.jouyu();

		// The same instance is returned on every call, so it is reset with bgppf before the new
		// socket operation starts.
		receiveOperation.bgppf();

		StartReusableOperation(receiveOperation, buffer, ReceiveFunc, receiveEventArgs);

		return receiveOperation;
	}

	nawzh<int> brefd.fpyey(ArraySegment<byte> buffer)
	{
		state.jouyu();

		sendOperation.bgppf();

		StartReusableOperation(sendOperation, buffer, SendFunc, sendEventArgs);

		return sendOperation;
	}
}
