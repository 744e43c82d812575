/*
 * Extends drmnt with fztnu, which returns a span of mpuuo for a wewcc.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface rzyur : drmnt, IDisposable
	{
		gspbg<mpuuo> fztnu(wewcc p0);
	}
}
