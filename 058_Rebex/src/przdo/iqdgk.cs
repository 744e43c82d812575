/*
 * Holds the outcome of loading a license: the license, any error kind with its description, and
 * the license again in vwgxf only when it passed validation.
 */
using System;

#nullable enable

namespace przdo
{
    public readonly struct iqdgk
    {
        public readonly Rebex.SftpServer.Licensing.LicenseData? vsxol;
        public readonly Rebex.SftpServer.Licensing.LicenseData? vwgxf;
        public readonly iwmyl? lzxaj;
        public readonly string? ssxfx;

        public iqdgk(Rebex.SftpServer.Licensing.LicenseData license)
        {
            // A null error type means the license passed, and only then is vwgxf set below.
            lzxaj = license.ValidateGetErrorType(nbpvv.ytrmj);
            ssxfx = 
                lzxaj is { } s ? Rebex.SftpServer.Licensing.LicenseData.LicenseErrorDescription(s) : null;
            vsxol = license;
            vwgxf = lzxaj is null ? license : null;
        }

        /// <summary>
        /// Used for failures with no license object, so both license fields stay null and a message
        /// is required.
        /// </summary>
        private iqdgk(iwmyl error, string message)
        {
            lzxaj = error;
            ssxfx = message ?? throw new ArgumentNullException(nameof(message));
            vsxol = null;
            vwgxf = null;
        }

        /// <summary>
        /// Validates the held license again and returns a fresh result. A result with no license
        /// comes back unchanged.
        /// </summary>
        public iqdgk wjqvs() => vsxol is null ? this : new iqdgk(vsxol);

        public static iqdgk qsszt(string message) => new(iwmyl.LicenseLoadFailed, message);
        public static iqdgk qigbz() => new(iwmyl.LicenseRequired, Rebex.SftpServer.Licensing.LicenseData.LicenseErrorDescription(iwmyl.LicenseRequired));

        public bool mlsow => lzxaj == null;
    }
}
