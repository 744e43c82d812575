/*
 * Lists the failure kinds that LicenseException turns into message text.
 */
namespace Licensing {
    internal enum LicenseError {
        UnableToValidate = 0,
        KeyNotSigned = 1,
        InvalidKey = 2,
        UnableToRead = 3,
        InvalidDate = 4
    }


}
