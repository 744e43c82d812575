using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Rebex.SftpServer.AdminWeb.Utils.Providers;

namespace Rebex.SftpServer.AdminWeb.Controllers
{
    /// <summary>
    /// Pro customization API controller
    /// </summary>
    [AllowAnonymous]
    public class CustomizationController : Controller
    {
        private readonly bool isPro;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomizationController" /> class.
        /// </summary>
        /// <param name="licenseProvider">License provider.</param>
        public CustomizationController(ILicenseProvider licenseProvider)
        {
            var lic = licenseProvider.ValidLicense;
            // With no valid licence, or any product string other than this exact one, the
            // controller behaves as non-Pro.
            this.isPro = lic != null && lic.Product == "Pritemex SFTP Server Pro Edition";
        }

        /// <summary>
        /// Gets customization JSON data
        /// </summary>
        /// <returns>JSON content</returns>
        [Route("/Api/Customization")]
        [HttpGet]
        public ContentResult GetCustomization()
        {
            this.HttpContext.Response.ContentType = "application/json";
            // Non-Pro callers still get 200, with an empty JSON object.
            return this.Content(this.isPro ? s_proCustomization.Json : "{}");
        }

        /// <summary>
        /// Loaded once per process and shared by all requests, whatever the licence.
        /// </summary>
        private static readonly ProCustomization s_proCustomization = ProCustomization.LoadAsync().Result;
    }
}
