using System;

namespace idwzl
{
	internal class lfjro
	{
		// Special extension taking 2 input array view and destination of same size. It does a bitwise eXclusive OR and
		// stores the result to the destination array view.
		public static supgy<byte> mmxgo (supgy<byte> av1, supgy<byte> av2, supgy<byte> dest)
		{
			// Three empty views return dest without a length check. Otherwise all three lengths
			// must be equal.
			if (av1.ffiau && av2.ffiau && dest.ffiau)
				return dest;
			if (av1.gecka != av2.gecka || av1.gecka != dest.gecka)
				throw new ArgumentException ("All views should have same length.");

			qhuzd.fdcuh (
				av1.xysmw (), 0,
				av2.xysmw (), 0,
				dest.xysmw (), 0,
				av1.gecka);

			return dest;
		}
	}
}
