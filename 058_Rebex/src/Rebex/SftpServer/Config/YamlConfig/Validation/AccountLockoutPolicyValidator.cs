/*
 * Validates an account lockout policy read from YAML. The threshold must not be negative, the
 * durations must be positive, and the reset counter period must be at least as long as the lockout
 * duration.
 */
using FluentValidation;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.TypeInspectors;

namespace Rebex.SftpServer.Config.YamlConfig.Validation;

public class AccountLockoutPolicyValidator : AbstractValidator<AccountLockoutPolicyYaml>
{
    public AccountLockoutPolicyValidator()
    {
        RuleFor(x => x.Threshold)
            .GreaterThanOrEqualTo(0)
            .Unless(x => x == null);
            
        RuleFor(x => x.LockoutDurationSeconds)
            .GreaterThan(0)
            .Unless(x => x == null);

        RuleFor(x => x.ResetCounterPeriodSeconds)
            .GreaterThan(0)
            .Unless(x => x == null);

        RuleFor(x => x.ResetCounterPeriodSeconds)
            .Must((p, seconds) => 
            { 
                // Either value may be unset, so each falls back to its LockoutDurationCalculator
                // default before the comparison. For example, a lockout of 600 seconds with a
                // reset period of 300 seconds fails.
                var lockoutDurationSeconds = p.LockoutDurationSeconds 
                                            ?? (int) LockoutDurationCalculator.DefaultLockoutDuration.TotalSeconds;
                
                var resetCounterPeriodSeconds = seconds 
                                               ?? (int) LockoutDurationCalculator.DefaultResetCounterPeriod.TotalSeconds;
                
                return lockoutDurationSeconds <= resetCounterPeriodSeconds;
            })
            .WithMessage($"{nameof(AccountLockoutPolicyYaml.ResetCounterPeriodSeconds)} must be greater or equal to {nameof(AccountLockoutPolicyYaml.LockoutDurationSeconds)}");
    }
}
