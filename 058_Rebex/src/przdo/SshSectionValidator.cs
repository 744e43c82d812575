/*
 * Validates an SSH section with FluentValidation. Each entry of the four algorithm lists must be
 * "default", "none", "all" or a supported name. The software version must match a pattern and be
 * 1–240 characters long. Each session limit must be unset, zero or at least a minimum. The
 * supported names are built once by the static constructor, and the public static Check and
 * Validate helpers let other validators apply the same element checks to their own string lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;

namespace przdo
{
    public class SshSectionValidator : AbstractValidator<SshSectionYaml>
    {
        /// <summary>
        /// Filled once by the static constructor before any instance rule runs; CheckAlgorithm
        /// reads them.
        /// </summary>
        private static readonly string[] SupportedCiphers;
        private static readonly string[] SupportedKexAlgorithms;
        private static readonly string[] SupportedHostKeyAlgorithms;
        private static readonly string[] SupportedMacs;

        /// <summary>
        /// Yields the three keywords before the supported names, so the keywords are accepted in
        /// every list.
        /// </summary>
        private static IEnumerable<string> GetAllowedValues(string[] algorithms)
        {
            yield return "default";
            yield return "none";
            yield return "all";
            foreach (string algorithm in algorithms)
            {
                yield return algorithm;
            }
        }

        /// <summary>
        /// Runs the check on each list element; a null result accepts the value, and any other
        /// string is added as a failure message.
        /// </summary>
        private static void AddCheck<T>(IRuleBuilderInitialCollection<T, string> rule, Func<string, string> check)
        {
            rule.Custom((value, context) =>
            {
                string error = check(value);
                if (error != null)
                    context.AddFailure(error);
            });
        }

        /// <summary>
        /// Searches the keywords and supported names with case-sensitive string equality; for
        /// example, "none" returns null, while "foo" checked as a MAC returns "Unsupported value in
        /// Macs: foo".
        /// </summary>
        private static string CheckAlgorithm(string[] supported, string kind, string value)
        {
            if (GetAllowedValues(supported).Contains(value))
                return null;
            return "Unsupported value in " + kind + ": " + value;
        }

        public static string CheckCipher(string value) => CheckAlgorithm(SupportedCiphers, "Ciphers", value);

        public static string CheckHostKeyAlgorithm(string value) => CheckAlgorithm(SupportedHostKeyAlgorithms, "HostKeyAlgorithms", value);

        public static string CheckMac(string value) => CheckAlgorithm(SupportedMacs, "Macs", value);

        public static string CheckKexAlgorithm(string value) => CheckAlgorithm(SupportedKexAlgorithms, "KexAlgorithms", value);

        /// <summary>
        /// Each wrapper binds one algorithm table to AddCheck, so the error message names the
        /// matching list.
        /// </summary>
        public static void ValidateCiphers<T>(IRuleBuilderInitialCollection<T, string> rule) => AddCheck<T>(rule, CheckCipher);

        public static void ValidateHostKeyAlgorithms<T>(IRuleBuilderInitialCollection<T, string> rule) => AddCheck<T>(rule, CheckHostKeyAlgorithm);

        public static void ValidateMacs<T>(IRuleBuilderInitialCollection<T, string> rule) => AddCheck<T>(rule, CheckMac);

        public static void ValidateKexAlgorithms<T>(IRuleBuilderInitialCollection<T, string> rule) => AddCheck<T>(rule, CheckKexAlgorithm);

        public SshSectionValidator()
        {
            ValidateCiphers(RuleForEach(x => x.EncryptionAlgorithms));

            ValidateKexAlgorithms(RuleForEach(x => x.KexAlgorithms));

            ValidateMacs(RuleForEach(x => x.MacAlgorithms));

            ValidateHostKeyAlgorithms(RuleForEach(x => x.HostKeyAlgorithms));

            // A null version skips both rules; otherwise the pattern and the length are checked
            // separately, so one value can report two failures.
            RuleFor(x => x.SoftwareVersion)
                .Matches(lhrnw.fxcym)
                .Unless(x => x.SoftwareVersion == null)
                .WithMessage("{PropertyName} contains invalid characters");

            // An empty string fails here.
            RuleFor(x => x.SoftwareVersion)
                .Length(1, 240)
                .Unless(s => s.SoftwareVersion == null);

            // Zero or null means no limit and skips the rule; any other value, including a
            // negative one, must reach the minimum.
            RuleFor(x => x.MaxIdleDurationSeconds)
                .GreaterThanOrEqualTo((int)lhrnw.quwix.TotalSeconds)
                .Unless(x => (x.MaxIdleDurationSeconds ?? 0) == 0);

            RuleFor(x => x.MaxSessionDurationSeconds)
                .GreaterThanOrEqualTo((int)lhrnw.iasus.TotalSeconds)
                .Unless(x => (x.MaxSessionDurationSeconds ?? 0) == 0);

            // Zero or null skips the rule; otherwise at least 16777216 bytes (16 MiB) are needed,
            // so 1000000 fails.
            RuleFor(x => x.MaxSessionTransferredBytes)
                .GreaterThanOrEqualTo(16777216L)
                .Unless(x => (x.MaxSessionTransferredBytes ?? 0L) == 0L);
        }

        /// <summary>
        /// The first three tables join a list from ylfon with one extra name; the MAC table uses
        /// the ylfon list unchanged.
        /// </summary>
        static SshSectionValidator()
        {
            SupportedCiphers = ylfon.aoodp().Concat(new string[]
            {
                "curve25519-sha256"
            }).ToArray();
            SupportedKexAlgorithms = ylfon.qncbs().Concat(new string[]
            {
                "curve25519-sha256"
            }).ToArray();
            SupportedHostKeyAlgorithms = ylfon.hcqur().Concat(new string[]
            {
                "curve25519-sha256"
            }).ToArray();
            SupportedMacs = ylfon.lhxpc();
        }
    }
}
