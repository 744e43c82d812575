/*
 * After zero, the qdowy values share the high byte 0x03 and count the low byte from 0 to 4; jmogw,
 * which is zero, stands apart.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum qbief : int
	{
		qblvd = 0, bsvhx = 1
	}

	public enum qdowy : int
	{
		jmogw = 0, orchs = 0x0300, ngzod = 0x0301, ydoor = 0x0302, bzalc = 0x0303, jvkzt = 0x0304
	}
}
