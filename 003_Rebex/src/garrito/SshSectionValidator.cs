/*
 * Validates an SshSectionModel: each listed algorithm must be supported, and the optional version
 * string and limits are checked only when set.
 */
using FluentValidation;
using Rebex.SftpServer.AdminWeb.Models.Configuration;

namespace garrito
{
	public class SshSectionValidator : AbstractValidator<SshSectionModel>
	{
		public SshSectionValidator()
		{
			RuleForEach(p => p.EncryptionAlgorithms).MustBeSupportedEncryptionAlgorithm();
			RuleForEach(p => p.KexAlgorithms).MustBeSupportedKeyExchangeAlgorithm();
			RuleForEach(p => p.MacAlgorithms).MustBeSupportedMacAlgorithm();
			RuleForEach(p => p.HostKeyAlgorithms).MustBeSupportedHostKeyAlgorithm();
			// Both SoftwareVersion rules are skipped for null or empty, so an empty version
			// passes.
			RuleFor(p0 => p0.SoftwareVersion).Matches(AdminWebSettings.SoftwareVersionPattern).Unless((p0 => string.IsNullOrEmpty(p0.SoftwareVersion))).WithMessage("Software version string is not valid.");
			RuleFor(p0 => p0.SoftwareVersion).Length(1, 240).Unless((p0 => string.IsNullOrEmpty(p0.SoftwareVersion)));
			// Null or zero skips the check; any other value, negatives included, must reach the
			// minimum in AdminWebSettings.
			RuleFor(p0 => p0.MaxIdleDurationSeconds).GreaterThanOrEqualTo((int)AdminWebSettings.MinIdleTimeout.TotalSeconds).Unless((p0 => p0.MaxIdleDurationSeconds.GetValueOrDefault() == 0));
			RuleFor(p0 => p0.MaxSessionDurationSeconds).GreaterThanOrEqualTo((int)AdminWebSettings.MinSessionTimeout.TotalSeconds).Unless((p0 => p0.MaxSessionDurationSeconds.GetValueOrDefault() == 0));
			// 16777216 bytes is 16 × 1024 × 1024, the {16}MB in the message; null or zero skips
			// the check.
			RuleFor(p0 => p0.MaxSessionTransferredBytes).GreaterThanOrEqualTo(16777216L).WithMessage($"Maximum session transfer size must be at least {16}MB.").Unless((p0 => p0.MaxSessionTransferredBytes.GetValueOrDefault() == 0L));
		}
	}
}
