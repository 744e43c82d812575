/*
 * Builds the send-side step for an outgoing record. It logs the record at Debug level and picks
 * its record version from the channel settings. It then serializes the record with the given
 * serializer and maps the output back through request.tyqhp.
 */
using System;
using Rebex;

namespace axqwa
{
    internal static class RecordSerializerNode
    {
        public static pzrrm<dfpzg, xyeyp<dfpzg>> CreateSerializer(bvqpv recordSerializer, zjntd channelSettings, rsjzl log)
        {
            if (ReferenceEquals(recordSerializer, null))
            {
                throw new ArgumentNullException("recordSerializer");
            }
            if (ReferenceEquals(channelSettings, null))
            {
                throw new ArgumentNullException("channelSettings");
            }
            if (ReferenceEquals(log, null))
            {
                throw new ArgumentNullException("log");
            }
            return new pzrrm<dfpzg, xyeyp<dfpzg>>(request =>
            {
                try
                {
                    LogSentRecord(log, request);
                    // The version depends on both the request and channelSettings.nbeem; see
                    // SelectRecordVersion.
                    wqcdh version = request.SelectRecordVersion(channelSettings);
                    return fgxhb.kfhxo<gaxkj, dfpzg>(
                        recordSerializer.nlvcp(request.icdjd, request.crsir, version, request.ofboa, request.detgc),
                        new pzrrm<gaxkj, dfpzg>(serialized => request.tyqhp(serialized.dwsmj)));
                }
                finally
                {
                    // Runs in finally, so hinqx happens after serialization whether nlvcp returns
                    // or throws.
                    request.hinqx();
                }
            });
        }

        private static void LogSentRecord(rsjzl log, dfpzg request)
        {
            // Returning early avoids building the log text when Debug logging is off.
            if (!rprsj.wqadk(log, LogLevel.Debug))
            {
                return;
            }
            rprsj.zejnx(log, LogLevel.Debug, "TLS", kmhqr.zqksg("Sending TLS packet ({0}):", ldmye.fwtmj(request.crsir)), request.icdjd);
            ojpgp alert = null;
            switch (request.crsir)
            {
                // Record types other than the two cases below get only the byte dump.
                default:
                    return;
                case hdsed.xpxqf:
                    {
                        // The as cast leaves handshakeMessage null for any other message object,
                        // and then nothing more is logged.
                        hgtsg handshakeMessage = request.rvgkx.aargv(null) as hgtsg;
                        if (handshakeMessage != null)
                        {
                            rprsj.ldiot(log, LogLevel.Debug, "TLS", "Sending {0}.", handshakeMessage.uubty.ToString());
                        }
                        break;
                    }
                case hdsed.bfsup:
                    {
                        alert = request.rvgkx.aargv(null) as ojpgp;
                        break;
                    }
            }
            // Only the hdsed.bfsup case can set alert, so this line runs only for those records.
            if (alert != null)
            {
                rprsj.ldiot(log, LogLevel.Debug, "TLS", "Sending {0}.", alert);
            }
        }
    }
}
