/*
 * Disposable contract with one method that consumes a pkodw and another that builds one from
 * bytes.
 */
using System;

namespace rumfr
{
	internal interface yngzb : IDisposable
	{
		void odbvb(pkodw p_sizxt);

		pkodw rflgv(gspbg<byte> p_hypfo);
	}
}
