/*
 * Turns incoming records into handshake messages, one record per call. CreateDeserializeStep
 * checks its arguments and returns a delegate over DeserializeStepClosure. Each call passes a
 * record and the previous mrfub<zldxg>. DeserializeMessages puts any leftover yhmds bytes from
 * that previous result in front of the record. It then reads messages until no complete message is
 * produced, no bytes remain, or a message reports unlxd(). The final result is returned along with
 * the messages and carries unconsumed bytes forward, so each call must receive the state returned
 * by the call before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;

namespace rtuin {
    /// <summary>
    /// Deserializes received records into handshake messages.
    /// </summary>
    internal static class HandshakeMessageReader {
        /// <summary>
        /// Delegates built on first use by ContinueReceiving and reused afterwards.
        /// </summary>
        private static gwgvz<mnnyq, bool> errorPredicate;
        private static gwgvz<prfse, bool> recordPredicate;

        /// <summary>
        /// The null checks run after the closure fields are assigned, so a null argument fails
        /// here, at creation, rather than when the returned step is first invoked.
        /// </summary>
        public static System.Func<prfse, mrfub<zldxg>, tkndg, zxjrf<mrfub<zldxg>, slddj<zldxg>>> CreateDeserializeStep(ieerd deserializer, knohp log) {
            DeserializeStepClosure closure = new DeserializeStepClosure();
            closure.Deserializer = deserializer;
            closure.Log = log;
            if (closure.Deserializer == null) {
                throw new System.ArgumentNullException("deserializer");
            }
            if ((object)closure.Log == null) {
                throw new System.ArgumentNullException("log");
            }
            return new System.Func<prfse, mrfub<zldxg>, tkndg, zxjrf<mrfub<zldxg>, slddj<zldxg>>>(closure.Invoke);
        }

        /// <summary>
        /// Returns true for errors and for handshake records that are still to be processed.
        /// </summary>
        public static bool ContinueReceiving(slddj<prfse> result, tkndg context) {
            if (errorPredicate == null) {
                errorPredicate = new gwgvz<mnnyq, bool>(AcceptError);
            }
            gwgvz<mnnyq, bool> onError = errorPredicate;
            if (recordPredicate == null) {
                recordPredicate = new gwgvz<prfse, bool>(IsPendingHandshakeRecord);
            }
            // paypf gets one delegate for the mnnyq case and one for the prfse case; AcceptError
            // makes the first a constant true.
            return result.paypf<bool>(onError, recordPredicate);
        }

        /// <summary>
        /// Retrieves all contiguous messages from the record data and returns them together with the
        /// last deserialization result, which holds the unprocessed data.
        /// </summary>
        private static DeserializationResult DeserializeMessages(ieerd deserializer, mrfub<zldxg> previous, prfse record, tkndg context, knohp log) {
            System.Collections.Generic.List<slddj<zldxg>> messages = new System.Collections.Generic.List<slddj<zldxg>>();
            mrfub<zldxg> result = previous;
            // Leftover bytes from the previous call come first, so data split across two records
            // is read as one run of bytes.
            rmsom<byte> data = CombineWithPending(record, result);
            bool finished = false;
            while (true) {
                // If the current result's telae has alkxh set, pzqjp resumes with its zrtmu();
                // otherwise gypii starts on the data alone.
                result = result.telae.alkxh ? deserializer.pzqjp(data, result.telae.zrtmu()) : deserializer.gypii(data);
                bool messageRead = false;
                if (result.qdwdv.alkxh) {
                    zldxg message = result.qdwdv.zrtmu();
                    LogReceivedMessage(log, message);
                    messages.Add((slddj<zldxg>)message);
                    // Reassigned for each message, so only the last message read decides whether
                    // the loop stops early.
                    finished = message.unlxd().alkxh;
                    // After a complete message, the result is rebuilt from sdrnp<fnuac>.biami and
                    // the remainder yhmds, dropping the deserializer's other state.
                    result = new mrfub<zldxg>(sdrnp<fnuac>.biami, result.yhmds);
                    messageRead = true;
                }
                data = result.yhmds;
                // Example: a record with two whole messages and a partial third reads in two
                // iterations; the third reads nothing and exits, keeping whatever the deserializer
                // returned for the partial bytes as result.
                if (!messageRead || data.pnnwh || finished) {
                    break;
                }
            }
            // The list is never empty: lihzq.sthev becomes the single item when nothing was read.
            // When several messages were read, htxzj gets the number of extra ones, so 3 messages
            // gives 2.
            if (messages.Count == 0) {
                messages.Add((slddj<zldxg>)(zldxg)lihzq.sthev);
            } else if (messages.Count > 1) {
                context.ydmrq.htxzj(messages.Count - 1);
            }
            return new DeserializationResult(messages, result);
        }

        /// <summary>
        /// The Debug line is written only when zrhtp reports Debug enabled for log. The Verbose
        /// line is passed to hthnr every time and formats the message object itself.
        /// </summary>
        private static void LogReceivedMessage(knohp log, zldxg message) {
            if (ghkvo.zrhtp(log, Rebex.LogLevel.Debug)) {
                ghkvo.hthnr(log, Rebex.LogLevel.Debug, "TLS", "HandshakeMessage:{0} was received.", new object[] { message.jovto() });
            }
            ghkvo.hthnr(log, Rebex.LogLevel.Verbose, "TLS", "Received {0}.", new object[] { message });
        }

        /// <summary>
        /// With no leftover bytes, the record's fdhar is returned as is; otherwise kehhy.iwfwd
        /// joins the leftover bytes and then the record bytes, in that order.
        /// </summary>
        private static rmsom<byte> CombineWithPending(prfse record, mrfub<zldxg> previous) {
            if (previous.yhmds.pnnwh) {
                return record.fdhar;
            }
            return kehhy.iwfwd<byte>(previous.yhmds, record.fdhar);
        }

        private static bool AcceptError(mnnyq error) {
            return true;
        }

        /// <summary>
        /// Matches only when both lrpxx and mvkte equal the expected values; either one differing
        /// makes the predicate false.
        /// </summary>
        private static bool IsPendingHandshakeRecord(prfse record) {
            return record.lrpxx == ikbmn.eotyw && record.mvkte == lqlmn.dcmrw;
        }

        /// <summary>
        /// Result of the deserialization step. It contains a list of deserialized handshake messages
        /// and the last deserialization result with the remaining unprocessed data.
        /// </summary>
        private struct DeserializationResult {
            /// <summary>
            /// Set only through the constructor, since both property setters are private.
            /// </summary>
            private System.Collections.Generic.IEnumerable<slddj<zldxg>> messages;
            private mrfub<zldxg> lastResult;

            public DeserializationResult(System.Collections.Generic.IEnumerable<slddj<zldxg>> messages, mrfub<zldxg> lastResult) : this() {
                Messages = messages;
                LastResult = lastResult;
            }

            /// <summary>
            /// Represents a list of messages.
            /// </summary>
            public System.Collections.Generic.IEnumerable<slddj<zldxg>> Messages {
                get {
                    return messages;
                }
                private set {
                    messages = value;
                }
            }

            /// <summary>
            /// Represents the last result of deserialization.
            /// </summary>
            public mrfub<zldxg> LastResult {
                get {
                    return lastResult;
                }
                private set {
                    lastResult = value;
                }
            }
        }

        private sealed class DeserializeStepClosure {
            public ieerd Deserializer;
            public knohp Log;

            public DeserializeStepClosure() {
            }

            /// <summary>
            /// When the final result still holds unconsumed bytes, lhzwu is called on the record.
            /// last is returned with the messages through souvs.aplil, and its type matches the
            /// previous parameter, which is how leftover bytes reach the next call.
            /// </summary>
            public zxjrf<mrfub<zldxg>, slddj<zldxg>> Invoke(prfse record, mrfub<zldxg> previous, tkndg context) {
                DeserializationResult result = HandshakeMessageReader.DeserializeMessages(Deserializer, previous, record, context, Log);
                mrfub<zldxg> last = result.LastResult;
                if (!last.yhmds.pnnwh) {
                    record.lhzwu();
                }
                return souvs.aplil<slddj<zldxg>, mrfub<zldxg>>(last, result.Messages);
            }
        }
    }
}
