/*
 * Failure reasons that LicenseException turns into user-facing messages.
 */
namespace Licensing {
    internal enum LicenseError {
        UnableToValidate,
        KeyNotSigned,
        InvalidKey,
        UnableToRead,
        InvalidDate,
    }
}
