/*
 * Turns a channel whose reads and writes return tasks into a blocking socket-style object with
 * Poll, Receive, Send and Timeout. Poll and Receive share two pieces of state. pendingReceive is a
 * channel read that may still be running, and receivedData is the internal buffer that read fills.
 * Poll can start that read, and a later Receive copies its bytes out before asking the channel
 * again. A Timeout of hbvrb (-1) means no limit, and a positive value bounds each wait. Both
 * Connect overloads throw, a zero-byte read is remembered as end of stream, and Dispose disposes
 * the channel once.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace tvxml;

/// <summary>
/// Represents an adapter of the Rebex.Networking.Channel into {Rebex.Networking.Sockets.SocketImplBase}.
/// </summary>
#pragma warning disable 1591
internal class dgqjh :
	utbsj,                  // needed for compatibility with Rebex.Net components
	shveo,
	IDisposable
{
	/// <summary>
	/// Marker for "no limit", shared by Timeout and IsReceiveCompleted; Wait(-1) waits
	/// indefinitely.
	/// </summary>
	public const int hbvrb = -1;
	private const int ReceiveBufferSize = 8192;
	private const string ReconnectErrorMessage = "ChannelToRebexSocketAdapter - could not reconnect socket.";

	private readonly sfvgb channel;
	private readonly EndPoint localEndPoint;
	private readonly EndPoint remoteEndPoint;

	private bool disposed;
	private Task<int> pendingReceive;
	/// <summary>
	/// Buffer for reads started by Poll, or left pending by a timed Receive. StartPendingReceive
	/// gives it a new 8192-byte array when nknkp is set.
	/// </summary>
	private mepqk<byte> receivedData;
	private readonly gnmbi endOfStream;
	private int timeout;

	public dgqjh(sfvgb channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
	{
		if (channel == null) { throw new ArgumentNullException(nameof(channel)); }
		if (localEndPoint == null) { throw new ArgumentNullException(nameof(localEndPoint)); }
		if (remoteEndPoint == null) { throw new ArgumentNullException(nameof(remoteEndPoint)); }

		this.channel = channel;
		this.localEndPoint = localEndPoint;
		this.remoteEndPoint = remoteEndPoint;

		endOfStream = new gnmbi();
		timeout = hbvrb;
	}

	public void Dispose()
	{
		if (disposed) { return; }

		gfvao(true);

		disposed = true;
	}

	public bool acioy(int microSeconds)
		=> Poll(microSeconds, pxrsx.torsh);

	public int bidrw(byte[] buffer, int offset, int count)
	{
		EnsureNotDisposed();

		return Receive(buffer, offset, count, SocketFlags.None);
	}

	public int zrjwk(byte[] buffer, int offset, int count)
	{
		EnsureNotDisposed();

		return Send(buffer, offset, count, SocketFlags.None);
	}

	public int Timeout
	{
		get
		{
			EnsureNotDisposed();

			return timeout;
		}

		set
		{
			EnsureNotDisposed();

			// Only positive values are kept. Zero and negatives become hbvrb, so Timeout = 0 means
			// unlimited waits, not instant ones.
			timeout = value > 0 ? value : hbvrb;
		}
	}

	public bool Connected
	{
		get
		{
			EnsureNotDisposed();

			// Reports true on every call until disposal without asking the channel.
			return true;
		}
	}

	public EndPoint LocalEndPoint
	{
		get
		{
			EnsureNotDisposed();

			return localEndPoint;
		}
	}

	public EndPoint RemoteEndPoint
	{
		get
		{
			EnsureNotDisposed();

			return remoteEndPoint;
		}
	}

	public bool Poll(int microSeconds, pxrsx mode)
	{
		EnsureNotDisposed();

		// Checks run in a fixed order: buffered bytes, then a read already in flight, then a
		// recorded end of stream. Only after these does it start a new read; the mode argument is
		// never consulted.
		if (!receivedData.nknkp && receivedData.fqmna != 0)
		{
			return true; // we already have data from a cancelled Receive operation
		}

		if (pendingReceive != null)
		{
			// Tests with a zero wait first and yields the thread once before the timed wait.
			if (!IsReceiveCompleted(0)) { Thread.Sleep(0); } // Wait for a context switch if not completed
			return IsReceiveCompleted(microSeconds);
		}

		if (endOfStream.crhty)
		{
			return true; // the remote end has signaled EOF
		}

		StartPendingReceive();
		return IsReceiveCompleted(microSeconds);
	}

	private void StartPendingReceive()
	{
		if (receivedData.nknkp)
		{
			receivedData = tsajv.plpum<byte>(new byte[ReceiveBufferSize]);
		}

		// The read targets the internal buffer rather than a caller's, so its bytes survive until
		// a later Receive copies them out.
		pendingReceive = channel.awcpv((ArraySegment<byte>)receivedData);
	}

	public void Connect(EndPoint remoteEP)
	{
		EnsureNotDisposed();
		ThrowCannotReconnect();
	}

	public void Connect(string serverName, int serverPort)
	{
		EnsureNotDisposed();
		ThrowCannotReconnect();
	}

	public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
	{
		EnsureNotDisposed();

		ArraySegment<byte> a = new ArraySegment<byte>(buffer, offset, count);
		Task<int> t = WithTimeout(channel.glzdy(a));

		grbml.rwfwv(t);
		return t.Result;
	}

	public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
	{
		EnsureNotDisposed();

		mepqk<byte> a = tsajv.hrcak<byte>(buffer, offset, count);

		if (a.nknkp)
		{
			return 0; // zero bytes buffer
		}
		if (endOfStream.crhty)
		{
			return 0; // EOF
		}
		if (receivedData.fqmna != 0)
		{
			return CopyReceivedData(a); // we already have data from a cancelled Receive operation
		}
		// With no receive pending and no timeout, the read goes straight into the caller's buffer
		// and nothing is buffered.
		if (pendingReceive == null && timeout == hbvrb)
		{
			Task<int> u = WithTimeout(channel.awcpv((ArraySegment<byte>)a));

			grbml.rwfwv(u);
			return u.Result;
		}
		if (pendingReceive == null)
		{
			StartPendingReceive();
		}

		Task<int> t = WithTimeout(pendingReceive);

		grbml.rwfwv(t);
		Task<int> p = pendingReceive;
		if (!p.IsCompleted)
			return t.Result; // the receive stays pending for the next Poll or Receive

		pendingReceive = null;

		int r = p.Result;
		// A zero-byte read marks end of stream. From then on, Receive returns 0 and Poll returns
		// true without calling the channel.
		if (r == 0)
		{
			endOfStream.uhscs();
		}

		// Limits the buffer to the r bytes the channel reported before copying. For example, 300
		// bytes read into the 8192-byte array leave a 300-byte view.
		receivedData = receivedData.eubzq(0, r);
		return CopyReceivedData(a);
	}

	public void Shutdown(SocketShutdown how)
	{
		EnsureNotDisposed();

		if (how == SocketShutdown.Receive)
		{
			return; // nothing to do here
		}

		// A Send or Both shutdown blocks until the channel's xgajd task finishes.
		channel.xgajd().Wait();
	}

	public void Close()
		=> Dispose();

	protected void gfvao(bool p0)
	{
		if (p0)
		{
			channel.Dispose();
		}
	}

	private Task<int> WithTimeout(Task<int> task)
	{
		if (timeout == hbvrb)
		{
			return task;
		}

		// WaitAsync faults with TimeoutException after the limit, but the channel task keeps
		// running. That is why Receive leaves pendingReceive set when it has not completed.
		return task.WaitAsync(TimeSpan.FromMilliseconds(timeout));
	}

	private void EnsureNotDisposed()
	{
		if (disposed)
		{
			throw new ObjectDisposedException(typeof(dgqjh).FullName);
		}
	}

	private void ThrowCannotReconnect()
		=> throw new InvalidOperationException(ReconnectErrorMessage);

	private bool IsReceiveCompleted(int microSeconds)
	{
		if (microSeconds == 0)
		{
			return pendingReceive.IsCompleted; // non-blocking poll
		}

		if (microSeconds < 0)
		{
			pendingReceive.Wait(hbvrb);
			return pendingReceive.IsCompleted;
		}

		// Convert.ToInt32 rounds half to even. 2500 µs gives 2 ms, 1500 µs gives 2 ms, and 400 µs
		// gives 0, which makes Wait return at once.
		int milliseconds = Convert.ToInt32(microSeconds * 0.001); // microseconds to milliseconds

		pendingReceive.Wait(milliseconds);

		return pendingReceive.IsCompleted;
	}

	private int CopyReceivedData(mepqk<byte> target)
	{
		// Copies at most what the target holds. With 300 buffered and a 100-byte target, 100 are
		// copied and lvphu(100) keeps the other 200 for the next call.
		int y = Math.Min(target.sebwc, receivedData.sebwc);

		receivedData.eubzq(0, y).dztlh(target);

		receivedData = y < receivedData.sebwc ? receivedData.lvphu(y) : dolmw.qigny(tsajv.plpum<byte>(receivedData.whulm));

		return y;
	}
}
