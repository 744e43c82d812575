/*
 * Validates the account lockout settings with FluentValidation: the threshold may not be negative,
 * both time spans must be positive, and the lockout may not last longer than the counter reset
 * period.
 */
using FluentValidation;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    public class AccountLockoutPolicyModelValidator : AbstractValidator<AccountLockoutPolicyModel>
    {
        public AccountLockoutPolicyModelValidator()
        {
            RuleFor(p => p.Threshold)
                .GreaterThanOrEqualTo(0)
                .When(p => p != null);

            RuleFor(p => p.LockoutDurationSeconds)
               .GreaterThan(0)
               .When(p => p != null);

            RuleFor(p => p.ResetCounterPeriodSeconds)
               .GreaterThan(0)
               .When(p => p != null);

            // A missing value falls back to its Defaults entry in whole seconds, so with a null
            // reset period the configured lockout duration is compared against the default period.
            RuleFor(p => p.ResetCounterPeriodSeconds)
               .Must((p0, p1) => (p0.LockoutDurationSeconds ?? (int)Defaults.LockoutDuration.TotalSeconds) <= (p1 ?? (int)Defaults.ResetCounterPeriod.TotalSeconds))
               .WithMessage("'LockoutDurationSeconds' must be less or equal to 'ResetCounterPeriodSeconds'");
        }
    }
}
