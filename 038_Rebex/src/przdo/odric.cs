/*
 * Static factories that each wrap an rdrqi key in a different jsxqw implementation; rdrqi keeps
 * one of them and calls it in vuavi.
 */
namespace przdo
{
	internal static class odric
	{
		public static jsxqw kgblc(rdrqi key)
		{
			return new xuaei(key);
		}

		public static jsxqw ccbat(rdrqi key)
		{
			return new mxehk(key);
		}

		public static jsxqw filds(rdrqi key)
		{
			return new itkfh(key);
		}

		public static jsxqw lfhgt(rdrqi key)
		{
			return new DefaultSignatureAlgorithm(key);
		}

		public static jsxqw rlqyg(rdrqi key)
		{
			return new tgrbq(key);
		}
	}
}
