/*
 * A disposable interface combining wgiqs and yovem that adds a method taking an ldabk.
 */
using System;

namespace egurq
{
	internal interface mjkkz : wgiqs, yovem, IDisposable
	{
		void couqv(ldabk p0);
	}
}
