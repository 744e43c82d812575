/*
 * Validates the users section: a non-empty username pattern must compile as a .NET regular
 * expression, and a salt size, when given, must lie within 8 to 256.
 */
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Models.Configuration;

namespace Rebex.SftpServer.AdminWeb.Models
{
    // Validators need to have public visibility
    public class UsersSectionModelValidator : FluentValidation.AbstractValidator<UsersSectionModel>
    {
        public UsersSectionModelValidator()
        {
            RuleFor(u => u.UsernameRegex)
                .Must(pattern => {
                    try
                    {
                        // Constructing the Regex is the whole check. The instance is discarded,
                        // and any exception from a malformed pattern such as "[a-z" turns into
                        // false.
                        var _ = new System.Text.RegularExpressions.Regex(pattern);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                })
                .Unless(u => string.IsNullOrEmpty(u.UsernameRegex))
                .WithMessage("Not a valid regular expression.");

            // Both bounds are inclusive: 8 and 256 pass, while 7 or 257 fail. An unset value skips
            // the rule.
            RuleFor(u => u.PasswordSaltSize)
                .InclusiveBetween(8, 256)
                .Unless(u => !u.PasswordSaltSize.HasValue);
        }
    }
}
