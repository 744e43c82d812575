/*
 * Maps each of five lkwtk values to its owjdb counterpart; any other value, including combined
 * flags, throws through fitsm.fdsho.
 */
namespace briletia
{
	internal static class fnblq
	{
		public static owjdb jfeyk(this lkwtk part)
		{
			switch (part)
			{
			case lkwtk.ujikp:
				return owjdb.bukms;
			case lkwtk.euijd:
				return owjdb.ofumh;
			case lkwtk.pbmci:
				return owjdb.hvfzf;
			case lkwtk.xcifo:
				return owjdb.vklyo;
			case lkwtk.zdfvj:
				return owjdb.bwdla;
			default:
				throw fitsm.fdsho(fb.fq(55975), (object)part, fb.fq(32337));
			}
		}
	}
}
