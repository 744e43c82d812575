/*
 * Validates the SSH section. Each listed encryption, key exchange, MAC and host key name must be a
 * preset token or appear in that kind's supported list. The custom software version must match a
 * pattern and a length range. Idle time, session time and transferred bytes have minimums, but
 * only when set to a nonzero value. The public static helpers expose each per-kind check and rule
 * attachment so other validators can reuse them on their own string collections.
 */
using FluentValidation;
using Rebex.SftpServer.Config.YamlConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace zalbenor
{
    public class tckvr : AbstractValidator<SshSectionYaml>
    {
        /// <summary>
        /// Returns null when the name is accepted and an error message otherwise. For example, an
        /// unknown MAC name foo yields "Unsupported mac algorithm: foo". Matching uses
        /// case-sensitive string equality.
        /// </summary>
        private static string? CheckAlgorithm(string[] supported, string kind, string algorithm)
        {
            if (tckvr.WithPresets(supported).Contains(algorithm))
                return (string?) null;
            else
                return $"Unsupported {kind} algorithm: {algorithm}";
        }

        /// <summary>
        /// Each list is built once at type initialization from the qzdeq list plus one appended
        /// name; only the MAC list takes the qzdeq list unchanged.
        /// </summary>
        private static readonly string[] supportedEncryption = ((System.Collections.Generic.IEnumerable<string>) qzdeq.ipxik()).Concat<string>(
            (System.Collections.Generic.IEnumerable<string>) new string[1]
            { "arcfour" }).ToArray<string>();
        private static readonly string[] supportedHostKeys = ((System.Collections.Generic.IEnumerable<string>) qzdeq.nqrwl()).Concat<string>(
            (System.Collections.Generic.IEnumerable<string>) new string[1]
            { "ecdsa-sha2-1.3.132.0.10" }).ToArray<string>();
        private static readonly string[] supportedKeyExchange = ((System.Collections.Generic.IEnumerable<string>) qzdeq.eyfrt()).Concat<string>(
            (System.Collections.Generic.IEnumerable<string>) new string[1]
            { "ecdh-sha2-1.3.132.0.10" }).ToArray<string>();
        private static readonly string[] supportedMacs = qzdeq.ljvge();

        /// <summary>
        /// The three preset tokens are accepted for every kind, ahead of the concrete names.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> WithPresets(string[] algorithms)
        {
            yield return "__ALL";
            yield return "__MODERN";
            yield return "__INTERMEDIATE";
            foreach (string str in algorithms)
                yield return str;
        }

        /// <summary>
        /// Runs the check on each collection element and turns a non-null message into a validation
        /// failure.
        /// </summary>
        private static void AddAlgorithmCheck<T>(
          IRuleBuilderInitialCollection<T, string> rule,
          Func<string, string?> check)
        {
            rule.Custom((algorithm, context) =>
            {
                string? str = check(algorithm);
                if (str == null)
                    return;
                context.AddFailure(str);
            });
        }

        public static string? qsscu(string algorithm) => tckvr.CheckAlgorithm(tckvr.supportedEncryption, "encryption", algorithm);

        public static string? cmwra(string algorithm) => tckvr.CheckAlgorithm(tckvr.supportedKeyExchange, "key exchange", algorithm);

        public static string? lkezp(string algorithm) => tckvr.CheckAlgorithm(tckvr.supportedMacs, "mac", algorithm);

        public static string? gohrd(string algorithm) => tckvr.CheckAlgorithm(tckvr.supportedHostKeys, "host key", algorithm);

        public static void tibyr<T>(IRuleBuilderInitialCollection<T, string> rule) => tckvr.AddAlgorithmCheck<T>(rule, tckvr.qsscu);

        public static void jpotu<T>(
          IRuleBuilderInitialCollection<T, string> rule)
        {
            tckvr.AddAlgorithmCheck<T>(rule, tckvr.cmwra);
        }

        public static void tmyqd<T>(IRuleBuilderInitialCollection<T, string> rule) => tckvr.AddAlgorithmCheck<T>(rule, tckvr.lkezp);

        public static void yrkrz<T>(IRuleBuilderInitialCollection<T, string> rule) => tckvr.AddAlgorithmCheck<T>(rule, tckvr.gohrd);

        public tckvr()
        {
            // An absent (null) algorithm list is treated as empty, so it produces no failures.
            tckvr.tibyr<SshSectionYaml>(this.RuleForEach<string>((Expression<Func<SshSectionYaml, IEnumerable<string>>>)(x => x.EncryptionAlgorithms)));
            tckvr.jpotu<SshSectionYaml>(this.RuleForEach<string>((Expression<Func<SshSectionYaml, IEnumerable<string>>>)(x => x.KexAlgorithms)));
            tckvr.tmyqd<SshSectionYaml>(this.RuleForEach<string>((Expression<Func<SshSectionYaml, IEnumerable<string>>>)(x => x.MacAlgorithms)));
            tckvr.yrkrz<SshSectionYaml>(this.RuleForEach<string>((Expression<Func<SshSectionYaml, IEnumerable<string>>>)(x => x.HostKeyAlgorithms)));
            // Both software-version rules run only when a value is given and report separately, so
            // one bad value can yield two failures.
            this.Unless(x => x.SoftwareVersion is null, (System.Action)(() => this.RuleFor<string>((Expression<Func<SshSectionYaml, string>>)(x => x.SoftwareVersion)).Matches(fvdbq.cixwf)
                .WithMessage("Custom software version must contain only alphanumeric characters, underscores (_) or periods (.)")));
            this.Unless(x => x.SoftwareVersion is null, (System.Action)(() => this.RuleFor<string>((Expression<Func<SshSectionYaml, string>>)(x => x.SoftwareVersion))
                .Length(1, 240)));
            // Zero counts as unset and skips the minimum, so 0 passes while a small nonzero value
            // fails if it is below fvdbq.hujlq in whole seconds. The int cast drops fractional
            // seconds.
            this.Unless(x =>
            {
                int? maxIdleDurationSeconds = x.MaxIdleDurationSeconds;
                return !maxIdleDurationSeconds.HasValue || maxIdleDurationSeconds.GetValueOrDefault() == 0;
            }, () => this.RuleFor<int?>((Expression<Func<SshSectionYaml, int?>>)(x => x.MaxIdleDurationSeconds)).GreaterThanOrEqualTo((int)fvdbq.hujlq.TotalSeconds));
            this.Unless(x =>
            {
                int? longRunningSessionSeconds = x.MaxSessionDurationSeconds;
                return !longRunningSessionSeconds.HasValue || longRunningSessionSeconds.GetValueOrDefault() == 0;
            }, () => this.RuleFor<int?>((Expression<Func<SshSectionYaml, int?>>)(x => x.MaxSessionDurationSeconds)).GreaterThanOrEqualTo((int)fvdbq.trzfk.TotalSeconds));
            // Same rule: a nonzero byte limit must be at least 16,777,216 (16 MiB), so 1,000,000
            // fails and 0 passes.
            this.Unless(x =>
            {
                long? bytes = x.MaxSessionTransferredBytes;
                return !bytes.HasValue || bytes.GetValueOrDefault() == 0L;
            }, () => this.RuleFor<long?>((Expression<Func<SshSectionYaml, long?>>)(x => x.MaxSessionTransferredBytes)).GreaterThanOrEqualTo(16777216L));
        }
    }
}
