/*
 * An immutable snapshot that pairs license data with its validation error for the SFTP server
 * product, carried by license change events. ValidLicense is set only when validation returned no
 * error.
 */
using Rebex.SftpServer.Licensing;
using System;

namespace Rebex.SftpServer.Service.Validators
{
    public readonly struct LicenseStatus
    {
        public readonly LicenseData License;

        public readonly LicenseData ValidLicense;

        public readonly String Error;

        public LicenseStatus(LicenseData data)
        {
            String error = data.Validate(LicenseProduct.SftpServer);

            Error = error;
            License = data;

            ValidLicense = error == null ? data : null;
        }

        /// <summary>
        /// An error-only status keeps both license fields null, so Revalidate returns it unchanged.
        /// </summary>
        private LicenseStatus(String error)
        {
            Error = error ?? throw new ArgumentNullException(nameof(error));
            License = null;
            ValidLicense = null;
        }

        public LicenseStatus Revalidate()
        {
            if (License == null)
            {
                return this;
            }
            return new LicenseStatus(License);
        }

        public static LicenseStatus FromError(string error) => new LicenseStatus(error);
    }
}
