/*
 * Extension checks on yfyvq flags: each public method reports whether its one flag has any bit
 * set, through a shared AND test.
 */
namespace ntcst
{
	internal static class cypjm
	{
		public static bool xsfjp(this yfyvq flags)
		{
			return oaccm(flags, yfyvq.xlhlp);
		}

		public static bool hpqfp(this yfyvq flags)
		{
			return oaccm(flags, yfyvq.xvdnd);
		}

		public static bool cvulg(this yfyvq flags)
		{
			return oaccm(flags, yfyvq.qafsz);
		}

		private static bool oaccm(yfyvq flags, yfyvq flag)
		{
			return (flags & flag) != 0;
		}
	}
}
