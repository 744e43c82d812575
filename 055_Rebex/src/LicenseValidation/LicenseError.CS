namespace LicenseValidation
{
	internal enum LicenseError
	{
		UnableToValidate,
		KeyNotSigned,
		InvalidKey,
		UnableToRead,
		InvalidDate
	}
}
