/*
 * Checks an account lockout policy model with FluentValidation: the threshold must be
 * non-negative, both periods positive, and the reset period at least the lockout duration.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;


namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
	public class AccountLockoutPolicyModelValidator : AbstractValidator<AccountLockoutPolicyModel>
	{
		public AccountLockoutPolicyModelValidator()
		{
			RuleFor(p => p.Threshold).GreaterThanOrEqualTo(0).Unless(p => p == null);
			RuleFor(p => p.LockoutDurationSeconds).GreaterThan(0).Unless(p => p == null);
			RuleFor(p => p.ResetCounterPeriodSeconds).GreaterThan(0).Unless(p => p == null);
			// A null on either side is replaced by its default in whole seconds, so a lockout of
			// 600 with no reset period passes only if the default reset period is at least 600
			// seconds.
			RuleFor(p => p.ResetCounterPeriodSeconds).Must((p, resetCounterPeriod) => (p.LockoutDurationSeconds ?? (int) AccountLockoutDefaults.LockoutDuration.TotalSeconds) <= (p.ResetCounterPeriodSeconds ?? (int) AccountLockoutDefaults.ResetCounterPeriod.TotalSeconds))
				.WithMessage("{PropertyName} must be greater than or equal to LockoutDuration");
		}
	}
}
