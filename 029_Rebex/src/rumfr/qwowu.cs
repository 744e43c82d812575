/*
 * nbeem has the same shape as Func<T0, T1>, but the two delegate types do not convert to each
 * other.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal delegate T1 nbeem<T0, T1>(T0 ta1);
}
