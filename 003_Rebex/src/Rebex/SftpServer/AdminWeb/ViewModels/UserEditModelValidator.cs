/*
 * Defines FluentValidation rules for the user edit form. A username regex check is confined to the
 * ApplyAsync rule set. The other checks always run: a non-empty username, unique non-null paths,
 * non-null public keys and a valid Windows account name.
 */
using System;
using System.Linq;

using FluentValidation;

using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.AdminWeb.Services;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.AdminWeb.ViewModels
{
    /// <summary>
    /// Validates <see cref="UserEditModel"/>.
    /// </summary>
    public class UserEditModelValidator : AbstractValidator<UserEditModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserEditModelValidator"/> class.
        /// </summary>
        public UserEditModelValidator(ServerConfiguration serverConfiguration)
        {
            RuleSet(PritemexWebUserValidationContext.ApplyAsync.ToString(), () =>
            {
                // The regex is tested for presence once, when the validator is built, so a later
                // configuration change does not add or remove the rule.
                if (serverConfiguration.Features.UsernameRegexp != null)
                {
                    RuleFor(x => x.Username)
                        .Matches(serverConfiguration.Features.UsernameRegexp); // unsafe access (checked by if above)
                }
            });

            RuleFor(x => x.Username)
                .NotEmpty();

            RuleForEach(x => x.Paths)
                .NotNull()
                .Must(
                    (UserEditModel user, PathMapping path) =>
                    {
                        // A path fails if any other entry has the same virtual path ignoring case,
                        // so "/Data" and "/data" are both reported.
                        return user.Paths.Any(p => p != path &&
                                                   String.Equals(p.VirtualPath, path.VirtualPath, StringComparison.InvariantCultureIgnoreCase)) ==
                               false; // uniqueness validation
                    })
                .WithMessage(PritemexWebUserValidationContext.PathNotUnique)
                .SetValidator(new PathMappingModelValidator());

            RuleForEach(x => x.PublicKeys)
                .NotNull();

            RuleFor(x => x.WinAccount)
                .Custom((winAccount, context) =>
                        {
                            // A null account passes. Otherwise ValidateWindowsAccountName returns
                            // an error text or null, and only a non-null error becomes a failure.
                            if (winAccount == null) return; // no account

                            var error = LocalUserStore.ValidateWindowsAccountName(winAccount);
                            if (error == null) return; // OK

                            context.AddFailure(error);
                        }
                );
        }
    }
}
