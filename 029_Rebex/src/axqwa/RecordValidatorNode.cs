/*
 * Checks each received record against the handshake state and the previous record, returning
 * either the record or an error result. CreateValidator threads the last record through as state.
 * Each call runs the application-data check, then the ChangeCipherSpec check, then the
 * interleaving check against the previous record, and hands back the current record as the next
 * state. IsAcceptedRecord lets error results through and accepts records only when their sodvv is
 * ecxqi.pqbxs.
 */
using System;

namespace axqwa
{
    internal static class RecordValidatorNode
    {
        public const string ChangeCipherSpecNotAllowedMessage = "ChangeCipherSpec record is not allowed.";

        public const string HandshakeInterleavedMessage = "Handshake messages must not be interleaved with other record types.";

        public const string ApplicationDataNotAllowedMessage = "Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.";

        private static readonly Func<noeyl, Func<global::System.Threading.Tasks.Task>, xyeyp<noeyl>> ApplicationDataValidator = (noeyl record, Func<global::System.Threading.Tasks.Task> handshakeTaskFunc) => ValidateApplicationData(record, handshakeTaskFunc);

        private static readonly Func<noeyl, Func<global::System.Threading.Tasks.Task>, xyeyp<noeyl>> ChangeCipherSpecValidator = (noeyl record, Func<global::System.Threading.Tasks.Task> handshakeTaskFunc) => ValidateChangeCipherSpec(record, handshakeTaskFunc);

        private static readonly Func<noeyl, noeyl, xyeyp<noeyl>> InterleavingValidator = (noeyl record, noeyl previousRecord) => ValidateNoInterleaving(record, previousRecord);

        public static Func<xyeyp<noeyl>, noeyl, zzinr, enist<noeyl, xyeyp<noeyl>>> CreateValidator(Func<global::System.Threading.Tasks.Task> handshakeTaskFunc)
        {
            if (ReferenceEquals(handshakeTaskFunc, null))
            {
                throw new ArgumentNullException("handshakeTaskFunc");
            }
            return (result, previousRecord, context) =>
            {
                // An incoming duuwn result is passed on unchanged, and the previous record stays
                // the state.
                if (result.duuwn)
                {
                    return smkhe.mvtoh(previousRecord, result);
                }
                xyeyp<noeyl> validated = fgxhb.qzzmf<noeyl, noeyl, noeyl>(
                    fgxhb.qzzmf<noeyl, Func<global::System.Threading.Tasks.Task>, noeyl>(ApplicationDataValidator(result.gvqyq, handshakeTaskFunc), ChangeCipherSpecValidator, handshakeTaskFunc),
                    InterleavingValidator,
                    previousRecord);
                // The current record becomes the next state even when validation produced an
                // error.
                return smkhe.mvtoh(result.gvqyq, validated);
            };
        }

        private static xyeyp<noeyl> ValidateChangeCipherSpec(noeyl record, Func<global::System.Threading.Tasks.Task> handshakeTaskFunc)
        {
            // handshakeTaskFunc is called for every record, whatever its type.
            global::System.Threading.Tasks.Task task = handshakeTaskFunc();
            // hrvez.Value is read only for hdsed.holbi records, so those must carry a value;
            // either a true hrvez or a finished handshake task rejects the record.
            if (record.tcspv == hdsed.holbi && (record.hrvez.Value || task.IsCompleted))
            {
                return (xyeyp<noeyl>)mkwdn.rmigx("RecordValidatorNode/changeCipherSpecDataAllowed - ChangeCipherSpec record is not allowed.");
            }
            return (xyeyp<noeyl>)record;
        }

        public static bool IsAcceptedRecord(xyeyp<noeyl> result, zzinr context)
        {
            return result.ukriq<bool>(
                new pzrrm<mkwdn, bool>(_ => true),
                new pzrrm<noeyl, bool>(record => record.sodvv == ecxqi.pqbxs));
        }

        private static xyeyp<noeyl> ValidateNoInterleaving(noeyl record, noeyl previousRecord)
        {
            // A null previous record, as on the first call, always passes.
            if (previousRecord != null && previousRecord.kgxui && record.tcspv != hdsed.xpxqf)
            {
                return (xyeyp<noeyl>)mkwdn.rmigx("RecordValidatorNode/isNotHandshakeRecordInterleavedWithOtherProtocolRecord - Handshake messages must not be interleaved with other record types.");
            }
            return (xyeyp<noeyl>)record;
        }

        private static xyeyp<noeyl> ValidateApplicationData(noeyl record, Func<global::System.Threading.Tasks.Task> handshakeTaskFunc)
        {
            global::System.Threading.Tasks.Task task = handshakeTaskFunc();
            // For hdsed.lozxf records, an unfinished handshake task rejects before hrvez is read;
            // after the handshake, a false hrvez still rejects.
            if (record.tcspv == hdsed.lozxf && (!task.IsCompleted || !record.hrvez.Value))
            {
                return (xyeyp<noeyl>)mkwdn.rmigx("RecordValidatorNode/propagationOfTheAppDataAllowed  - Application data record is not allowed.Reason: Handshake is not completed or/and application data are not protected.");
            }
            return (xyeyp<noeyl>)record;
        }
    }
}
