/*
 * Defines a license source through default interface members. Implementers supply LicenseData and
 * ValidLicense, and the interface derives the available features and the validation outcomes from
 * them.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Rebex.SftpServer.Licensing.Contract
{
    public interface ILicenseHandler
    {
        /// <summary>
        /// If there is no valid license, or Features() returns null, the shared DefaultFeatures
        /// instance is returned instead.
        /// </summary>
        AvailableFeatures AvailableFeatures
        {
            get
            {
                LicenseData e = ValidLicense;
                return e?.Features() ?? DefaultFeatures;
            }
        }

        event EventHandler<ILicenseData> HandleErrorOnMonitor;
        LicenseData LicenseData { get; }

        LicenseData ValidLicense { get; }

        /// <summary>
        /// Returns null when the data is valid and an error message otherwise; a missing license
        /// gives a fixed message.
        /// </summary>
        string BasicValidation()
        {
            if (LicenseData == null)
            {
                return v.am(21343);
            }
            return LicenseData.Validate(JsonSerializerSettingsProvider.Settings);
        }

        /// <summary>
        /// Throws a ValidationException carrying the BasicValidation message, and returns normally
        /// only when that message is null.
        /// </summary>
        void ValidateOrThrow()
        {
            string s = BasicValidation();
            if (s == null) return;
            throw ExceptionHelper.Capture<ValidationException>(new ValidationException(s));
        }

        private static readonly AvailableFeatures DefaultFeatures = new AvailableFeatures();
    }
}
