/*
 * Builds a delegate that logs a fixed message and returns phcon.gilwh with the context's mxviq as
 * an fqdnw, and tests a result for one specific outcome.
 */
using System;
using System.Net.Security;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace briletia
{
	internal static class laeok
	{
		public static Func<acwoy, phcon, gnnjb, vgxha<phcon, kiorn<fqdnw>>> notcn(bswub logger)
		{
			if (logger == null)
			{
				throw new ArgumentNullException(fb.fq(57942));
			}
			return delegate(acwoy record, phcon current, gnnjb context)
			{
				logger.hvach((jgygo)20, fb.fq(24543), fb.fq(56190));
				// The as cast yields null when mxviq is not an fqdnw.
				return wekcr.ruhni<kiorn<fqdnw>, phcon>(phcon.gilwh, ninyk.vegoy<fqdnw>((object)context.mxviq as fqdnw));
			};
		}

		/// <summary>
		/// True only when the result holds a value whose wlcae is yxrqp and klsqx is ohvxp.
		/// </summary>
		public static bool tccxl(kiorn<acwoy> result, gnnjb context)
		{
			if (result.wtfxr && result.mptgp.wlcae == ndnrt.yxrqp)
			{
				return result.mptgp.klsqx == lppzy.ohvxp;
			}
			return false;
		}
	}
}
