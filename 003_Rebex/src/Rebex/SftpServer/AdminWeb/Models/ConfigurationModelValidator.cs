/*
 * Declares FluentValidation rules for the admin web configuration models: account lockout policy,
 * log sections and SSH settings. LoggingSectionModelValidator reuses LogSectionValidator for both
 * its Access and Server children, so the file count rule applies the same way to each. SSH
 * algorithm lists are checked entry by entry.
 */
using FluentValidation;
using FluentValidation.Validators;
using Rebex.SftpServer.AdminWeb.Models.Configuration;
using System;
namespace Rebex.SftpServer.AdminWeb.Models
{
    // Validators need to have public visibility
    public class AccountLockoutPolicyModelValidator : FluentValidation.AbstractValidator<AccountLockoutPolicyModel>
    {
        public AccountLockoutPolicyModelValidator()
        {
            // Each Unless guard skips its rule when the model itself is null; otherwise a negative
            // threshold fails while zero passes.
            RuleFor(p => p.Threshold)
                .GreaterThanOrEqualTo(0)
                .Unless(p => p == null);
            RuleFor(p => p.LockoutDurationSeconds)
                .GreaterThan(0)
                .Unless(p => p == null);
            RuleFor(p => p.ResetCounterPeriodSeconds)
                .GreaterThan(0)
                .Unless(p => p == null);

            // This second rule on the same property compares it against LockoutDurationSeconds
            // rather than checking it alone.
            RuleFor(p => p.ResetCounterPeriodSeconds)
                .Must((p0, resetCounterPeriodSeconds) =>
                {
                    var lockoutDurationSeconds = p0.LockoutDurationSeconds;
                    // A missing value on either side falls back to the Constraints default before
                    // comparing. Example: lockout 600 and reset 300 gives 600 <= 300, which is
                    // false, so the message below is reported; equal values pass.
                    return (lockoutDurationSeconds ?? (int)Constraints.DefaultLockoutDuration.TotalSeconds) <= (resetCounterPeriodSeconds ?? (int)Constraints.DefaultResetCounterPeriod.TotalSeconds);
                })
                    .WithMessage("The lockout duration cannot be lower that the reset period.");
        }
    }

    // Validators need to have public visibility
    public class LogSectionValidator : FluentValidation.AbstractValidator<LoggingSectionModel.LogSection>
    {
        public LogSectionValidator()
        {
            // Zero passes and negatives fail; a null count skips the rule.
            RuleFor(sec => sec.MaxFileCount)
                .GreaterThanOrEqualTo(0)
                .Unless(sec => sec.MaxFileCount == null);
        }
    }

    // Validators need to have public visibility
    public class LoggingSectionModelValidator : FluentValidation.AbstractValidator<LoggingSectionModel>
    {
        public LoggingSectionModelValidator()
        {
            RuleFor(sec => sec.Access)
                .SetValidator(new LogSectionValidator());

            RuleFor(sec => sec.Server)
                .SetValidator(new LogSectionValidator());

            // The bool flag and the validation context are handed to
            // LoggingConfigValidation.ValidateCustomConfig, which can add failures through that
            // context.
            RuleFor(model => model.UseCustomConfig)
                .Custom(new Action<bool, CustomContext>(LoggingConfigValidation.ValidateCustomConfig));
        }
    }

    // Validators need to have public visibility
    public class SshSectionValidator : FluentValidation.AbstractValidator<Rebex.SftpServer.Config.RuntimeConfig.SshSection>
    {
        public SshSectionValidator()
        {
            // RuleForEach checks every list entry separately, so each rejected algorithm name
            // produces its own failure.
            RuleForEach(p => p.EncryptionAlgorithms)
                .IsCipher();
            RuleForEach(p => p.KexAlgorithms)
                .IsKex();
            RuleForEach(p => p.MacAlgorithms)
                .IsMac();
            RuleForEach(p => p.HostKeyAlgorithms)
                .IsHostKey();

            // Both SoftwareVersion rules are skipped for null or empty strings, so leaving the
            // version out is allowed. A non-empty value must match VersionNameRegex and be at most
            // 240 characters long.
            RuleFor(p => p.SoftwareVersion)
                .Matches(Constraints.VersionNameRegex)
                .Unless(_ => string.IsNullOrEmpty(_.SoftwareVersion))
                .WithMessage("In the version name, characters 'CR' (Carriage Return) and 'LF' (Line Feed) are forbidden (see RFC 4253, sec. 4.2).");

            RuleFor(p => p.SoftwareVersion)
                .Length(1, 240)
                .Unless(_ => string.IsNullOrEmpty(_.SoftwareVersion));
        }
    }
}
