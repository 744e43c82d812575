/*
 * Three ordered levels, Low, Medium and High, numbered zero to two.
 */
namespace xaaom {
	internal enum Level:int {
		Low = 0,
		Medium = 1,
		High = 2
	}
}
