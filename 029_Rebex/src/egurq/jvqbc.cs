/*
 * A disposable interface in which hnvlx takes a pjgtm and bivlo produces one from bytes.
 */
using System;

namespace egurq
{
	internal interface jvqbc : IDisposable
	{
		void hnvlx(pjgtm p0);

		pjgtm bivlo(rncag<byte> p0);
	}
}
