/*
 * Failure reasons that LicenseException turns into user-facing messages.
 */
namespace Licensing
{
	internal enum LicenseError : int
	{
		UnableToValidate = 0,
		KeyNotSigned = 1,
		InvalidKey = 2,
		UnableToRead = 3,
		InvalidDate = 4,
	}
}
