using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Four values, 0 to 3; lqsok is the default.
	/// </summary>
	internal enum vylll : int
	{
		lqsok = 0, byxap = 1, kafjv = 2, fxzca = 3
	}
}
