/*
 * Four consecutive values, 0 to 3; vqgdf is the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum kvyrb : int
	{
		vqgdf = 0, gvoab = 1, ujsjk = 2, ymqbs = 3
	}
}
