using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Encapsulates the port number range that can be used by the connection.
	/// </summary>
	public class PortRange
	{
		private int from;
		private int to;
		/// <summary>
		/// Per-instance cursor, but the recently-used history it feeds into is static and shared by
		/// every range.
		/// </summary>
		[NonSerialized] private int nextSimple;

		private int _GetNextRandom()
		{
			// empty range
			if ((from == 0) || (to == 0))
				return 0;

			// The lock is static because s_numbers, s_index and s_random are shared by all
			// instances.
			lock (thisLock)
			{
				if (s_numbers == null)
				{
					s_random = new Random();
					s_numbers = new int[1024];
				}

				// next port to use is out of range
				if ((nextSimple > to) || (nextSimple < from))
					nextSimple = from;

				// randomize
				int port = nextSimple;
				if (from != to)
				{
					int n = to + 1 - from;

					// try up to 32 times to find non-recently-used port
					for (int i = 0; i < 32; i++)
					{
						// stop if not used recently
						if (Array.IndexOf(s_numbers, port) < 0)
							break;

						// Random.Next() is never negative, so the pick stays in [from, to]. With
						// from=5000 and to=5009, n=10 and the port is 5000..5009.
						port = from + s_random.Next() % n;
					}
				}

				// This can step one past 'to'. The range check above resets it to 'from' on the
				// next call.
				nextSimple = port + 1;

				// remember
				s_numbers[s_index] = port;
				s_index = (s_index + 1) % s_numbers.Length;

				return port;
			}
		}

		private int _GetNextSimple(int port)
		{
			// empty range
			if ((from == 0) || (to == 0))
				return 0;

			lock (thisLock)
			{
				if (s_numbers == null)
				{
					s_random = new Random();
					s_numbers = new int[1024];
				}

				// wrap around at the end of the range
				port = (port == to) ? from : port + 1;

				// remember
				s_numbers[s_index] = port;
				s_index = (s_index + 1) % s_numbers.Length;

				return port;
			}
		}

		/// <summary>
		/// Binds specified unbound socket to an address within the range and starting from random port.
		/// </summary>
		/// <param name="socket">Socket to bind.</param>
		/// <param name="ip">Network interface to bind to.</param>
		internal void Bind(System.Net.Sockets.Socket socket, System.Net.IPAddress ip)
		{
			if (!TryBind(socket, ip))
				throw new NetworkException(Rebex.Net.Messages.PortsNotBoundException, NetworkError.Other);
		}

		/// <summary>
		/// Tries to bind the network socket to a random port within the defined range.
		/// </summary>
		/// <param name="socket">Socket to bind.</param>
		/// <param name="ip">Network interface to bind to.</param>
		internal bool TryBind(System.Net.Sockets.Socket socket, System.Net.IPAddress ip)
		{
			// For Empty this is 0+1-0 = 1, so it takes the single-attempt loop below with port 0.
			// The OS then chooses the port.
			int numberOfAttempts = to + 1 - from;

			// small range: start at a random port and continue with the following ones
			if (numberOfAttempts != 1 && numberOfAttempts <= 32)
			{
				// get first port number to try
				int port = this._GetNextRandom();

				// Each port in the small range is tried exactly once, wrapping from 'to' back to
				// 'from'.
				while (numberOfAttempts-- > 0)
				{
					// (try to) use it
					if (TryBind(socket, ip, port))
						return true;

					// skip to next number
					port = this._GetNextSimple(port);
				}

				return false;
			}

			// try up to 128 random ports
			for (int n = Math.Min((to - from) + 1, 128); n-- > 0;)
			{
				// get next port number to try
				int port = _GetNextRandom();

				// (try to) use it
				if (TryBind(socket, ip, port))
					return true;
			}

			return false;
		}

		static internal bool TryBind(System.Net.Sockets.Socket socket, System.Net.IPAddress ip, int port)
		{
			// (try to) use it
			IPEndPoint ipEndPoint = new IPEndPoint(ip, port);

			try
			{
				socket.Bind(ipEndPoint);
				return true;
			}
			catch (SocketException ex)
			{
				const int WSAEADDRINUSE = 10048;
				// Only "address in use" means "try another port". Any other socket error aborts
				// the whole bind.
				if (ExceptionConverter.GetErrorCode(ex) != WSAEADDRINUSE)
					throw new NetworkException(ex);
			}
			return false;
		}

		/// <summary>
		/// Leaves from and to at 0, which marks the Empty range.
		/// </summary>
		private PortRange()
		{
		}

		/// <summary>
		/// Creates a new range containing only one port.
		/// </summary>
		/// <param name="port">Port number.</param>
		/// <remarks>
		/// Creates a new range of TCP/IP ports containing only one <paramref name="port"/>.
		/// </remarks>
		public PortRange(int port) : this(port, port)
		{
		}

		/// <summary>
		/// Creates a new range containing one or more ports.
		/// </summary>
		/// <param name="from">Port the range starts with.</param>
		/// <param name="to">Port the range ends with.</param>
		/// <remarks>
		/// Creates a new range of TCP/IP ports starting with
		/// <paramref name="from"/> and ending with <paramref name="to"/>.
		/// </remarks>
		public PortRange(int from, int to)
		{
			if (from < 1 || from > 65535)
				throw ExceptionUtils.CreateArgumentOutOfRangeException(nameof(from), from, Rebex.Net.Messages.ValueBetweenInc);

			if (to < 1 || to > 65535)
				throw ExceptionUtils.CreateArgumentOutOfRangeException(nameof(to), to, Rebex.Net.Messages.ValueBetweenInc);

			if (from > to)
				throw new ArgumentException(Rebex.Net.Messages.PortFromLaterThanTo, nameof(from));

			this.from = from;
			this.to = to;
			this.nextSimple = from;
		}

		private static readonly object thisLock = new object();
		private static Random s_random;
		private static int s_index;
		private static int[] s_numbers;

		/// <summary>
		/// Empty port range.
		/// </summary>
		public static readonly PortRange Empty = new PortRange();

		internal int MinPort { get { return this.from; } }
		internal int MaxPort { get { return this.to; } }

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents current instance of <see cref="PortRange"/>. 
		/// </summary>
		/// <returns>String representation of the instance.</returns>
		public override string ToString()
		{
			if (from == 0)
				return "0";

			if (from == to)
				return from.ToString(CultureInfo.InvariantCulture);

			return String.Format("{0}-{1}", from, to);
		}
	}
}
