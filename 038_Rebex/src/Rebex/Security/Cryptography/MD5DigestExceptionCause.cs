/*
 * Causes for an MD5 digest exception, numbered from one, so zero names no cause.
 */
namespace Rebex.Security.Cryptography
{
	internal enum MD5DigestExceptionCause
	{
		InsufficientEncoding = 1,
		NoQopValueRecognized = 2,
	}
}
