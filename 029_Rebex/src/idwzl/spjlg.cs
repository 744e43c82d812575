/*
 * Extension methods check single flags on an sxzgm value, each passing its flag to one masking
 * helper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Diagnostics.Contracts;
using System.Runtime.Versioning;
using System.Runtime.Remoting;
using Rebex;
using idwzl;

namespace idwzl
{
	internal static class spjlg
	{
		public static bool hhncs(this sxzgm value)
		{
			return IsFlagSet(value, sxzgm.tnaqy);
		}

		public static bool lfvgz(this sxzgm value)
		{
			return IsFlagSet(value, sxzgm.luujg);
		}

		public static bool cdtuv(this sxzgm value)
		{
			return IsFlagSet(value, sxzgm.isbcn);
		}

		private static bool IsFlagSet(sxzgm value, sxzgm flag)
		{
			// Any shared bit returns true, so a multi-bit flag counts as set if even one of its
			// bits is set.
			return (value & flag) != 0;
		}
	}
}
