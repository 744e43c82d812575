/*
 * Disposable contract combining kgdnx and gqbrh, adding one method that takes an iuflr.
 */
using System;

namespace rumfr
{
	internal interface xwjyf : kgdnx, gqbrh, IDisposable
	{
		void lqyru(iuflr p_kxxev);
	}
}
