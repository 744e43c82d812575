/*
 * Abstract gpyny subclass whose subclasses must supply a yftkd value through tqiek.
 */
using Rebex.Net;

namespace bxolu
{
	internal abstract class qjzlh : gpyny
	{
		public abstract yftkd tqiek();
		public qjzlh(bigpn owner, lqpmm context)
			: base(owner, context)
		{
		}
	}
}
