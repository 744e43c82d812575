using System;
using System.Threading.Tasks;

using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Net.Tls13.RecordProtocol.Processors;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.DataFlow.Nodes
{
    /// <summary>
    /// Validates each fully received record against handshake progress and the record that came
    /// before it, turning violations into unexpected_message alerts.
    /// </summary>
    internal static class RecordValidatorNode
    {
        public const string INTERLEAVED_HANDSHAKE_MESSAGE_ERROR =
            "Handshake messages must not be interleaved with other record types.";

        public const string UNEXPECTED_APP_DATA_RECORD_ERROR =
            "Application data record is not allowed." +
            "Reason: Handshake is not completed or/and application data are not protected.";

        public const string CIPHER_SPEC_NOT_ALLOWED_ERROR =
            "ChangeCipherSpec record is not allowed.";

        /// <summary>
        /// The private checks are cached as delegates once, so each record does not allocate new
        /// delegate instances for the Bind chain.
        /// </summary>
        private static readonly Func<DeserializeRecordResult, Func<Task>,
                                     Tls13Result<DeserializeRecordResult>> _propagationOfTheAppDataAllowedFunc =
            propagationOfTheAppDataAllowed;

        private static readonly Func<DeserializeRecordResult, Func<Task>,
                                     Tls13Result<DeserializeRecordResult>> _changeCipherSpecDataAllowedFunc =
            changeCipherSpecDataAllowed;

        private static readonly Func<DeserializeRecordResult, DeserializeRecordResult,
                                     Tls13Result<DeserializeRecordResult>> _isNotHandshakeRecordInterleavedWithOtherProtocolRecordFunc =
                isNotHandshakeRecordInterleavedWithOtherProtocolRecord;

        /// <summary>
        /// Creates TransformFunc for checking of proper received full record.
        /// </summary>
        /// <param name="handshakeTaskFunc">Task indicating whether handshake is completed.</param>
        /// <returns>TransformFunc for checking of proper received record.</returns>
        public static Func<Tls13Result<DeserializeRecordResult>, DeserializeRecordResult, IDataFlowContext,
        TransformFuncResultPair<DeserializeRecordResult, Tls13Result<DeserializeRecordResult>>>
            CreateCheckFullRecordFunc(Func<Task> handshakeTaskFunc)
        {
            if (handshakeTaskFunc == null)
            {
                throw new ArgumentNullException("handshakeTaskFunc");
            }

            // The returned record becomes the next call's previousResult, which is how the
            // interleaving check sees the record before this one.
            TransformFuncResultPair<DeserializeRecordResult, Tls13Result<DeserializeRecordResult>> transformFunc(
                Tls13Result<DeserializeRecordResult> currentEResult,
                DeserializeRecordResult previousResult,
                IDataFlowContext context)
            {
                // An error that is already present passes through unchanged and previousResult is
                // kept, so the failed record never becomes the "previous" one.
                if (currentEResult.HasError)
                {
                    // Early stop transform.
                    return TransformFuncResultPair.MakeResult(previousResult, currentEResult);
                }

                DeserializeRecordResult currentResult = currentEResult.Value;

                // Checks run in order: application data, then ChangeCipherSpec, then handshake
                // interleaving. Bind stops at the first error, so only that first failure is
                // reported.
                Tls13Result<DeserializeRecordResult> eResult =
                    _propagationOfTheAppDataAllowedFunc(currentResult, handshakeTaskFunc)
                        .Bind(_changeCipherSpecDataAllowedFunc, handshakeTaskFunc)
                        .Bind(_isNotHandshakeRecordInterleavedWithOtherProtocolRecordFunc,
                              previousResult);

                // The current record is stored as state even when eResult is an error.
                return TransformFuncResultPair.MakeResult(currentResult, eResult);
            }

            return transformFunc;
        }

        /// <summary>
        /// Checks validity of ChangeCipherSpec occurrence.
        /// </summary>
        /// <param name="currentResult">Result of record deserialization.</param>
        /// <param name="handshakeTaskFunc">Task indicating whether handshake is completed.</param>
        /// <returns>If ChangeCipherSpec is not allowed error is returned otherwise input result.</returns>
        private static Tls13Result<DeserializeRecordResult> changeCipherSpecDataAllowed(
            DeserializeRecordResult currentResult, Func<Task> handshakeTaskFunc)
        {
            // The handshake task is fetched again on each call, so completion is observed at the
            // moment this record is checked.
            Task task = handshakeTaskFunc();

            // ChangeCipherSpec is accepted only while the handshake is still running and the
            // record is unprotected. IsProtectedRecord must have a value here, otherwise .Value
            // throws.
            if (currentResult.ContentType == ContentType.ChangeCipherSpec &&
                (currentResult.IsProtectedRecord.Value || task.IsCompleted))
            {
                return Tls13Error.CreateUnexpectedMessageAlert(
                    "RecordValidatorNode/changeCipherSpecDataAllowed - " + CIPHER_SPEC_NOT_ALLOWED_ERROR);
            }

            return currentResult;
        }

        /// <summary>
        /// Checks whether the result is an error or a full record.
        /// </summary>
        /// <param name="result">Tls13Result returned by <see cref="RecordValidatorNode"/>.</param>
        /// <param name="_">Unuseful.</param>
        /// <returns>True if the result is an error or a full record.</returns>
        public static bool CanAcceptFullRecord(Tls13Result<DeserializeRecordResult> result, IDataFlowContext _)
        {
            // Errors are accepted so they flow on and get reported. Partial records are held back
            // until they are complete.
            return result.Match(error => true, recordResult => recordResult.Type == DeserializeResultType.FullRecord);
        }

        /// <summary>
        /// Checks if previous record is not Handshake record partially send, and ensures that
        /// Handshake record is not interleaved with other record type.
        /// </summary>
        /// <param name="current">Current record.</param>
        /// <param name="previous">Previous record.</param>
        /// <returns>If sending handshake is interleaved with other protocol record
        /// then error is returned otherwise current result.</returns>
        private static Tls13Result<DeserializeRecordResult> isNotHandshakeRecordInterleavedWithOtherProtocolRecord(
            DeserializeRecordResult current, DeserializeRecordResult previous)
        {
            // previous is null for the first record. When a handshake message was split across
            // records, only Handshake records may follow until it is complete.
            if (previous != null && previous.IsKnownFragmentedHandshakeRecord &&
                current.ContentType != ContentType.Handshake)
            {
                return Tls13Error.CreateUnexpectedMessageAlert(
                    "RecordValidatorNode/isNotHandshakeRecordInterleavedWithOtherProtocolRecord - " +
                    INTERLEAVED_HANDSHAKE_MESSAGE_ERROR);
            }

            return current;
        }

        /// <summary>
        /// Checks if application data are allowed.
        /// </summary>
        /// <param name="currentResult">Result of the record deserialization.</param>
        /// <param name="handshakeTaskFunc">Task indicating whether handshake is completed.</param>
        /// <returns>Error if application data are not allowed othewise input result.</returns>
        private static Tls13Result<DeserializeRecordResult> propagationOfTheAppDataAllowed(
            DeserializeRecordResult currentResult, Func<Task> handshakeTaskFunc)
        {
            Task task = handshakeTaskFunc();

            if (currentResult.ContentType == ContentType.ApplicationData)
            {
                // Application data needs both a completed handshake and a protected record. Either
                // missing condition rejects it.
                if (!task.IsCompleted || !currentResult.IsProtectedRecord.Value)
                {
                    return Tls13Error.CreateUnexpectedMessageAlert(
                        "RecordValidatorNode/propagationOfTheAppDataAllowed  - " +
                        UNEXPECTED_APP_DATA_RECORD_ERROR);
                }
            }
            return currentResult;
        }
    }
}
