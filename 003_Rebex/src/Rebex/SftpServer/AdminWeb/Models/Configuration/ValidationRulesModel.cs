/*
 * FluentValidation validators for the SFTP server configuration model.
 * ServerConfigurationModelValidator is the root: it hands the logging, users, account lockout and
 * SSH sections to their own validators, and the logging validator goes on to check each log
 * section. The checks cover counts, durations, byte limits, the software version string and each
 * entry in the SSH algorithm lists.
 */
using FluentValidation;

namespace Rebex.SftpServer.AdminWeb.Models.Configuration
{
    /**
     * Model represents validation for LoggingSectionModel.
     */
    public class LoggingSectionModelValidator : AbstractValidator<LoggingSectionModel>
    {
        /**
         * Validate customized configuration for logging.
         */
        public LoggingSectionModelValidator()
        {
            // Access and Server share one set of rules. FluentValidation runs a child validator
            // only when the property is not null.
            RuleFor(p => p.Access).SetValidator(new LogSectionModelValidator());
            RuleFor(p => p.Server).SetValidator(new LogSectionModelValidator());
            RuleFor(p => p.UseCustomConfig).Custom((useCustomConfig, validationContext) =>
            {
            });
        }
    }

    /**
     * Model represents validation for LogSectionModel.
     */
    public class LogSectionModelValidator : AbstractValidator<LoggingSectionModel.LogSection>
    {
        /**
         * Validate customized configuration for log setting.
         */
        public LogSectionModelValidator()
        {
            // A null MaxFileCount passes. A set value must be zero or more, so -1 fails.
            RuleFor(p => p.MaxFileCount).GreaterThanOrEqualTo(0).Unless(p => !p.MaxFileCount.HasValue);
        }
    }

    /**
     * Model represents validation for ServerConfigurationModel.
     */
    public class ServerConfigurationModelValidator : AbstractValidator<ServerConfigurationModel>
    {
        /**
         * Validate whole server configuration.
         */
        public ServerConfigurationModelValidator()
        {
            // Each section is checked by its own validator. Its errors come back under that
            // section's property path.
            RuleFor(p => p.Logging).SetValidator(new LoggingSectionModelValidator());
            RuleFor(p => p.Users).SetValidator(new UsersSectionModelValidator());
            RuleFor(p => p.AccountLockout).SetValidator(new AccountLockoutPolicyModelValidator());
            RuleFor(p => p.Ssh).SetValidator(new SshSectionModelValidator());
        }
    }

    /**
     * Model represents validation for SshAlgorithmsModel.
     */
    public class SshAlgorithmsModelValidator : AbstractValidator<SshAlgorithmsModel>
    {
        /**
         * Validate inbuilt data for ssh algorithms.
         */
        public SshAlgorithmsModelValidator()
        {
            // Each list entry is checked on its own, so one bad name gives an error for that index
            // only.
            RuleForEach(p => p.EncryptionAlgorithms).MustBeValidEncryptionAlgorithm();
            RuleForEach(p => p.KexAlgorithms).MustBeValidKexAlgorithm();
            RuleForEach(p => p.MacAlgorithms).MustBeValidMacAlgorithm();
            RuleForEach(p => p.HostKeyAlgorithms).MustBeValidHostKeyAlgorithm();
        }
    }

    /**
     * Model represent validation for SshSectionModel.
     */
    public class SshSectionModelValidator : AbstractValidator<SshSectionModel>
    {
        /**
         * Validate inbuilt settings and values in sftp and ssh configuration.
         */
        public SshSectionModelValidator()
        {
            // Null and empty strings skip this rule and the length rule below. Any other value
            // must match the RestrictedSymbols pattern and be 1 to 240 characters long.
            RuleFor(p => p.SoftwareVersion).Matches(SshSectionModel.RestrictedSymbols).WithMessage("SoftwareVersion should not contain spaces or line breaks.").Unless(p => string.IsNullOrEmpty(p.SoftwareVersion));
            RuleFor(p => p.SoftwareVersion).Length(1, 240).Unless(p => string.IsNullOrEmpty(p.SoftwareVersion));
            // A null or zero value passes. Any other value, negatives included, must reach the
            // minimum converted to whole seconds; the int cast drops any fraction.
            RuleFor(p => p.MaxIdleDurationSeconds).GreaterThanOrEqualTo((int)SshSectionModel.MaxIdleDurationMin.TotalSeconds).Unless(p => (p.MaxIdleDurationSeconds ?? 0) == 0);
            RuleFor(p => p.MaxSessionDurationSeconds).GreaterThanOrEqualTo((int)SshSectionModel.MaxSessionDurationMin.TotalSeconds).Unless(p => (p.MaxSessionDurationSeconds ?? 0) == 0);
            // 16777216 is 16 × 1024 × 1024 bytes, which is the "16 MB" in the message. Null and
            // zero pass, while a value of -1 or 1000 fails.
            RuleFor(p => p.MaxSessionTransferredBytes).GreaterThanOrEqualTo(16777216L).WithMessage($"MaxSessionTransferredBytes must be either zero or greater than or equal to {16L} MB.").Unless(p => (p.MaxSessionTransferredBytes ?? 0) == 0);
        }

    }
}
