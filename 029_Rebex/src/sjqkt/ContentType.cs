/*
 * Byte-backed content type codes, four consecutive values from 20 through 23.
 */
namespace sjqkt;

internal enum ContentType : byte
{
	sysqb = 20,
	zjvga = 21,
	mtkjt = 22,
	sggwm = 23
}
