/*
 * Atomic two-state flag: rtudo sets it and pdbqw clears it, each returning true only for the
 * caller that changed it.
 */
using System.Threading;

namespace ityul
{
	internal sealed class dqdia
	{
		public dqdia()
		{
			state = 0;
		}

		public bool yvydb
		{
			get
			{
				// Comparing with -1 never matches because state is only ever 0 or 1, so this is an
				// atomic read.
				return Interlocked.CompareExchange(ref state, -1, -1) == 1;
			}
		}

		public bool bydns
		{
			get
			{
				return !yvydb;
			}
		}

		public bool rtudo()
		{
			return Interlocked.CompareExchange(ref state, 1, 0) == 0;
		}

		public bool pdbqw()
		{
			return Interlocked.CompareExchange(ref state, 0, 1) == 1;
		}

		private const int StateSet = 1;

		private const int StateClear = 0;

		private const int StateQuery = -1;

		private int state;
	}
}
