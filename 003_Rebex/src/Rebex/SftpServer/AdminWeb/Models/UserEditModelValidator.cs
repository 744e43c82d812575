/*
 * Runs FluentValidation checks on an edited user model. The username must be non-empty, and it
 * must also match a configured pattern when the caller runs the named username rule set. Path
 * mappings must be non-null, have virtual paths that are unique ignoring case, and pass
 * PathMappingValidator. Public keys must be non-null, and a Windows account is checked by
 * User.ValidateWinAccount.
 */
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Services;
using Rebex.SftpServer.Core.Validation;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.AdminWeb.Models
{
    public class UserEditModelValidator : AbstractValidator<UserEditModel>
    {
        public UserEditModelValidator(IServerConfiguration serverConfiguration)
        {
            RuleSet(RuleSetNames.UserNameValidation, () =>
            {
                // The pattern is read once, when the validator is built, so a pattern changed
                // later is not seen by this instance.
                if (serverConfiguration.Validation.UsernameValidationRegex != null)
                {
                    RuleFor(em => em.Username).Matches(serverConfiguration.Validation.UsernameValidationRegex);
                }
            });
            RuleFor(m => m.Username).NotEmpty();
            // ReferenceEquals keeps an entry from matching itself, so only a second entry can
            // clash: "/Data" and "/data" both fail with the same message.
            RuleForEach(m => m.Paths).NotNull().Must((m, pathMapping) => !m.Paths.Any(path => !ReferenceEquals(pathMapping, path) && string.Equals(path.VirtualPath, pathMapping.VirtualPath, System.StringComparison.InvariantCultureIgnoreCase))).WithMessage("Virtual path must be unique.").SetValidator(new PathMappingValidator());
            RuleForEach(m => m.PublicKeys).NotNull();
            RuleFor(m => m.WinAccount).Custom((winAccount, context) =>
            {
                // An account left null passes, and any non-null text returned by
                // ValidateWinAccount becomes the failure message.
                if (winAccount == null)
                {
                    return;
                }
                
                var validateResult = User.ValidateWinAccount(winAccount);
                if (validateResult == null)
                {
                    return;
                }
                
                context.AddFailure(validateResult);
            });
        }
    }
}
