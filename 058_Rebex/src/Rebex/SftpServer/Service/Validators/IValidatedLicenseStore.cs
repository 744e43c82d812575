/*
 * Exposes a license store whose default members turn stored license data into an effective feature
 * set and an error message. When no valid license is present, they fall back to shared defaults.
 */
using Rebex.SftpServer.Licensing;
using System;
using ValidationException = System.ComponentModel.DataAnnotations.ValidationException;

namespace Rebex.SftpServer.Service.Validators
{
    public interface IValidatedLicenseStore
    {
        private static readonly AvailableFeatures DefaultFeatures = new AvailableFeatures();

        LicenseData LicenseData { get; }

        LicenseData ValidLicense { get; }

        event EventHandler<LicenseStatus> LicenseChanged;

        public AvailableFeatures Features
        {
            get
            {
                // A null ValidLicense or a null Features() result both fall back to the shared
                // default set.
                AvailableFeatures features = ValidLicense?.Features();
                if (features == null)
                {
                    features = DefaultFeatures;
                }

                return features;
            }
        }

        public String GetLicenseError()
        {
            if (LicenseData == null)
            {
                // Missing data yields a message, not null, so EnsureValid throws.
                return $"License is not valid";
            }

            return LicenseData.Validate(LicenseProduct.SftpServer);
        }

        public void EnsureValid()
        {
            var error = GetLicenseError();
            if (error != null)
            {
                throw new ValidationException(error);
            }
        }
    }
}
