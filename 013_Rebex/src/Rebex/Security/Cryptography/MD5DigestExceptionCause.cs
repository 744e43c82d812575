/*
 * Numbers the two causes an MD5 digest error can report, from one.
 */
namespace Rebex.Security.Cryptography
{
	enum MD5DigestExceptionCause
	{
		InsufficientEncoding = 1,
		NoQopValueRecognized = 2
	}
}
