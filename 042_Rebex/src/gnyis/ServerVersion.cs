/*
 * Ordered server versions; PropertySet compares them with <= Version8, so the numeric order
 * matters.
 */
namespace gnyis
{
	internal enum ServerVersion
	{
		Version0 = 0,

		Version1 = 1,

		Version2 = 2,

		Version3 = 3,

		Version4 = 4,

		Version5 = 5,

		Version6 = 6,

		Version7 = 7,

		Version8 = 8,

		Version9 = 9,

		Version10 = 10,

		Version11 = 11,

		Version12 = 12,

		Version99 = 99,
	}
}
