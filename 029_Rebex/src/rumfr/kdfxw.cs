/*
 * Exposes eqgea as a string, along with epsjz and djwdr, which return a string and an aocao.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface kdfxw
	{
		string eqgea { get; }

		string epsjz();

		aocao djwdr();
	}
}
