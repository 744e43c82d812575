/*
 * Holds the result of loading license data: the data, the error text from validation, and
 * ValidData. ValidData is set only when validation returned no error. LoadError makes a result
 * that carries only an error, and VerifyValid runs validation again on the held data.
 */
using System;

namespace Rebex.SftpServer.Licensing.Contract
{
    public readonly struct ILicenseData
    {
        public readonly LicenseData Data;
        public readonly LicenseData ValidData;
        public readonly string Error;

        public ILicenseData(LicenseData data)
        {
            var error = data.Validate(JsonSerializerSettingsProvider.Settings);
            Error = error;
            Data = data;
            // Validate returning null means the data passed, and only then is ValidData filled.
            var validData = Error == null ? data : null;
            ValidData = validData;
        }

        private ILicenseData(string error)
        {
            Error = error ?? throw new ArgumentNullException(v.am(21317));
            Data = null;
            ValidData = null;
        }

        /// <summary>
        /// Returns a fresh result from validating the same data again. A result with no data, such
        /// as one from LoadError, is returned unchanged.
        /// </summary>
        public ILicenseData VerifyValid()
        {
            if (Data == null)
            {
                return this;
            }
            return new ILicenseData(Data);
        }

        public static ILicenseData LoadError(string error)
        {
            return new ILicenseData(error);
        }
    }
}
