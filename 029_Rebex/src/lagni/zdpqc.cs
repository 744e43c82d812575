/*
 * Byte-backed enum with the two values 0 and 1.
 */
namespace lagni
{
	internal enum zdpqc : byte
	{
		xosuw = 0,

		bvkeh = 1,
	}
}
