/*
 * Attribute for methods only that carries five public boolean flags.
 */
using System;

namespace swhhl
{
	[AttributeUsage(AttributeTargets.Method)]
	internal class iiurh : Attribute
	{
		public bool iajnl;
		public bool tpzis;
		public bool sosno;
		public bool robyt;
		public bool djsfr;
	}
}
