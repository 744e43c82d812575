/*
 * Hands out local ports from a configured range and binds sockets to them. A record of recently
 * used ports is shared by all instances so that concurrent binds tend to avoid the same port.
 * BindAny drives the search, asking NextPort for candidates and, for small ranges, walking forward
 * with FollowingPort. TryBind treats two bind error codes as "try another port" and wraps any
 * other failure. The static wslsq instance has a range of 0 to 0, which binds to port 0 and leaves
 * the choice to the operating system.
 */
namespace crric
{
	using System;
	using System.Globalization;
	using System.IO.Compression;
	using System.Net;
	using System.Net.NetworkInformation;
	using System.Net.Security;
	using System.Net.Sockets;
	using System.Runtime.ExceptionServices;
	using System.Security.Authentication;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Threading;
	using System.Timers;

	public class xjzko
	{
		internal int wpcge
		{
			get
			{
				return this.firstPort;
			}
		}

		internal int iabpp
		{
			get
			{
				return this.lastPort;
			}
		}

		private int NextPort()
		{
			if (this.firstPort == 0)
			{
				return 0;
			}
			if (this.lastPort == 0)
			{
				return 0;
			}
			// The ring buffer, its index and the Random are static and shared by every instance,
			// so they are created lazily and touched only under syncRoot.
			object lockObject = xjzko.syncRoot;
			bool lockTaken = false;
			int result;
			try
			{
				Monitor.Enter(lockObject, ref lockTaken);
				if (xjzko.recentPorts == null)
				{
					xjzko.random = new Random();
					xjzko.recentPorts = new int[1024];
				}
				// The previous call can leave nextPort past lastPort, and it is 0 after
				// deserialization because it is not serialized; in either case the scan restarts
				// at firstPort.
				if (this.nextPort > this.lastPort || this.nextPort < this.firstPort)
				{
					this.nextPort = this.firstPort;
				}
				int port = this.nextPort;
				if (this.firstPort != this.lastPort)
				{
					int rangeSize = this.lastPort + 1 - this.firstPort;
					// A port among the last 1024 handed out is replaced by a random port in the
					// range, up to 32 times, and after that the last pick is used even if it is
					// recent. For 5000-5009, rangeSize is 10 and picks fall in 5000-5009.
					for (int i = 0; i < 32; i++)
					{
						if (Array.IndexOf<int>(xjzko.recentPorts, port) < 0)
						{
							break;
						}
						port = this.firstPort + xjzko.random.Next() % rangeSize;
					}
				}
				this.nextPort = port + 1;
				xjzko.recentPorts[xjzko.recentIndex] = port;
				xjzko.recentIndex = (xjzko.recentIndex + 1) % xjzko.recentPorts.Length;
				result = port;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(lockObject);
				}
			}
			return result;
		}

		private int FollowingPort(int port)
		{
			if (this.firstPort == 0)
			{
				return 0;
			}
			if (this.lastPort == 0)
			{
				return 0;
			}
			object lockObject = xjzko.syncRoot;
			bool lockTaken = false;
			int result;
			try
			{
				Monitor.Enter(lockObject, ref lockTaken);
				if (xjzko.recentPorts == null)
				{
					xjzko.random = new Random();
					xjzko.recentPorts = new int[1024];
				}
				// Steps to the next port, wrapping from lastPort back to firstPort, and records it
				// as recent without the random avoidance that NextPort uses.
				port = ((port == this.lastPort) ? this.firstPort : (port + 1));
				xjzko.recentPorts[xjzko.recentIndex] = port;
				xjzko.recentIndex = (xjzko.recentIndex + 1) % xjzko.recentPorts.Length;
				result = port;
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(lockObject);
				}
			}
			return result;
		}

		internal void nbumm(Socket socket, IPAddress address)
		{
			if (this.BindAny(socket, address) < 0)
			{
				throw new mgitd(string.Concat(new object[]
				{
					"Local port range ",
					this.firstPort,
					"-",
					this.lastPort,
					" is exhausted (for ",
					address,
					")."
				}), pgehn.osfmv);
			}
		}

		internal int wcphy(Socket socket, IPAddress address)
		{
			// A result of 0 comes only from the 0-0 range, where the socket was bound to port 0,
			// so the port the system assigned is read back from the socket.
			int port = this.BindAny(socket, address);
			if (port != 0)
			{
				return port;
			}
			return ((IPEndPoint)socket.LocalEndPoint).Port;
		}

		private int BindAny(Socket socket, IPAddress address)
		{
			// Ranges of 2 to 32 ports are walked in order from NextPort's start and wrap once, so
			// each port is tried exactly once; 5000-5003 gives 4 tries. A single port, the 0-0
			// range, or a larger range gets at most 128 NextPort picks, which may repeat ports.
			int attempts = this.lastPort + 1 - this.firstPort;
			if (attempts == 1 || attempts > 32)
			{
				attempts = Math.Min(attempts, 128);
				while (attempts-- > 0)
				{
					int port = this.NextPort();
					if (xjzko.TryBind(socket, address, port))
					{
						return port;
					}
				}
				return -1;
			}
			int candidate = this.NextPort();
			while (attempts-- > 0)
			{
				if (xjzko.TryBind(socket, address, candidate))
				{
					return candidate;
				}
				candidate = this.FollowingPort(candidate);
			}
			return -1;
		}

		private static bool TryBind(Socket socket, IPAddress address, int port)
		{
			IPEndPoint localEP = new IPEndPoint(address, port);
			try
			{
				socket.Bind(localEP);
				return true;
			}
			catch (SocketException ex)
			{
				int errorCode = amrry.yrssb(ex);
				// These two codes return false so that BindAny moves on to another port; any other
				// socket error stops the search.
				if (errorCode == 10013 || errorCode == 10048)
				{
					return false;
				}
				throw new mgitd("Unable to create socket on " + address + " port: " + port + ". " + amrry.hgeoy(ex), pgehn.osfmv, ex);
			}
		}

		private xjzko()
		{
			this.firstPort = 0;
			this.lastPort = 0;
			this.nextPort = 0;
		}

		public xjzko(int port) : this(port, port)
		{
		}

		public xjzko(int firstPort, int lastPort)
		{
			if (firstPort < 1 || firstPort > 65535)
			{
				throw rjqsh.pkipd(nameof(firstPort), firstPort, "1-65535");
			}
			if (lastPort < 1 || lastPort > 65535)
			{
				throw rjqsh.pkipd(nameof(lastPort), lastPort, "1-65535");
			}
			if (firstPort > lastPort)
			{
				throw new ArgumentException("First port must be lower or equal to the second one.", nameof(firstPort));
			}
			this.firstPort = firstPort;
			this.lastPort = lastPort;
			this.nextPort = firstPort;
		}

		public override string ToString()
		{
			if (this.firstPort == 0)
			{
				return "0";
			}
			if (this.firstPort == this.lastPort)
			{
				return this.firstPort.ToString(CultureInfo.InvariantCulture);
			}
			return this.firstPort + "-" + this.lastPort;
		}

		private static readonly object syncRoot = new object();
		public static readonly xjzko wslsq = new xjzko();

		private int firstPort;

		private int lastPort;

		[NonSerialized]
		private int nextPort;

		private static int[] recentPorts;

		private static int recentIndex;

		private static Random random;
	}
}
