/*
 * Exposes the loaded license result and derives a feature set and a validity check from it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Rebex.SftpServer.Licensing;

namespace przdo
{
    public interface uvpli
    {
        private static readonly krbig emptyFeatures = new krbig();
        
        iqdgk LicenseLoadResult { get; }
        event EventHandler<iqdgk> nvfgw;

        /// <summary>
        /// Falls back to one shared empty krbig when no license passed validation.
        /// </summary>
        public krbig ykhop => LicenseLoadResult.vwgxf?.Features() ?? emptyFeatures;

        public void ehwjw()
        {
            var errorMessage = LicenseLoadResult.ssxfx;
            // An error message from either a failed load or failed validation is thrown as a
            // ValidationException passed through jsbob.cdalg.
            if (errorMessage != null)
                throw jsbob.cdalg(new ValidationException(errorMessage));
        }
    }
}
