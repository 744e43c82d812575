/*
 * Has one member, zero; any other value can reach coxqd only through a cast.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	public enum kqcnb : int
	{
		lnero = 0
	}
}
