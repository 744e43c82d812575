/*
 * Lets subclasses supply the yftkd result of tqiek through the abstract pndzl property instead.
 */
using Rebex.Net;

namespace bxolu
{
	internal abstract class ehhfy : qjzlh
	{
		public abstract yftkd pndzl
		{
			get;
		}

		public ehhfy(bigpn owner, lqpmm context)
			: base(owner, context)
		{
		}
		public override yftkd tqiek()
		{
			return pndzl;
		}
	}
}
