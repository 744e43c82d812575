/*
 * Form body holding a license text, which model validation requires to be present.
 */
using System.ComponentModel.DataAnnotations;
using JetBrains.Annotations;

namespace Rebex.SftpServer.AdminWeb.Models
{
    [PublicAPI]
    public class UpdateLicenseModel
    {
        [Required]
        public required string License { get; set; }
    }
}
