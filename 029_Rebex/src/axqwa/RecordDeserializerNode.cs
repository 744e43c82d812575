/*
 * Turns raw record bytes into a parsed record for the session held in the context, and passes each
 * parsed record to session.bvbpm. A small DeserializerState carries between calls, so the
 * decryption error is logged only until a record has been produced while session.duvuh is set. The
 * caller must pass the returned state back in on the next call.
 */
using System;
using Rebex;

namespace axqwa
{
    internal static class RecordDeserializerNode
    {
        public class DeserializerState
        {
            /// <summary>
            /// Set once here and never cleared in this file, so it stays true for every later call
            /// that receives this state.
            /// </summary>
            private bool hasDecryptedRecord;

            public bool HasDecryptedRecord
            {
                get
                {
                    return hasDecryptedRecord;
                }
                set
                {
                    hasDecryptedRecord = value;
                }
            }

            public DeserializerState()
            {
                HasDecryptedRecord = false;
            }
        }

        public static Func<cvgth<byte>, DeserializerState, zzinr, enist<DeserializerState, xyeyp<noeyl>>> CreateDeserializer(qycwu deserializer, rsjzl log)
        {
            if (ReferenceEquals(deserializer, null))
            {
                throw new ArgumentNullException("deserializer");
            }
            if (ReferenceEquals(log, null))
            {
                throw new ArgumentNullException("log");
            }
            return (data, state, context) =>
            {
                // A null state on the first call starts with HasDecryptedRecord false.
                state = state ?? new DeserializerState();
                // context.molit must hold a wcfsy, because the session is dereferenced on the next
                // line.
                wcfsy session = context.molit as wcfsy;
                xyeyp<noeyl> result = deserializer.mxmou(data, ugmod<djdpz>.jjkjs, session.rfhhr, session.dpwfj);
                if (result.uiqfy && session.duvuh)
                {
                    state.HasDecryptedRecord = true;
                }
                if (session.duvuh && !state.HasDecryptedRecord && result.duuwn && ihgch.ohhhn(result.lvezz))
                {
                    log.bezyd(LogLevel.Error, "TLS", "Error while decrypting data (skipping O-RTT data).");
                }
                if (result.uiqfy)
                {
                    noeyl record = result.gvqyq;
                    session.bvbpm(record);
                    if (rprsj.wqadk(log, LogLevel.Debug))
                    {
                        LogReceivedRecord(log, record);
                    }
                }
                return smkhe.mvtoh(state, result);
            };
        }

        private static void LogReceivedRecord(rsjzl log, noeyl record)
        {
            rprsj.zejnx(log, LogLevel.Debug, "TLS", kmhqr.zqksg("Received TLS packet ({0}):", ldmye.fwtmj(record.tcspv)), record.vzqcr);
        }
    }
}
