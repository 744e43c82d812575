/*
 * Admin sign-in form data: [Required] drives model validation, while the required keyword forces
 * both values at construction.
 */
using System.ComponentModel.DataAnnotations;
using JetBrains.Annotations;

namespace Rebex.SftpServer.AdminWeb.Models
{
    [PublicAPI]
    public class LoginData
    {
        [Required]
        public required string Username { get; set; }

        [Required]
        public required string Password { get; set; }
    }
}
