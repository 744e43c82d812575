/*
 * Validates the SSH section of the YAML configuration with FluentValidation: each entry in the
 * four algorithm lists must be a known name, and the software version and session limits are
 * checked against bounds. The static constructor fills the per-kind arrays. Each per-entry rule
 * calls a Check method, which asks GetUnsupportedMessage whether the entry is among three fixed
 * names plus that kind's array and turns a miss into a failure message. Null optional values are
 * skipped, and zero also counts as unset for the numeric limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace qdhhk
{
    public class SshSectionValidator : AbstractValidator<SshSectionYaml>
    {
        private static readonly string[] encryptionAlgorithms;

        private static readonly string[] hostKeyAlgorithms;

        private static readonly string[] kexAlgorithms;

        private static readonly string[] macAlgorithms;

        /// <summary>
        /// Lazily yields three fixed names accepted for every algorithm kind, then each entry of
        /// the given array, and builds the sequence again on each call.
        /// </summary>
        private static IEnumerable<string> GetKnownAlgorithms(string[] array)
        {
            yield return global::ag.aw(11844);
            yield return global::ag.aw(11850);
            yield return global::ag.aw(11255);
            string[] array2 = array;
            for (int i = 0; i < array2.Length; i++)
            {
                string text = array2[i];
                yield return text;
            }
        }

        private static void AddAlgorithmRule<T>(IRuleBuilderInitialCollection<T, string> ruleInitial,
            Func<string, string> nonSupportedAlgoritm)
        {
            // Runs once per list element. A null message means the element is known, so a failure
            // is added only for an unknown entry.
            ruleInitial.Custom((value, context) =>
            {
                string message = nonSupportedAlgoritm(value);
                if (message != null)
                {
                    context.AddFailure(message);
                }
            });
        }

        /// <summary>
        /// Here fieldName holds the configured algorithm value and vaule holds the label put into
        /// the message. Contains uses default string equality, so the match is exact and
        /// case-sensitive.
        /// </summary>
        private static string GetUnsupportedMessage(string[] allAlgorithms, string vaule, string fieldName)
        {
            if (!GetKnownAlgorithms(allAlgorithms).Contains(fieldName))
            {
                return global::ag.aw(11948) + vaule + global::ag.aw(11929) + fieldName;
            }

            return null;
        }

        public static string CheckEncryptionAlgorithm(string fieldName)
        {
            // The other three Check methods differ from this one only in the array and label they
            // pass.
            return GetUnsupportedMessage(encryptionAlgorithms, global::ag.aw(11910), fieldName);
        }

        public static string CheckKexAlgorithm(string fieldName)
        {
            return GetUnsupportedMessage(kexAlgorithms, global::ag.aw(12017), fieldName);
        }

        public static string CheckMacAlgorithm(string fieldName)
        {
            return GetUnsupportedMessage(macAlgorithms, global::ag.aw(12030), fieldName);
        }

        public static string CheckHostKeyAlgorithm(string fieldName)
        {
            return GetUnsupportedMessage(hostKeyAlgorithms, global::ag.aw(12002), fieldName);
        }

        public static void ValidateEncryptionAlgorithms<T>(IRuleBuilderInitialCollection<T, string> ruleInitial)
        {
            AddAlgorithmRule(ruleInitial, CheckEncryptionAlgorithm);
        }

        public static void ValidateKexAlgorithms<T>(IRuleBuilderInitialCollection<T, string> ruleInitial)
        {
            AddAlgorithmRule(ruleInitial, CheckKexAlgorithm);
        }

        public static void ValidateMacAlgorithms<T>(IRuleBuilderInitialCollection<T, string> ruleInitial)
        {
            AddAlgorithmRule(ruleInitial, CheckMacAlgorithm);
        }

        public static void ValidateHostKeyAlgorithms<T>(IRuleBuilderInitialCollection<T, string> ruleInitial)
        {
            AddAlgorithmRule(ruleInitial, CheckHostKeyAlgorithm);
        }

        public SshSectionValidator()
        {
            ValidateEncryptionAlgorithms(RuleForEach((SshSectionYaml x) => x.EncryptionAlgorithms));
            ValidateKexAlgorithms(RuleForEach((SshSectionYaml x) => x.KexAlgorithms));
            ValidateMacAlgorithms(RuleForEach((SshSectionYaml x) => x.MacAlgorithms));
            ValidateHostKeyAlgorithms(RuleForEach((SshSectionYaml x) => x.HostKeyAlgorithms));
            // A null version is allowed. A non-null one must match the hlrqo.hygcr pattern and, by
            // the next rule, be 1 to 240 characters long, so an empty string fails.
            RuleFor((SshSectionYaml x) => x.SoftwareVersion).Matches(hlrqo.hygcr)
                .Unless((SshSectionYaml x) => x.SoftwareVersion == null).WithMessage(global::ag.aw(12011));
            RuleFor((SshSectionYaml x) => x.SoftwareVersion).Length(1, 240).Unless((SshSectionYaml x) => x.SoftwareVersion == null);
            // Null and zero both become 0 and skip the check, so 0 or null passes. Any other
            // value, even a negative one, must reach hlrqo.bwpsx truncated to whole seconds.
            RuleFor((SshSectionYaml x) => x.MaxIdleDurationSeconds).GreaterThanOrEqualTo((int)hlrqo.bwpsx.TotalSeconds)
                .When((SshSectionYaml x) => !(x.MaxIdleDurationSeconds ?? 0).Equals(0));
            RuleFor((SshSectionYaml x) => x.MaxSessionDurationSeconds).GreaterThanOrEqualTo((int)hlrqo.jpjfu.TotalSeconds)
                .When((SshSectionYaml x) => !(x.MaxSessionDurationSeconds ?? 0).Equals(0));
            // The same null-or-zero exemption applies, and any other limit must be at least
            // 16777216.
            RuleFor((SshSectionYaml x) => x.MaxSessionTransferredBytes)
                .GreaterThanOrEqualTo(16777216L)
                .When((SshSectionYaml x) => !(x.MaxSessionTransferredBytes ?? 0).Equals(0));
        }

        /// <summary>
        /// Runs before the first instance is built, so the arrays exist when the rules run. The
        /// encryption, host key and kex arrays each get one extra name appended, while the MAC
        /// array is used as returned.
        /// </summary>
        static SshSectionValidator()
        {
            encryptionAlgorithms = tvkxg.sgmqb().Concat(new string[1] { global::ag.aw(11789) }).ToArray();
            hostKeyAlgorithms = tvkxg.cmzmm().Concat(new string[1] { global::ag.aw(11893) }).ToArray();
            kexAlgorithms = tvkxg.pdoyj().Concat(new string[1] { global::ag.aw(11885) }).ToArray();
            macAlgorithms = tvkxg.jjnsj();
        }
    }
}
