/*
 * Three values, 0 to 2; tikpl is the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum pfqef : int
	{
		tikpl = 0, vdmxh = 1, ynhwz = 2
	}
}
