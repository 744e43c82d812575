/*
 * Gives two const names for the single mkolt flags llkwi (8) and jqcjm (16), both outside uiqja
 * (7).
 */
namespace lwble
{
	static class lzjbf {
		public const mkolt nyzzo = mkolt.llkwi;
		public const mkolt lqmiq = mkolt.jqcjm;
	}
}
