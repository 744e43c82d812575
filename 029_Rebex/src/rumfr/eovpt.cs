using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	/// <summary>
	/// Adds 0 as an unset value ahead of the record-type numbers 20 to 23 used in ContentType.
	/// </summary>
	internal enum whdok : byte
	{
		elqwb = 0, ygdwb = 20, pqyxa = 21, cbekn = 22, dkubz = 23
	}

	/// <summary>
	/// Four sequential values from 0.
	/// </summary>
	internal enum xowse : int
	{
		ejeon = 0, xysam = 1, szvhi = 2, ufxbp = 3
	}
}
