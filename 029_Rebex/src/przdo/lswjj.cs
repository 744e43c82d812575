/*
 * Listens on a TCP endpoint and passes each accepted socket to handler.fxycp, reporting failures
 * through handler.prozk. The constructor creates and binds the socket. zwfru applies the buffer
 * sizes, no-delay and backlog, starts listening and queues the first asynchronous accept, after
 * which OnAccepted re-queues one accept at a time. dhkpr stops listening, replaces the event args
 * and binds a fresh socket so the listener can be started again; Dispose only closes the socket.
 * The volatile listening flag and the syncRoot lock coordinate these calls with accept completions
 * on other threads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using static gp;

namespace przdo {
/// <summary>
/// TCP listener that accepts connections asynchronously and passes
/// each accepted socket to its handler.
/// </summary>
internal class lswjj : IDisposable
{
	private readonly EndPoint endPoint;
	private Socket socket;
	private readonly ajmvm handler;
	private volatile bool listening;
	private readonly object syncRoot = new object();

	private SocketAsyncEventArgs acceptArgs;

	private int? receiveBufferSize;
	private int? sendBufferSize;
	private bool? noDelay;

	private int backlog;

	public EndPoint gneof => endPoint;

	public ajmvm wvmom => handler;

	public int? elzrw
	{
		get => receiveBufferSize;
		set => receiveBufferSize = value;
	}

	public int? wrmfq
	{
		get => sendBufferSize;
		set => sendBufferSize = value;
	}

	public bool? wqgeu
	{
		get => noDelay;
		set => noDelay = value;
	}

	public int ggehw
	{
		get => backlog;
		set => backlog = value;
	}

	public lswjj(EndPoint localEndPoint, string name, ajmvm acceptHandler)
	{

		endPoint = localEndPoint;
		handler = acceptHandler;

		acceptArgs = new SocketAsyncEventArgs();
		acceptArgs.Completed += OnAccepted;

		ggehw = 16;
		if (!(localEndPoint is IPEndPoint))
		{
			throw new ArgumentException(he(28589), he(28596));
		}

		// Binding here makes an endpoint conflict surface from the constructor rather than from
		// zwfru.
		socket = CreateSocket(localEndPoint, true);
	}

	private static Socket CreateSocket(EndPoint localEndPoint, bool throwOnError)
	{

		Socket socket = new Socket(localEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
		if (xrpcj.ozbut)
		{
			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, 1);
		}

		try
		{
			socket.Bind(localEndPoint);
		}
		catch (SocketException ex)
		{
			// With throwOnError false, a bind failure yields null, and zwfru then tries creation
			// again through its null-coalescing step, this time throwing.
			if (!throwOnError)
			{
				return null;
			}

			if (rbaxv.dwzzf(ex) == 10048)
			{
				throw new InvalidOperationException(he(28599), ex);
			}

			throw;
		}

		return socket;
	}

	public bool wcnoe => listening;

	private void OnAccepted(object sender, SocketAsyncEventArgs e)
	{
		// When AcceptAsync returns false, the accept has already completed, so the loop processes
		// the next result here instead of recursing. It exits when an accept is pending, when
		// listening is off, or when re-queuing throws.
		while (true)
		{
			switch (e.SocketError)
			{
			case SocketError.Success:
				try
				{
					handler.fxycp(e.AcceptSocket);
				}
				catch (Exception ex)
				{
					handler.prozk(jvmqm.Error, he(28454), ex);
				}

				break;
			default:
				// Accept errors after dhkpr or Dispose are expected, so they are logged only while
				// still listening.
				if (listening)
				{
					handler.prozk(jvmqm.Debug, he(28617), null);
				}

				break;
			}

			if (!listening)
			{
				break;
			}

			try
			{
				// The event args are reused, so AcceptSocket is cleared to have the next accept
				// supply a new socket.
				acceptArgs.AcceptSocket = null;
				if (socket.AcceptAsync(acceptArgs))
				{
					break;
				}
			}
			catch (ObjectDisposedException ex2)
			{
				if (listening)
				{
					handler.prozk(jvmqm.Error, he(28420), ex2);
				}

				break;
			}
			catch (Exception ex3)
			{
				handler.prozk(jvmqm.Error, he(28512), ex3);
				break;
			}
		}
	}

	/// <exception cref="T:System.Net.Sockets.SocketException">In case of any socket error.</exception>
	/// <exception cref="T:System.InvalidOperationException">The listener is already started or the endpoint is in use.</exception>
	public void zwfru()
	{
		bool pending;
		lock (syncRoot)
		{
			if (listening)
			{
				throw new InvalidOperationException(he(28655));
			}

			socket = socket ?? CreateSocket(endPoint, true);

			if (!xrpcj.zzkvt)
			{
				if (elzrw.HasValue)
				{
					socket.ReceiveBufferSize = elzrw.Value;
				}

				if (wrmfq.HasValue)
				{
					socket.SendBufferSize = wrmfq.Value;
				}
			}

			socket.NoDelay = wqgeu ?? true;
			socket.Listen(ggehw);

			// listening is set before the first accept is queued, so a completion on another
			// thread, or a synchronous one, keeps looping.
			listening = true;
			try
			{
				pending = socket.AcceptAsync(acceptArgs);
			}
			catch
			{
				listening = false;
				throw;
			}
		}

		// A synchronous first completion is handled outside the lock, so the handler runs without
		// holding syncRoot.
		if (!pending)
		{
			OnAccepted(socket, acceptArgs);
		}

		lock (syncRoot)
		{
			// When port 0 was requested, the port the bound socket actually got is copied back
			// into the configured endpoint, so gneof reports the real port.
			if (endPoint is IPEndPoint { Port: 0 } configured && socket.LocalEndPoint is IPEndPoint bound)
			{
				configured.Port = bound.Port;
			}
		}
	}

	public void dhkpr()
	{
		lock (syncRoot)
		{
			if (!listening)
			{
				throw new InvalidOperationException(he(28666));
			}

			listening = false;
			// New event args are created so the next zwfru does not reuse the instance tied to the
			// closed socket.
			acceptArgs.Dispose();
			acceptArgs = new SocketAsyncEventArgs();
			acceptArgs.Completed += OnAccepted;

			socket.Close();
			// Passing false means a failed rebind leaves socket null instead of throwing here.
			socket = CreateSocket(endPoint, false);
		}
	}

	public void Dispose()
	{
		lock (syncRoot)
		{
			listening = false;
			socket?.Close();
		}
	}
}
}
