/*
 * Two disposable interfaces that share the zdwfb and yovem bases, each adding one method.
 */
using System;

namespace egurq
{
	internal interface kqfbh : zdwfb, yovem, IDisposable
	{
		void ukage(rbzag p0);
	}
	internal interface kxitr : zdwfb, yovem, IDisposable
	{
		void shmtv(ldabk p0);
	}
}
