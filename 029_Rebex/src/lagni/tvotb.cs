/*
 * Byte-backed enum with the values 0, 1, 2 and 255.
 */
namespace lagni
{
	internal enum tvotb : byte
	{
		umosh = 0,

		gdmvf = 1,

		wytdb = 2,

		dyhym = 255,
	}
}
