/*
 * Wraps a LicenseError in an exception whose message is chosen by the error kind, and can chain
 * the exception that caused the failure.
 */
namespace Licensing {
    using System;


    internal class LicenseException: Exception {

        public LicenseException(LicenseError s) : base(GetMessage(s)) {
        }

        public LicenseException(LicenseError s, Exception inner) : base(GetMessage(s), inner) {
        }

        /// <summary>
        /// Each known error maps to fixed text. UnableToValidate, and any value outside the enum,
        /// fall through to the default message.
        /// </summary>
        private static string GetMessage(LicenseError e) {
            switch (e) {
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
