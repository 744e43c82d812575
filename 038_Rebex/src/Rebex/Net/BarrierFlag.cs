/*
 * Keeps a two-state flag whose raise and lower steps use Interlocked, so when several callers race
 * for the same transition exactly one of them succeeds.
 */
using System.Threading;

namespace Rebex.Net
{
	sealed class BarrierFlag
	{
		private const int ON = 1;
		private const int OFF = 0;
		private const int MODIFYING = -1;
		private int flag;
		
		public BarrierFlag()
		{
			flag = OFF;
		}
		
		/// <summary>
		/// Comparing against MODIFYING, which flag never holds, turns this into an atomic read that
		/// never writes.
		/// </summary>
		public bool IsRaised { get { return Interlocked.CompareExchange(ref flag, MODIFYING, MODIFYING) == ON; } }
		public bool IsDown { get { return !IsRaised; } }
		
		public bool TryRaise()
		{
			return Interlocked.CompareExchange(ref flag, ON, OFF) == OFF;
		}
		public bool TryLower()
		{
			return Interlocked.CompareExchange(ref flag, OFF, ON) == ON;
		}
	}
}
