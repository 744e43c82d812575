/*
 * Builds a record-checking node that runs three checks, in a fixed order, on each incoming record
 * result and carries the current record forward as node state. The returned lambda takes the
 * current result, the previous record and a context. It yields the new state together with either
 * the record or an error. Failed results skip the checks and keep the previous record as state.
 * IsFinal tells the caller when to stop.
 */
using System;
using System.Threading.Tasks;

namespace rtuin {
    internal static class RecordValidatorNode {

        public const string ChangeCipherSpecNotAllowed = "ChangeCipherSpec record is not allowed.";
        public const string HandshakeInterleaved = "Handshake messages must not be interleaved with other record types.";
        public const string ApplicationDataNotAllowed = "Application data record is not allowed." + "Reason: Handshake is not completed or/and application data are not protected.";

        /// <summary>
        /// handshakeTaskFunc is called inside each of the first two checks, so they see the
        /// handshake task as it is at that moment.
        /// </summary>
        public static Func<slddj<prfse>, prfse, tkndg, zxjrf<prfse, slddj<prfse>>> Create(Func<Task> handshakeTaskFunc) {
            if (handshakeTaskFunc == null)
                throw new ArgumentNullException("handshakeTaskFunc");
            return (result, previousRecord, context) => {
                if (result.cuzqk) {
                    return souvs.xwsdp<slddj<prfse>, prfse>(previousRecord, result);
                }
                // The nesting sets the order: the application data check runs first, then the
                // ChangeCipherSpec check, then the interleaving check against previousRecord.
                var validated = yzfbq.wrqro<prfse, prfse, prfse>(yzfbq.wrqro<prfse, Func<Task>, prfse>(RecordValidatorNode.ApplicationDataValidator(result.fbvlt, handshakeTaskFunc), RecordValidatorNode.ChangeCipherSpecValidator, handshakeTaskFunc), RecordValidatorNode.InterleavingValidator, previousRecord);
                // The current record becomes the state even when validation failed, so the next
                // call sees it as previousRecord.
                return souvs.xwsdp<slddj<prfse>, prfse>(result.fbvlt, validated);
            };
        }

        /// <summary>
        /// Error results always count as final; a record counts only when its lrpxx equals
        /// ikbmn.eotyw.
        /// </summary>
        public static bool IsFinal(slddj<prfse> result, tkndg context) {
            return result.paypf<bool>(error => true, record => record.lrpxx == ikbmn.eotyw);
        }

        /// <summary>
        /// Non-donak records pass. A donak record passes only when the handshake task has completed
        /// and pnctw.Value is true, so one arriving during an unfinished handshake is rejected.
        /// </summary>
        private static readonly Func<prfse, Func<Task>, slddj<prfse>> ApplicationDataValidator = (record, handshakeTaskFunc) => { var handshakeTask = handshakeTaskFunc(); if ((record.mvkte != lqlmn.donak) || (handshakeTask.IsCompleted && record.pnctw.Value)) { return record; } return mnnyq.xayoo("RecordValidatorNode/propagationOfTheAppDataAllowed " + " - Application data record is not allowed." + "Reason: Handshake is not completed or/and application data are not protected."); };
        /// <summary>
        /// A yxfti record passes only while pnctw.Value is false and the handshake task is
        /// unfinished; if either changes, it is rejected.
        /// </summary>
        private static readonly Func<prfse, Func<Task>, slddj<prfse>> ChangeCipherSpecValidator = (record, handshakeTaskFunc) => { var handshakeTask = handshakeTaskFunc(); if (record.mvkte != lqlmn.yxfti || (!record.pnctw.Value && !handshakeTask.IsCompleted)) { return record; } return mnnyq.xayoo("RecordValidatorNode/changeCipherSpecDataAllowed - ChangeCipherSpec record is not allowed."); };
        /// <summary>
        /// Rejects only when a previous record exists, its qhefh is set and the current record is
        /// not dcmrw.
        /// </summary>
        private static readonly Func<prfse, prfse, slddj<prfse>> InterleavingValidator = (record, previousRecord) => { if (!(previousRecord != null) || !previousRecord.qhefh || record.mvkte == lqlmn.dcmrw) { return record; } return mnnyq.xayoo("RecordValidatorNode/isNotHandshakeRecordInterleavedWithOtherProtocolRecord - Handshake messages must not be interleaved with other record types."); };
    }
}
