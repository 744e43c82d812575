/*
 * Maps each of five single srecq values onto its yyybm counterpart. Any other value, including
 * zero, throws the exception built by khwxb.sirmd.
 */
namespace przdo
{
	internal static class jifel
	{
		public static yyybm wkslt(this srecq p0)
		{
			switch (p0)
			{
			case srecq.fjfrs:
				return yyybm.knefj;
			case srecq.urlqo:
				return yyybm.rvojc;
			case srecq.brdlu:
				return yyybm.ocblc;
			case srecq.qhxom:
				return yyybm.kjvkh;
			case srecq.almrx:
				return yyybm.jlqjb;
			}
			throw khwxb.sirmd(gp.he(90089), p0, gp.he(14954));
		}
	}
}
