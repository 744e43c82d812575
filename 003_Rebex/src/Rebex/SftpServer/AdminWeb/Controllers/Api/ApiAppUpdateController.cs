using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Utils;
using Rebex.SftpServer.AdminWeb.Utils.Providers;
using Rebex.SftpServer.Licensing;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api
{
    [Route("Api/[action]")]
    [ApiController]
    public class ApiAppUpdateController : Controller
    {
        readonly ILicenseProvider _licenseProvider;

        /// <summary>
        /// The version service's address: a setting, so that a run or test here points it at a server of this machine.
        /// </summary>
        public static string VersionServiceUri { get; set; } = "https://www.vendor.example/";

        public ApiAppUpdateController(ILicenseProvider licenseProvider)
        {
            _licenseProvider = licenseProvider ?? throw new ArgumentNullException(nameof(licenseProvider));
        }

        /// <summary>
        /// Check latest version.
        /// </summary>
        /// <returns>
        /// Returns <see cref="BadRequestObjectResult" /> if the version service is unavailable or an error occurs,
        /// otherwise the JSON response of the version service with information about the latest version.
        /// </returns>
        [HttpGet]
        public async Task<ActionResult> CheckLatestVersion()
        {
            var client = new HttpClient();
            var licenseData = _licenseProvider.LicenseData;

            // Only a Pro license sends a support date, formatted yyyy-MM-dd. Other types,
            // including no license, send the literal "null" in that path segment. A LicenseData
            // subtype not listed here is sent as "Unknown".
            var (licenseKey, supportedUntil) = licenseData switch
            {
                FreeLicense free => ("Free", default(string)),
                ProLicense pro => ("Pro", pro.EndOfSupport.ToString("yyyy-MM-dd")),
                TrialLicense trial => ("Trial", default(string)),
                null => ("None", default(string)),
                _ => ("Unknown", default(string))
            };
            // Path segments are, in order: supported-until date, running product version, license
            // type.
            var url = $@"{VersionServiceUri}web-api/product-versions/v1/DorviFenServer/{supportedUntil ?? "null"}/{LicensingContext.Default.ApplicationVersion}/{licenseKey}";
            try
            {
                // GetStringAsync throws on network failures and on non-success status codes, so
                // both are reported through the catch below.
                var result = await client.GetStringAsync(url);

                // The version service's body is passed through unparsed and labeled as JSON.
                return Content(result, @"application/json");
            }
            catch (Exception ex)
            {
                // Any failure becomes a 400 that carries only the exception message.
                return BadRequest(new {Error = ex.Message});
            }
        }
    }
}
