/*
 * Checks an account lockout policy read from YAML: the threshold must be zero or more, both
 * durations positive, and the reset counter period no shorter than the lockout duration, with
 * unset durations replaced by the defaults for that comparison.
 */
using FluentValidation;

namespace Rebex.SftpServer.Config.YamlConfig;

public class AccountLockoutPolicyValidator : AbstractValidator<AccountLockoutPolicyYaml>
{
    public AccountLockoutPolicyValidator()
    {
        RuleFor(x => x.Threshold).GreaterThanOrEqualTo(0).Unless(x => x == null!);

        RuleFor(x => x.LockoutDurationSeconds).GreaterThan(0).Unless(x => x == null!);

        RuleFor(x => x.ResetCounterPeriodSeconds).GreaterThan(0).Unless(x => x == null!);

        RuleFor(x => x.ResetCounterPeriodSeconds).Must((policyYaml, resetSecondsInput) =>
        {
            // A lockout duration of 600 with a reset counter period of 300 fails, while 300 with
            // 600 passes; an unset side takes its value from AccountLockoutDefaults.
            return (policyYaml.LockoutDurationSeconds ??
                    (int)AccountLockoutDefaults.LockoutDuration.TotalSeconds) <= (policyYaml.ResetCounterPeriodSeconds ??
                   (int)AccountLockoutDefaults.ResetCounterPeriod.TotalSeconds);
        }).WithMessage("Reset counter period must be same or greater than lockout duration.");
    }
}
