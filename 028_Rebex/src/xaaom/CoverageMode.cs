/*
 * Three ordered levels, None, Partial and Full, numbered zero to two.
 */
namespace xaaom {
	internal enum CoverageMode:int {
		None,
		Partial,
		Full
	}
}
