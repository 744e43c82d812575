/*
 * Exception carrying a fixed user-facing message chosen from a LicenseError value, optionally
 * wrapping the underlying failure. GetErrorMessage maps each known code to its text;
 * UnableToValidate and any unlisted value share the default "cannot be validated" message.
 */
using System;

namespace Licensing {
    internal class LicenseException : Exception {
        public LicenseException(LicenseError s) : base(GetErrorMessage(s)) {
        }

        public LicenseException(LicenseError s, Exception inner) : base(GetErrorMessage(s), inner) {
        }

        private static string GetErrorMessage(LicenseError e) {
            LicenseError s = e;
            switch (s) {
                case LicenseError.KeyNotSigned: return "The license key is not signed.";
                case LicenseError.InvalidKey: return "The license key is invalid.";
                case LicenseError.UnableToRead: return "The license key cannot be read.";
                case LicenseError.InvalidDate: return "Your trial period has not started yet. Please contact Rebex.";
                default: return "The license key cannot be validated.";
            }
        }
    }
}
