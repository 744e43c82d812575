/*
 * Unsigned element codes zero to fourteen; Element9Alias shares value 9, so both names compare
 * equal.
 */
namespace xaaom {
	internal enum ElementType : uint {
		Element0 = 0,
		Element1 = 1,
		Element2 = 2,
		Element3 = 3,
		Element4 = 4,
		Element5 = 5,
		Element6 = 6,
		Element7 = 7,
		Element8 = 8,
		Element9 = 9,
		Element9Alias = 9,
		Element10 = 10,
		Element11 = 11,
		Element12 = 12,
		Element13 = 13,
		Element14 = 14
	}
}
