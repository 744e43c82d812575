/*
 * Byte enum with values one to three, so its default value of zero names no member.
 */
namespace qkgxu;

internal enum oojws : byte
{
	rpatd = 1,
	iazsl = 2,
	rghkv = 3,
}
