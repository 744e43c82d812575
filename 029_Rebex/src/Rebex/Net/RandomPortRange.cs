using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Sockets;
using System.Net;
using Rebex;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <include file='Doc/Common/RndPort.xml' path='//Type[@name="RandomPortRange"]/*' />
	public class RandomPortRange
	{
		// lowest port of the range
		private int basePort;

		// highest port of the range
		private int range;

		// pointer used in caches
		[NonSerialized]
		private int ptr = 0;

		// history cache (last 1k ports)
		private static int[] cache = null;   // initialized on-demand

		// history cache pointer
		private static int cptr = 0;

		// RNG used when pregenerated ports are consumed
		private static System.Random random = null;  // initialized on-demand

		// picks a random port from the range, avoiding recently used ones
		int GetSmallUnusedRandomPort()
		{

			// A range of 0..0 (RandomAnyFreePort only) returns 0, so bind lets the system choose
			// the port.
			if ((range == 0) && (basePort == 0)) return 0;

			// The cache, its pointer and the Random instance are static and shared by all
			// instances, so every access is under the one static lock.
			lock (syncRoot)
			{
				// initialize static RAND cache on first use
				if (cache == null)
				{
					// ports only need to be random locally, so we can use
					// System.Random instead of Rebex.Security.Cryptography.RndBlob
					random = new System.Random();
					// Ring of the last 1024 ports handed out by any instance.
					cache = new int[1024];
				}

				// validate 'ptr'
				if ((ptr > range) || (ptr < basePort)) ptr = basePort;

				// choose random potr
				int sport = ptr;
				// A single-port range skips the search and always returns that port.
				if (basePort != range)
				{
					// Number of ports in the range, e.g. 5000..5009 gives 10 and picks from 5000 +
					// 0..9.
					int diff = range + 1 - basePort;
					// At most 32 tries to avoid a recent port; if all hit the cache the last pick
					// is used anyway.
					for (int i = 0; i < 32; i++)
					{
						// skip recently used ports
						if (Array.IndexOf(cache, sport) < 0) break;

						sport = basePort + random.Next() % diff;
					}
				}

				// prepare it for bind()
				ptr = sport + 1;

				// log and return
				cache[cptr] = sport;
				cptr = (cptr + 1) % cache.Length;

				return sport;
			}
		}

		// returns the port following "from" within the range
		int GetNextUnusedPort(int from)
		{

			if ((range == 0) && (basePort == 0)) return 0;

			lock (syncRoot)
			{
				// initialize static RAND cache on first use
				if (cache == null)
				{
					// ports only need to be random locally, so we can use
					// System.Random instead of Rebex.Security.Cryptography.RndBlob
					random = new System.Random();
					cache = new int[1024];
				}

				// try remaining ports
				from = ((from == range) ? basePort : from + 1);
				cache[cptr] = from;
				cptr = (cptr + 1) % cache.Length;
				return from;
			}
		}

		// try to find unused port
		internal void FindUnusedPort(Socket socket, IPAddress address)
		{
			int n = (range + 1 - basePort);

			// One port (including 0..0, which gives 1) or more than 32 ports are tried at random,
			// at most 128 times. For 2 to 32 ports each port is tried once in order from a random
			// start.
			if (n == 1 || n > 32)
			{
				// try random ports
				n = Math.Min(n, 128);
				while (n-- > 0)
				{
					int port = GetSmallUnusedRandomPort();
					if (AttemptBind(socket, address, port)) return;
				}
			}
			else
			{
				// try all ports of a small range, starting at a random one
				int p2 = GetSmallUnusedRandomPort();
				while (n-- > 0)
				{
					if (AttemptBind(socket, address, p2)) return;
					p2 = GetNextUnusedPort(p2);
				}
			}

			// exhausted
			throw new HttpException("No free port found in the specified range.", HttpStatus.ConnectFailure);
		}

		// tries to bind (returns false if the port is in use)
		bool AttemptBind(Socket socket, IPAddress address, int port)
		{
			var lep = new IPEndPoint(address, port);

			try
			{
				socket.Bind(lep);
				return true;
			}
			catch (SocketException e)
			{
				// Only "address in use" moves on to the next port; any other socket error ends the
				// search with an exception.
				if (SocketExceptionWrapper.GetErrorCode(e) != 10048) // WSAEADDRINUSE
				{
					// some unexpected (and maybe unhandleable) situation recorded
					throw new HttpException(e);
				}
			}
			return false;
		}

		/// <summary>
		/// Used only by RandomAnyFreePort; 0..0 means any port the system picks.
		/// </summary>
		private RandomPortRange()
		{
			basePort = 0;
			range = 0;
			ptr = 0;
		}

		/// <include file='Doc/Common/RndPort.xml' path='//Type[@name="RandomPortRange"]/Method[@name="ctor(Int32)"]/*' />
		public RandomPortRange(int port)
			: this(port, port)
		{
		}

		/// <include file='Doc/Common/RndPort.xml' path='//Type[@name="RandomPortRange"]/Method[@name="ctor(Int32,Int32)"]/*' />
		public RandomPortRange(int portMin, int portMax)
		{
			// check parameters
			if (portMin < 1 || portMin > 65535) throw ExceptionHelper.ArgumentOutOfRange("portMin", portMin, "Must be in range 1..65535.");
			if (portMax < 1 || portMax > 65535) throw ExceptionHelper.ArgumentOutOfRange("portMax", portMax, "Must be in range 1..65535.");
			if (portMin > portMax) throw new ArgumentException("portMin cannot be greater than portMax.", "portMin");

			basePort = portMin;
			// Despite its name, range holds the highest port, not a count.
			range = portMax;
			ptr = portMin;
		}

		/// <include file='Doc/Common/RndPort.xml' path='//Type[@name="RandomPortRange"]/Method[@name="ToString"]/*' />
		public override string ToString()
		{
			if (basePort == 0) return "0";
			if (basePort == range) return basePort.ToString(CultureInfo.InvariantCulture);

			return StringUtil.Format("{0}..{1}", basePort, range);
		}

		/// <include file='Doc/Common/RndPort.xml' path='//Type[@name="RandomPortRange"]/StaticField[@name="RandomAnyFreePort"]/*' />
		public static readonly RandomPortRange RandomAnyFreePort = new RandomPortRange();

		static readonly object syncRoot = new object();
	}
}
