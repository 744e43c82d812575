/*
 * A uint enum in which jzpga implicitly gets 2 and obvmw and pbcih share 8. vfdwa is the top bit.
 * qmkjh, 445, sets the bits of tarok, kodjt, obvmw, npujy, nzhmt, sjbxn and aahjy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security;

namespace idwzl
{
	internal enum xtmak : uint
	{
		tarok = 1u,
		jzpga,
		kodjt = 4u,
		obvmw = 8u,
		pbcih = 8u,
		npujy = 16u,
		nzhmt = 32u,
		bjruu = 64u,
		sjbxn = 128u,
		aahjy = 256u,
		jpcgw = 512u,
		vfdwa = 2147483648u,
		qmkjh = 445u
	}
}
