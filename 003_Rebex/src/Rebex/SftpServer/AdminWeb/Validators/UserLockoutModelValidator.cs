/*
 * Validates lockout input: a username is always required, and a non-empty UntilString requires
 * both IsLocked true and a non-null Until.
 */
using System;
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Models;


namespace Rebex.SftpServer.AdminWeb.Validators
{
    /// <summary>
    /// Custom validator for user lockout data.
    /// </summary>
    public class UserLockoutModelValidator : AbstractValidator<UserLockoutModel>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UserLockoutModelValidator()
        {
            RuleFor(p => p.Username).NotEmpty();
            // With UntilString "x" and IsLocked false, this rule fails; an empty UntilString skips
            // it.
            RuleFor(p => p.IsLocked).Equal(true).When(p => !String.IsNullOrEmpty(p.UntilString), ApplyConditionTo.AllValidators).WithMessage(global::j.z(25418));

            // The message quotes the raw UntilString text, since Until itself is null here.
            RuleFor(p => p.Until).NotNull().When(p => !String.IsNullOrEmpty(p.UntilString)).WithMessage(p => global::j.z(25445) + p.UntilString + global::j.z(25469));
        }
    }
}
