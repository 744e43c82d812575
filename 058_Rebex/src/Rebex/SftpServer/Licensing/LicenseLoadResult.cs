/*
 * Holds the outcome of loading a license. The public constructor checks parsed license data
 * against an app instance, and its basic verification status decides whether the license counts as
 * valid. The private constructor holds only an error status and its description, with no license
 * data. The static factories build that error-only form, and ResetToValid runs verification again
 * on the stored license data.
 */
namespace Rebex.SftpServer.Licensing
{
    using System;

    public readonly struct LicenseLoadResult
    {
        public readonly AppInstance LicenseBase;
        public readonly LicenseData? LicenseFileContent;
        public readonly LicenseData? ValidLicense;
        public readonly BasicLicenseStatus? LicenseRootError;
        public readonly string? LicenseDescription;

        public LicenseLoadResult(LicenseData licenseFile, AppInstance appInstance)
        {
            // A null status means verification passed. Any status makes ValidLicense null and
            // fills LicenseDescription from that status.
            this.LicenseRootError = LicenseStateMachine.PassBasicLicenseVerification(licenseFile, appInstance);
            this.LicenseDescription = this.LicenseRootError == null
                ? null
                : LicenseStateMachine.ErrorDescription(this.LicenseRootError.Value);

            this.LicenseBase = appInstance;
            this.LicenseFileContent = licenseFile;

            this.ValidLicense = this.LicenseRootError == null
                ? licenseFile
                : null;
        }

        private LicenseLoadResult(BasicLicenseStatus status, string error)
        {
            // Error-only results carry no app instance or license data, so ResetToValid returns
            // them unchanged.
            this.LicenseBase = null!;
            this.LicenseFileContent = null;
            this.LicenseRootError = status;
            this.LicenseDescription = error ?? throw new ArgumentNullException(nameof(error));
            this.ValidLicense = null;
        }

        public bool IsValid => this.LicenseRootError == null;

        public static LicenseLoadResult Error(string error)
        {
            return new LicenseLoadResult(BasicLicenseStatus.Invalid, error);
        }

        public static LicenseLoadResult Missing()
        {
            return new LicenseLoadResult(BasicLicenseStatus.Missing,
                LicenseStateMachine.ErrorDescription(BasicLicenseStatus.Missing));
        }

        public static LicenseLoadResult Corrupt()
        {
            return new LicenseLoadResult(BasicLicenseStatus.Corrupt,
                LicenseStateMachine.ErrorDescription(BasicLicenseStatus.Corrupt));
        }

        /// <summary>
        /// Builds a fresh result from the same license data and app instance, so the outcome
        /// reflects verification at the time of the call. The trial expiry timer relies on this.
        /// </summary>
        public LicenseLoadResult ResetToValid()
        {
            return this.LicenseFileContent == null
                ? this
                : new LicenseLoadResult(this.LicenseFileContent, this.LicenseBase);
        }
    }
}
