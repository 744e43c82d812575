/*
 * Byte-backed enum with the values 1, 3 and 4.
 */
namespace lagni
{
	internal enum vnqqr : byte
	{
		uodfr = 4,

		usjii = 1,

		eoqzy = 3,
	}
}
