/*
 * A disposable interface of six tqfno-returning methods; ruapa and fanfr take an existing tqfno
 * plus an rfkgx.
 */
using System;

namespace egurq
{
	internal interface fujed : IDisposable
	{
		tqfno zoyiy(int p0, qboqb p1);

		tqfno fdawk(int p0, qboqb p1);

		tqfno hjvyd(int p0, uirer p1, qboqb p2);

		tqfno hjpwj(int p0, uirer p1, qboqb p2);

		tqfno ruapa(tqfno p0, rfkgx p1);

		tqfno fanfr(tqfno p0, rfkgx p1, uirer p2);
	}
}
