/*
 * Lists the reasons a license key check can fail; LicenseException turns each into a message.
 */
namespace Licensing {
    /// <summary>
    ///  Represents product key states.
    /// </summary>
    internal enum LicenseError {
        UnableToValidate = 0,
        KeyNotSigned = 1,
        InvalidKey = 2,
        UnableToRead = 3,
        InvalidDate = 4,
    }
}
