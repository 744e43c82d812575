/*
 * izkhv wraps a wgbsj in a handler that logs one entry at level 20 and then returns the rhdaw
 * state together with context.lynui. The `as` cast turns that value into null when it is not an
 * aplef. mscdr is true only when qnlhh is set, sogod is jwolq and bzaar is rfgof.
 */
namespace przdo
{
	internal static class tkdyi
	{
		public static System.Func<capee, euinp, tbijx, cntoc<euinp, nhffi<aplef>>> izkhv(wgbsj p0)
		{
			if (p0 == null)
			{
				throw new System.ArgumentNullException(gp.he(37735));
			}
			return (record, state, context) =>
			{
				p0.nlbcj((jvmqm)20, gp.he(55376), gp.he(90066));
				return lhfsw.ddann<nhffi<aplef>, euinp>(euinp.rhdaw, gacax.hbxri<aplef>((object)context.lynui as aplef));
			};
		}

		public static bool mscdr(nhffi<capee> p0, tbijx p1)
		{
			if (!p0.qnlhh)
			{
				return false;
			}
			if (p0.wtpci.sogod == pwuby.jwolq)
			{
				return p0.wtpci.bzaar == emyfj.rfgof;
			}
			return false;
		}
	}
}
