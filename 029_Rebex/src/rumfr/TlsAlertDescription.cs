/*
 * Names alert codes as single byte values with gaps between them. A C# enum can hold any byte, so
 * a value read from input and cast to this type may match no member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security;

namespace rumfr
{
	internal enum TlsAlertDescription : byte
	{
		/// <summary>
		/// Zero is also the value held by an unset field of this type.
		/// </summary>
		ooyju = 0x00, rkfbd = 0x0A, reeiy = 0x14,
		yuega = 0x16, foogt = 0x28, unnjr = 0x2A,
		cbaca = 0x2B, pszbp = 0x2C, zgheg = 0x2D, ihxbf = 0x2E,
		piipp = 0x2F, kjvwc = 0x30, vgyva = 0x31, vmboq = 0x32, wmqis = 0x33, dvvin = 0x46,
		djkyz = 0x47, rmugm = 0x50, gwgpn = 0x56, pkdqh = 0x5A, wpzjq = 0x6D, gshys = 0x6E,
		hxbre = 0x70, pnxmj = 0x71, ygzhy = 0x73, oeajs = 0x74, ubqia = 0x78
	}
}
