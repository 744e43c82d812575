/*
 * Builds a decoder that deserializes an alert record's payload into an eowzf, logs it, and wraps
 * it in hhqfx, plus a predicate matching error inputs or nqnzf records whose wvfmm is ebwtu.
 */
namespace verwq {
    using System;
    using Rebex;

    internal static class nstzk {
        /// <summary>
        /// Both arguments are checked when the delegate is built, so a null fails at once, not on
        /// the first decoded record.
        /// </summary>
        public static Func<ududb<hwhiu>, ududb<eowzf>> vtlyg(pdbiq deserializer, bizis log) {
            if (deserializer == null) {
                throw new ArgumentNullException("deserializer");
            }
            if (log == null) {
                throw new ArgumentNullException("log");
            }
            return DecodeAlert;
            ududb<eowzf> DecodeAlert(ududb<hwhiu> input) {
                hwhiu record = input.ffbal;
                eowzf result;
                // The payload made from record.stuxm is disposed as soon as pvohu returns, so the
                // deserializer cannot keep using it.
                using (pypay payload = sprzy.sijiu.ocddl(record.stuxm)) {
                    result = deserializer.pvohu(payload);
                }

                yrhbd(log, result);

                return xetrn.uxqbu<eowzf>(new hhqfx(result, jndpj<Exception>.rfvxq, true));
            }
        }

        private static void yrhbd(bizis log, eowzf alert) {
            // The ppcaq() text is built only when Debug logging is enabled; the Verbose line is
            // passed to knjmu regardless.
            if (ataoz.rwkox(log, LogLevel.Debug)) {
                ataoz.knjmu(log, LogLevel.Debug, "TLS", "Alert:{0} was received.", alert.ppcaq());
            }

            ataoz.knjmu(log, LogLevel.Verbose, "TLS", "Received {0}.", alert);
        }

        public static bool vxijd(ududb<hwhiu> input, jaoyx context) {
            return input.inyoc(IsError, IsAlert);
            bool IsError(hhqfx error) {
                // Any hhqfx error input counts as a match, whatever it contains.
                return true;
            }
            bool IsAlert(hwhiu record) {
                return record.ekolj == svcji.nqnzf && record.wvfmm == ttuon.ebwtu;
            }
        }
    }
}
