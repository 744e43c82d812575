/*
 * Validates the SSH section of the YAML configuration with FluentValidation. The static
 * constructor builds four allowed-algorithm lists once from SupportedSshAlgorithms, extending
 * three of them with one extra entry each. The public static helpers attach a membership rule to
 * any per-element rule builder, so other validators can reuse them. The instance constructor also
 * checks the optional software version and three optional limits, skipping null and zero.
 */
using FluentValidation;
using JetBrains.Annotations;
using Rebex.SftpServer.Config.YamlConfig;
using System.Collections.Generic;
using System.Linq;

namespace uvvnq {

	[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
	public class SshSectionYamlValidator : AbstractValidator<SshSectionYaml> {

		#region Allowed algorithms
		/// <summary>
		/// Filled once by the static constructor and shared by every instance and by the static
		/// helpers.
		/// </summary>
		private static readonly string[] allowedEncryptionAlgorithms;
		private static readonly string[] allowedMacAlgorithms;
		private static readonly string[] allowedKexAlgorithms;
		private static readonly string[] allowedHostKeyAlgorithms;
		#endregion

		static SshSectionYamlValidator() {
			allowedEncryptionAlgorithms = SupportedSshAlgorithms.GetEncryptionAlgorithms().Concat(new string[] { af.av(21270) }).ToArray();
			allowedMacAlgorithms = SupportedSshAlgorithms.GetMacAlgorithms();
			allowedKexAlgorithms = SupportedSshAlgorithms.GetKeyExchangeAlgorithms().Concat(new string[] { af.av(21366) }).ToArray();
			allowedHostKeyAlgorithms = SupportedSshAlgorithms.GetHostKeyAlgorithms().Concat(new string[] { af.av(21278) }).ToArray();
		}

		/// <summary>
		/// Yields three fixed values before the array's entries, so those three pass for every
		/// algorithm kind; enumeration is lazy, so each check restarts and stops at the first
		/// match.
		/// </summary>
		private static IEnumerable<string> GetAllowedValues(string[] values) {
			yield return af.av(21417);
			yield return af.av(21423);
			yield return af.av(23646);

			int length = values.Length;
			for (int i = 0; i < length; i++) {
				yield return values[i];
			}
		}

		private static void AddAllowedValuesRule<T>(IRuleBuilderInitialCollection<T, string> ruleBuilder, string[] allowedValues, string kind) {
			// Contains uses default string equality, which is case-sensitive; the failure message
			// joins the kind and the rejected value.
			ruleBuilder.Must(value => GetAllowedValues(allowedValues).Contains(value))
				.WithMessage((instance, value) => af.av(21327) + kind + af.av(21338) + value);
		}

		/// <summary>
		/// Generic over the root type T, so any validator with a string collection can apply the
		/// same rule.
		/// </summary>
		public static void ValidateEncryptionAlgorithm<T>(IRuleBuilderInitialCollection<T, string> ruleBuilder) =>
			AddAllowedValuesRule(ruleBuilder, allowedEncryptionAlgorithms, af.av(21137));
		public static void ValidateKexAlgorithm<T>(IRuleBuilderInitialCollection<T, string> ruleBuilder) =>
			AddAllowedValuesRule(ruleBuilder, allowedKexAlgorithms, af.av(21146));
		public static void ValidateMacAlgorithm<T>(IRuleBuilderInitialCollection<T, string> ruleBuilder) =>
			AddAllowedValuesRule(ruleBuilder, allowedMacAlgorithms, af.av(21225));
		public static void ValidateHostKeyAlgorithm<T>(IRuleBuilderInitialCollection<T, string> ruleBuilder) =>
			AddAllowedValuesRule(ruleBuilder, allowedHostKeyAlgorithms, af.av(21229));

		public SshSectionYamlValidator() {
			#region Algorithm validation
			// RuleForEach checks each element on its own, so one bad entry fails without hiding
			// the others.
			ValidateEncryptionAlgorithm(RuleForEach(section => section.EncryptionAlgorithms));

			ValidateKexAlgorithm(RuleForEach(section => section.KexAlgorithms));

			ValidateMacAlgorithm(RuleForEach(section => section.MacAlgorithms));

			ValidateHostKeyAlgorithm(RuleForEach(section => section.HostKeyAlgorithms));
			#endregion

			// Two rules on SoftwareVersion, both skipped when null: a pattern match and a length
			// of 1 to 240, so an empty string fails.
			RuleFor(section => section.SoftwareVersion)
				.Matches(SshSectionDefaults.SoftwareVersionRegex)
				.Unless(section => section.SoftwareVersion == null)
				.WithMessage(af.av(21236));

			RuleFor(section => section.SoftwareVersion)
				.Length(1, 240)
				.Unless(section => section.SoftwareVersion == null);

			// Zero is exempt like null; a positive value below the minimum's whole seconds fails,
			// because the cast drops any fraction.
			RuleFor(section => section.MaxIdleDurationSeconds)
				.GreaterThanOrEqualTo((int)SshSectionDefaults.MinIdleDuration.TotalSeconds)
				.Unless(section => section.MaxIdleDurationSeconds == null || section.MaxIdleDurationSeconds == 0);

			RuleFor(section => section.MaxSessionDurationSeconds)
				.GreaterThanOrEqualTo((int)SshSectionDefaults.MinSessionDuration.TotalSeconds)
				.Unless(section => section.MaxSessionDurationSeconds == null || section.MaxSessionDurationSeconds == 0);

			// 16777216 is 16 MiB, so for example 1000000 fails while 0 passes.
			RuleFor(section => section.MaxSessionTransferredBytes)
				.GreaterThanOrEqualTo(16777216L)
				.Unless(section => section.MaxSessionTransferredBytes == null || section.MaxSessionTransferredBytes == 0);
		}
	}
}
