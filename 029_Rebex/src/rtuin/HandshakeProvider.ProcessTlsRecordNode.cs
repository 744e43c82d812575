/*
 * Creates the send-side node that serializes a request into a record and maps the output back onto
 * the request, after logging the packet at Debug level. The record mode comes from GetRecordMode.
 * request.ablpl sits in a finally block, so it runs whether serialization succeeds or throws.
 */
using System;

namespace rtuin {
    internal static class ProcessTlsRecordNode {
        public static gwgvz<aapjw, slddj<aapjw>> Create(vjtui recordSerializer, pkswd channelSettings, knohp log) {
            if (recordSerializer == null)
                throw new ArgumentNullException("recordSerializer");
            if (channelSettings == null)
                throw new ArgumentNullException("channelSettings");
            if (log == null)
                throw new ArgumentNullException("log");
            return request => {
                try {
                    ProcessTlsRecordNode.LogSendingPacket(log, request);
                    var recordMode = SendDataRequestExtensions.GetRecordMode(request, channelSettings);
                    var serialized = recordSerializer.jxxhh(request.zpjyd, request.msudi, recordMode, request.ncdqi, request.ixsma);
                    // The serialized record's yisdp is handed to request.mvwib.
                    return yzfbq.gcdwx<sbrvy, aapjw>(serialized, record => request.mvwib(record.yisdp));
                } finally {
                    request.ablpl();
                }
            };
        }

        /// <summary>
        /// Logs the raw bytes. For lqigk and dcmrw requests it also logs the payload when
        /// iblyp.dccjj yields the expected type; other record types log only the bytes.
        /// </summary>
        private static void LogSendingPacket(knohp log, aapjw request) {
            if (!ghkvo.zrhtp(log, Rebex.LogLevel.Debug))
                return;
            ghkvo.ncfwy(log, Rebex.LogLevel.Debug, "TLS", hhbsn.ojryw("Sending TLS packet ({0}):", fjlvs.pafyk(request.msudi)), request.zpjyd);
            switch (request.msudi) {
            case lqlmn.lqigk: {
                    var alert = request.iblyp.dccjj((object)null) as bcrir;
                    if (alert != null)
                        ghkvo.hthnr(log, Rebex.LogLevel.Debug, "TLS", "Sending {0}.", alert);
                    break;
                }
            case lqlmn.dcmrw: {
                    var message = request.iblyp.dccjj((object)null) as hzxco;
                    if (message != null)
                        ghkvo.hthnr(log, Rebex.LogLevel.Debug, "TLS", "Sending {0}.", message.rpckn.ToString());
                    break;
                }
            }
        }
    }
}
