/*
 * Exposes the current license through two actions. An anonymous Get maps the provider's license
 * data to a LicenseModel. An antiforgery-protected Update validates the posted model, hands the
 * license to the updater, and then returns Get's result. Because Get runs only after the updater's
 * task completes, the response shows whatever the provider reports at that point. Mapping first
 * fills the fields every license has, then the type-specific ones by pattern matching. A missing
 * license yields a fixed placeholder model carrying an error message.
 */
using System;
using System.Threading.Tasks;
using FluentValidation;
using FluentValidation.AspNetCore;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Utils.Providers;
using Rebex.SftpServer.Licensing;

namespace Rebex.SftpServer.AdminWeb.Controllers
{
    [Route("[controller]/[action]")]
    public class LicenseController : Controller
    {
        readonly ILicenseProvider _licenseProvider;
        readonly ILicenseUpdater _licenseUpdater;

        /// <summary>
        /// Gets the information about the current license.
        /// </summary>
        /// <returns>
        /// <see cref="LicenseModel"/>
        /// </returns>
        [AllowAnonymous]
        [HttpGet]
        public LicenseModel Get()
        {
            return GetInfoFromLicenseData(_licenseProvider.LicenseData);
        }

        /// <summary>
        /// Null data gives a placeholder with an empty Version and empty features. A license
        /// subtype other than Pro, Trial or Free throws NotSupportedException, after the common
        /// fields have already been computed.
        /// </summary>
        static LicenseModel GetInfoFromLicenseData(LicenseData? licenseData)
        {
            if (licenseData == null)
                return new LicenseModel
                {
                    FullDescription = string.Empty,
                    Product = "Pritemex SFTP Server Unlicensed",
                    Error = "The license file was not found",
                    Version = new Version(),
                    Features = new AvailableFeatures()
                };

            // Error holds whatever Validate returns for the default licensing context. Fields that
            // no type-specific case sets keep their defaults; for example, a trial's EndOfSupport
            // stays default(DateTime).
            var result = new LicenseModel
            {
                Error = licenseData.Validate(LicensingContext.Default),
                Features = licenseData.Features(),
                FullDescription = licenseData.FullDescription(),
                Product = licenseData.Product,
                Version = licenseData.Version
            };

            // Pro and Free licenses set DisplayName, Pro also sets EndOfSupport, and only Trial
            // sets ValidUntil.
            switch (licenseData)
            {
                case ProLicense proLicense:
                    result.DisplayName = proLicense.DisplayName;
                    result.EndOfSupport = proLicense.EndOfSupport;
                    break;

                case TrialLicense trialLicense:
                    result.ValidUntil = trialLicense.ValidUntil;
                    break;

                case FreeLicense freeLicense:
                    result.DisplayName = freeLicense.DisplayName;
                    break;

                default:
                    throw new NotSupportedException();
            }

            return result;
        }

        /// <summary>
        /// <see cref="LicenseModel"/>
        /// </summary>
        public class LicenseModel
        {
            public string? DisplayName { get; set; }

            public string? FullDescription { get; set; }

            public string? Product { get; set; }

            public Version? Version { get; set; }

            /// <summary>
            /// These two dates are non-nullable, so a license type that does not set them reports
            /// DateTime.MinValue.
            /// </summary>
            public DateTime EndOfSupport { get; set; }

            public DateTime ValidUntil { get; set; }

            public string? Error { get; set; }

            public AvailableFeatures? Features { get; set; }
        }

        /// <summary>
        /// Updates the current license.
        /// </summary>
        /// <param name="model"><see cref="UpdateLicenseModel"/></param>
        /// <returns>
        /// If <paramref name="model"/> is not valid, returns <see cref="BadRequestObjectResult"/>, otherwise the updated <see cref="LicenseModel"/>
        /// </returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public async Task<object> Update([FromBody] UpdateLicenseModel model)
        {
            // On failure, the validator's errors are copied into ModelState and returned as a 400
            // response, and the updater is never called.
            var validationResult = await _updateLicenseModelValidator.ValidateAsync(model);
            if (!validationResult.IsValid)
            {
                validationResult.AddToModelState(ModelState);
                return BadRequest(ModelState);
            }

            await _licenseUpdater.UpdateLicenseAsync(model.License).ConfigureAwait(false);

            // The return type is object because this action returns either a BadRequest result or
            // a LicenseModel.
            return Get();
        }
        /// <summary>
        /// Declared after Update but assigned in the constructor along with the other dependencies.
        /// </summary>
        readonly IValidator<UpdateLicenseModel> _updateLicenseModelValidator;

        public LicenseController(ILicenseProvider licenseProvider, ILicenseUpdater licenseUpdater, IValidator<UpdateLicenseModel> updateLicenseModelValidator)
        {
            _licenseProvider = licenseProvider ?? throw new ArgumentNullException(nameof(licenseProvider));
            _licenseUpdater = licenseUpdater ?? throw new ArgumentNullException(nameof(licenseUpdater));
            _updateLicenseModelValidator = updateLicenseModelValidator ?? throw new ArgumentNullException(nameof(updateLicenseModelValidator));
        }
    }
}
