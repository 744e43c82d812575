/*
 * Validates a user edit form: a non-empty username, virtual paths that are unique regardless of
 * case, non-null public keys and an optional Windows account name, plus a username pattern checked
 * only in the Add rule set.
 */
using System;
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Services;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.AdminWeb.Models;

public class UserEditValidator : AbstractValidator<UserEditModel>
{
    public UserEditValidator(RestrictedPathService pathService)
    {
        // This pattern check only runs when the caller selects the rule set named after the Add
        // operation.
        RuleSet(ConfigurationChangeOperation.Add.ToString(), () =>
        {
            if (pathService.Options.UsernameRule != null)
            {
                RuleFor(m => m.Username).Matches(pathService.Options.UsernameRule);
            }
        });

        RuleFor(m => m.Username).NotEmpty();
        // Reference comparison skips the entry itself, so "/Data" and "/data" each fail as
        // duplicates.
        RuleForEach(m => m.Paths).NotNull().Must((m, p) => !m.Paths.Any(other => (object)other != p && string.Equals(other.VirtualPath, p.VirtualPath, StringComparison.InvariantCultureIgnoreCase))).WithMessage("Virtual path must be unique.").SetValidator(new PathMappingEditValidator());

        RuleForEach(m => m.PublicKeys).NotNull();
        RuleFor(m => m.WinAccount).Custom((p, context) =>
        {
            // A missing account name is allowed.
            if (p == null)
            {
                return;
            }

            var error = AccountNameValidator.Validate(p);
            if (error != null)
            {
                context.AddFailure(error);
            }
        });
    }
}
