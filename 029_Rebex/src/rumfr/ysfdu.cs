/*
 * lmcuf is async-disposable, and its fhxwo returns a cblhg; lmoon pairs a bool method with an
 * mzari property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface lmcuf : IAsyncDisposable
	{
		cblhg fhxwo(
			nylza p0,
			int p1,
			lvfmi p2,
			wfvqp p3);
	}

	internal interface lmoon
	{
		bool zlmfv();

		mzari plgzc { get; }
	}
}
