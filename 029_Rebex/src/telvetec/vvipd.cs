/*
 * Disposable contract with a boolean test on a byte buffer and a parameterless boolean query.
 */
using System;

namespace telvetec;

interface vvipd : IDisposable
{
	bool xsneh(ekcry<byte> p0);
	bool umbxu();
}
