/*
 * Wraps a LicenseError in an exception whose message is picked from the error code, optionally
 * keeping the underlying failure as the inner exception.
 */
namespace Licensing {
    using System;


    /// <summary>
    ///  Represents error while validating license key.
    /// </summary>
    internal class LicenseException: Exception {


        public LicenseException(LicenseError s): base(GetMessage(s)) {
        }


        public LicenseException(LicenseError s, Exception inner): base(GetMessage(s), inner) {
        }


        /// <summary>
        /// UnableToValidate has no case of its own and, like any out-of-range value cast to
        /// LicenseError, gets the default message.
        /// </summary>
        static private string GetMessage(LicenseError error) {
            switch (error) {
                case LicenseError.KeyNotSigned:
                    return "The license key is not signed.";
                case LicenseError.InvalidKey:
                    return "The license key is invalid.";
                case LicenseError.UnableToRead:
                    return "The license key cannot be read.";
                case LicenseError.InvalidDate:
                    return "Your trial period has not started yet. Please contact Rebex.";
                default:
                    return "The license key cannot be validated.";
            }
        }
    }
}
