/*
 * Validates an account lockout policy with FluentValidation. The threshold must not be negative
 * and both durations must be positive. The reset counter period must also be at least the lockout
 * duration, with defaults filling in whichever side is missing.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace ojxzz;

public class AccountLockoutPolicyValidator : AbstractValidator<AccountLockoutPolicyYaml>
{
    public AccountLockoutPolicyValidator() : base()
    {
        RuleFor(x => x.Threshold)
            .GreaterThanOrEqualTo(0)
            .Unless(x => x is null);

        RuleFor(x => x.LockoutDurationSeconds)
            .GreaterThan(0)
            .Unless(x => x is null);

        RuleFor(x => x.ResetCounterPeriodSeconds)
            .GreaterThan(0)
            .Unless(x => x is null);

        RuleFor(x => x.ResetCounterPeriodSeconds)
            .Must(static (x, y) =>
            {
                // A missing value falls back to ugfqa.zsvor or ugfqa.wjzyq, truncated to whole
                // seconds by the int cast; for example, a lockout of 600 with a reset of 300
                // fails.
                var yLock = x.LockoutDurationSeconds ?? (int)ugfqa.zsvor.TotalSeconds;
                var yReset = y ?? (int)ugfqa.wjzyq.TotalSeconds;
                return yLock <= yReset;
            })
            .WithMessage("Reset counter period must be same or greater than lockout duration.");
    }
}
