/*
 * vkrzt adds two ojwlm values, 2 and 42, that the enum does not name; the casts compile because an
 * enum accepts any int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum ojwdj : byte
	{
		asnwb = 0, qedhz = 0x01, oomqn = 0x02
	}

	public enum ojwlm : int
	{
		aewbg = 0, mmbjv = 1
	}

	internal static class vkrzt
	{
		public const ojwlm ttvis = (ojwlm)2;

		public const ojwlm hayhb = (ojwlm)42;
	}
}
