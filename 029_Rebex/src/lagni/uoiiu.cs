/*
 * Byte-backed enum with the consecutive values 0 through 2.
 */
namespace lagni
{
	internal enum uoiiu : byte
	{
		dgqxu = 0,

		ksvae = 1,

		nrwnr = 2,
	}
}
