/*
 * Passes two equal-length byte views and a destination to a helper, returning the destination.
 */
using System;

namespace swhhl
{
	internal class sfych
	{
		public static urpyx<byte> doitu(urpyx<byte> left, urpyx<byte> right, urpyx<byte> destination)
		{
			// Three empty views return early; one empty beside non-empty views fails the length
			// check.
			if (left.yoipz && right.yoipz && destination.yoipz)
			{
				return destination;
			}

			if (left.caprc != right.caprc || left.caprc != destination.caprc)
			{
				throw new ArgumentException("All views should have same length.");
			}

			bribj.zeipb(left.wyhns(), 0, right.wyhns(), 0, destination.wyhns(), 0, left.caprc);
			
			return destination;
		}
	}
}
