/*
 * Grades algorithm support in a byte, and no member is zero, so a default value matches none of
 * them.
 */
namespace qbmws
{
	internal enum SshAlgorithmSupport : byte
	{
		Unsupported = 1,
		Deprecated = 3,
		Supported = 4
	}
}
