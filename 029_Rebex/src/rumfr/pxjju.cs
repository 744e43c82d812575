/*
 * Three values, 0 to 2; cncqz is the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum pxjju : int
	{
		cncqz = 0, fcmce = 1, hgudn = 2
	}
}
