/*
 * Parses received alerts. wydva returns a kgbsq delegate that deserializes an alert from the first
 * record's dfngg data, logs it and wraps it in a qmxym message. pmvvr passes two lazily cached
 * predicates to tagnz: one accepts any message, the other matches records by their zcrvx and eyonq
 * values.
 */
using Rebex;
using System;


#nullable enable
namespace swhhl
{
    internal static class ywgnc
    {
        public static kgbsq<psikz<lvhqj>, psikz<hppwe>> wydva(yapmz deserializer, yxnba log)
        {
            ywgnc.AlertParser parser = new ywgnc.AlertParser { Deserializer = deserializer, Log = log };
            // These checks run before the delegate is returned, so a null argument fails when the
            // parser is built rather than when the first alert arrives.
            if (parser.Deserializer == null)
            {
                throw new ArgumentNullException("deserializer");
            }
            if (parser.Log == null)
            {
                throw new ArgumentNullException("log");
            }
            return new kgbsq<psikz<lvhqj>, psikz<hppwe>>(parser.Parse);
        }

        private static void LogReceivedAlert(yxnba log, hppwe alert)
        {
            // The Debug line, which calls fisaq() on the alert, is built only when Debug logging
            // is enabled. The Verbose line passes the alert itself.
            if (probh.ldifa(log, LogLevel.Debug))
            {
                probh.xikof(log, LogLevel.Debug, "TLS", "Alert:{0} was received.", alert.fisaq());
            }
            probh.xikof(log, LogLevel.Verbose, "TLS", "Received {0}.", alert);
        }

        public static bool pmvvr(psikz<lvhqj> records, sdecp context)
        {
            return records.tagnz(ywgnc.CachedPredicates.AcceptAllCache ?? (ywgnc.CachedPredicates.AcceptAllCache = new dkoex<qmxym, bool>(ywgnc.CachedPredicates.Instance.AcceptAll)), ywgnc.CachedPredicates.IsExpectedRecordCache ?? (ywgnc.CachedPredicates.IsExpectedRecordCache = new dkoex<lvhqj, bool>(ywgnc.CachedPredicates.Instance.IsExpectedRecord)));
        }

        private sealed class AlertParser
        {
            internal psikz<hppwe> Parse(psikz<lvhqj> records)
            {
                lvhqj record = records.tyzxh;
                hppwe alert;
                // Only the first record is read. The reader is disposed before logging, so if
                // knljo throws, nothing is logged for that alert.
                using (kzbmk reader = rbvwd.lbdbs.ymjuo(record.dfngg))
                {
                    alert = this.Deserializer.knljo(reader);
                }
                ywgnc.LogReceivedAlert(this.Log, alert);
                return msnqk.qtxwq<hppwe>(new qmxym(alert, vmlce<Exception>.dsfjo, true));
            }

            public yapmz Deserializer;

            public yxnba Log;
        }

        [Serializable]
        private sealed class CachedPredicates
        {
            internal bool AcceptAll(qmxym message)
            {
                return true;
            }

            internal bool IsExpectedRecord(lvhqj record)
            {
                // This is the same zcrvx test as wrozl.enqal, but it uses fttpd.mgnjg in place of
                // wfclx.
                return record.zcrvx == inafa.fpsso && record.eyonq == fttpd.mgnjg;
            }

            public static readonly ywgnc.CachedPredicates Instance = new ywgnc.CachedPredicates();

            public static dkoex<qmxym, bool> AcceptAllCache;

            public static dkoex<lvhqj, bool> IsExpectedRecordCache;
        }
    }
}
