using System;
using System.Net;
using System.Net.Sockets;
using System.Globalization;
using hpetd;

namespace hpetd
{
	/// <summary>
	/// Represents a range of IP port numbers.
	/// </summary>
	[System.Serializable]
	public class bvkxk
	{
		private int first;
		private int last;
		[NonSerialized]
		private int nextPort;

		/// <summary>
		/// One lock and one recent-port list are shared by all ranges, so ports handed out recently
		/// are avoided across every range.
		/// </summary>
		private static readonly object syncRoot = new object();

		internal int pmemg { get { return first; } }
		internal int wvqna { get { return last; } }

		/// <summary>
		/// Returns 0 for the "any" range so the system picks the port. Otherwise it returns the
		/// next port in turn, or a random one in the range if that port was handed out among the
		/// last 1024.
		/// </summary>
		private int NextPort()
		{
			if (first == 0)
			{
				if (last == 0)
				{
					return 0;
				}
			}
			object lockObject;

			lockObject = syncRoot;
			bool lockTaken = false;
			int port;
			try
			{
				System.Threading.Monitor.Enter(lockObject, ref lockTaken);
				if (recentPorts == null)
				{
					random = new System.Random();
					recentPorts = new int[1024];
				}

				// nextPort is not serialized, so after deserialization it is 0 and is reset to
				// first here.
				if (nextPort > last || nextPort < first)
					nextPort = first;

				port = nextPort;
				if (first != last)
				{
					int count, attempts;
					count = (last + 1) - first;
					// After 32 random attempts the last candidate is used even if it was handed
					// out recently.
					attempts = 32;
					while (attempts > 0)
					{
						if (System.Array.IndexOf<int>(recentPorts, port) < 0)
							break;
						port = first + random.Next() % count;
						attempts--;
					}
				}
				// May step past last; the range check above wraps it back to first on the next
				// call.
				nextPort = port + 1;
				recentPorts[recentIndex] = port;
				recentIndex = (recentIndex + 1) % recentPorts.Length;
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(lockObject);
			}
			return port;
		}

		private int NextSequentialPort(int port)
		{
			if (first == 0)
			{
				if (last == 0)
				{
					return 0;
				}
			}
			object lockObject;

			lockObject = syncRoot;
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter(lockObject, ref lockTaken);
				if (recentPorts == null)
				{
					random = new System.Random();
					recentPorts = new int[1024];
				}
				// Wraps from last back to first, e.g. range 5000..5003 goes from 5003 to 5000.
				port = port == last ? first : port + 1;
				recentPorts[recentIndex] = port;
				recentIndex = (recentIndex + 1) % recentPorts.Length;
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(lockObject);
			}
			return port;
		}

		internal void rsvdp(Socket p0, IPAddress p1)
		{
			if (!svrhy(p0, p1))
				throw new psmtw("No port available in range.", fymuf.cqwbx);
		}

		internal bool svrhy(Socket p0, IPAddress p1)
		{
			int count = (last + 1) - first;

			// A single port, or a range wider than 32, uses random picks (at most 128 tries);
			// small ranges try each port once in sequence.
			if (count == 1 || count > 32)
			{
				count = Math.Min(count, 128);
				while (count-- > 0)
				{
					int port;
					port = NextPort();

					if (vfxia(p0, p1, port))
						return true;
				}
			}
			else
			{
				int port;
				port = NextPort();
				while (count-- > 0)
				{
					if (vfxia(p0, p1, port))
						return true;

					port = NextSequentialPort(port);
				}
			}

			return false;
		}

		internal static bool vfxia(Socket p0, IPAddress p1, int p2)
		{
			IPEndPoint endPoint = new IPEndPoint(p1, p2);
			try
			{
				p0.Bind(endPoint);
				return true;
			}
			catch (SocketException error)
			{
				// Only "address in use" (10048) means try another port; any other bind error is
				// thrown.
				if (difnd.rqocy(error) != 10048)
				{
					throw new psmtw(error);
				}
			}
			return false;
		}

		private static int[] recentPorts;
		private static int recentIndex;
		private static System.Random random;

		/// <summary>
		/// Used only for the "any" range, where first and last are 0.
		/// </summary>
		private bvkxk()
		{
			first = 0;
			last = 0;
			nextPort = 0;
		}

		/// <summary>
		/// Creates a new range consisting of one value.
		/// </summary>
		/// <param name="port">A port number in the range (value between 1 and 65535).</param>
		public bvkxk(int port) : this(port, port)
		{
		}

		/// <summary>
		/// Creates a new range consisting of a range of values.
		/// </summary>
		/// <param name="from">Starting port number. Must not be greater than <paramref name="to"/>.</param>
		/// <param name="to">Ending port number. Must be a value between 1 and 65535.</param>
		public bvkxk(int from, int to)
		{
			if ((from < 1) || (from > 65535))
			{
				throw usoyt.hncrz("from", from, "Port number must be between 1 and 65535.");
			}
			if ((to < 1) || (to > 65535))
			{
				throw usoyt.hncrz("to", to, "Port number must be between 1 and 65535.");
			}

			if (from > to)
			{
				throw new ArgumentException("The 'from' argument cannot be greater than 'to'.", "from");
			}

			this.first = from;
			this.last = to;
			this.nextPort = from;
		}

		/// <summary>Returns the port range.</summary>
		/// <remarks>
		/// Returns the port range, formatted as "<c>from</c>..<c>to</c>".
		/// Example: "1034..1999".
		/// </remarks>
		/// <returns>String representation of the port range.</returns>
		public override string ToString()
		{
			int start = this.first;
			if (start == 0)
			{
				return "Any";
			}
			if (this.first == this.last)
			{
				return this.first.ToString(CultureInfo.InvariantCulture);
			}
			return pqwai.bdbdr("{0}..{1}", this.first, this.last);
		}

		/// <summary>
		/// Represents a range for any port, with the value of zero (0).
		/// </summary>
		public static readonly bvkxk nfvkw = new bvkxk();
	}
}
