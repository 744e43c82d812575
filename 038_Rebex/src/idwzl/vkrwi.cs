/*
 * Hands work to one static vdguj<makjt> dispatcher shared by every caller. Both methods reject a
 * null delegate with ArgumentNullException and pass an Action to dispatcher.dddus.vplso.
 */
using System;
using System.Reflection.Emit;


namespace idwzl {
internal class vkrwi
{
	private static readonly vdguj<makjt> dispatcher = new vdguj<makjt>();

	public static void mglyv(Action action)
	{
		if (action == null)
		{
			throw new ArgumentNullException("action");
		}
		dispatcher.dddus.vplso(action);
	}

	public static bool zeoyy(System.Threading.WaitCallback waitCallback, object state = null)
	{
		if (waitCallback == null)
		{
			throw new ArgumentNullException("waitCallback");
		}
		// The closure captures both the callback and state, so the callback gets the state given
		// here; true is returned once vplso returns without throwing.
		Action action = delegate
		{
			waitCallback(state);
		};
		dispatcher.dddus.vplso(action);
		return true;
	}
}
}
