/*
 * Declares a disposable internal interface combining kugtg and hajjq, plus Apply taking dmszp.
 */
using System;
using Rebex;
using Rebex.Net;

namespace jalleza
{
	internal interface IDaytimeClient  : kugtg, hajjq, IDisposable
	{
void Apply(dmszp settings);
	}
}
