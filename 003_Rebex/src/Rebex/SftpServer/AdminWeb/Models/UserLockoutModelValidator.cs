/*
 * Validates a user lockout edit: a username is required, and any expiration text requires the user
 * to be locked and Until to be set.
 */
using FluentValidation;

namespace Rebex.SftpServer.AdminWeb.Models
{
    #region UserLockoutModelValidator

    public class UserLockoutModelValidator : AbstractValidator<UserLockoutModel>
    {
        public UserLockoutModelValidator()
        {
            RuleFor(p => p.Username).NotEmpty();
            // Both conditional rules apply only to a non-empty UntilString, so an unlocked user
            // with no expiration text passes.
            RuleFor(p => p.IsLocked).Equal(true).When(p => !string.IsNullOrEmpty(p.UntilString)).WithMessage("User must be locked to set lockout expiration.");
            // The message quotes the raw UntilString text.
            RuleFor(p => p.Until).NotNull().When(p => !string.IsNullOrEmpty(p.UntilString)).WithMessage(p => $"'{p.UntilString}' is not a valid date.");
        }
    }

    #endregion
}
