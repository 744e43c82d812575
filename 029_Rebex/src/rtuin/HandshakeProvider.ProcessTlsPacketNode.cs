/*
 * Creates a stateful node that deserializes incoming packet bytes into records, using values from
 * the context's aloou packet context. Each record that is read successfully is passed to the
 * packet context through giwtp and logged at Debug level. The node state remembers whether any
 * record succeeded while oglfb was set. Until that happens, failures under oglfb that bewqw.tqnfi
 * accepts are logged as skipped early data.
 */
using System;

namespace rtuin {
    internal static class ProcessTlsPacketNode {
        public class State {

            public bool EarlyDataDecrypted { get; set; }
            public State() {
                this.EarlyDataDecrypted = false;
            }
        }

        public static Func<rmsom<byte>, State, tkndg, zxjrf<State, slddj<prfse>>> Create(jkqcp deserializer, knohp log) {
            if (deserializer == null)
                throw new ArgumentNullException("deserializer");
            if (log == null)
                throw new ArgumentNullException("log");
            return (data, state, context) => {
                // The first call gets no state, so a fresh one starts with the flag false.
                state = state ?? new ProcessTlsPacketNode.State();
                var packetContext = context.ydmrq as aloou;
                var result = deserializer.qnmqi(data, sdrnp<rorqj>.biami, packetContext.nuirk, packetContext.mrsko);
                if (result.hobzr) {
                    if (packetContext.oglfb) {
                        // Set once and never cleared here.
                        state.EarlyDataDecrypted = true;
                    }
                }
                if (packetContext.oglfb && (!state.EarlyDataDecrypted) && (result.cuzqk) && bewqw.tqnfi(result.ntwse)) {
                    log.tsbwv(Rebex.LogLevel.Warning, "TLS", "Error while decrypting data (skipping O-RTT data).");
                }
                if (result.hobzr) {
                    var record = result.fbvlt;
                    packetContext.giwtp(record);
                    if (ghkvo.zrhtp(log, Rebex.LogLevel.Debug)) {
                        ProcessTlsPacketNode.LogReceivedPacket(log, record);
                    }
                }
                return souvs.xwsdp<slddj<prfse>, ProcessTlsPacketNode.State>(state, result);
            };
        }

        private static void LogReceivedPacket(knohp log, prfse record) => ghkvo.ncfwy(log, Rebex.LogLevel.Debug, "TLS", hhbsn.ojryw("Received TLS packet ({0}):", fjlvs.pafyk(record.mvkte)), record.fdhar);
    }
}
