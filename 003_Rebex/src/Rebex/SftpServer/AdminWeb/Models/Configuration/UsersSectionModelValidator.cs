/*
 * FluentValidation rules for the users section. A non-empty username regex must compile, and a
 * salt size, when one is given, must lie between 8 and 256 inclusive.
 */
using System.Text.RegularExpressions;
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Properties;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    /// <summary>Validation rules for <see cref="T:Rebex.SftpServer.AdminWeb.Models.Configuration.UsersSectionModel" />.</summary>
    public class UsersSectionModelValidator : AbstractValidator<UsersSectionModel>
    {
        public UsersSectionModelValidator()
        {
            // A null or empty pattern skips the check, so leaving the field blank is valid.
            this.RuleFor(m => m.UsernameRegex).Must(IsValidRegex).Unless(m => string.IsNullOrEmpty(m.UsernameRegex)).WithMessage(Resources.ValidationErrors_FormatError);
            // The bounds are inclusive, so 8 and 256 pass while 7 and 257 fail. A null value is
            // not checked.
            this.RuleFor(m => m.PasswordSaltSize).InclusiveBetween(8, 256).Unless(m => !m.PasswordSaltSize.HasValue);
        }

        private static bool IsValidRegex(string pattern)
        {
            try
            {
                // The Regex is built only to see whether the constructor throws. Any exception,
                // such as for "[a-", counts as invalid.
                new Regex(pattern);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
