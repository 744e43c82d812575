/*
 * Turns incoming records into parsed messages. ycoar builds a step function that puts any leftover
 * bytes held in the state in front of the record's rdmvd. It then asks the piane deserializer for
 * messages until one of three things happens: no message comes back, no bytes are left, or a
 * message's klwdd() has a value. The state passed between calls carries a partial value (rxxwv)
 * and the unconsumed bytes (apngj). nwhhs is a separate predicate over single records.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace ityul
{
    internal static class bmdqy
    {
        public static Func<ekecu, moxng<fwmjj>, bdqfm, glnyc<moxng<fwmjj>, vsxja<fwmjj>>>
            ycoar(piane deserializer, jkapw log)
        {
            if (deserializer == null)
            {
                throw new ArgumentNullException("deserializer");
            }

            if ((object)log == null)
            {
                throw new ArgumentNullException("log");
            }

            return delegate (ekecu record, moxng<fwmjj> state, bdqfm context)
            {
                DeserializeResult result = deserialize(deserializer, state, record, context, log);
                moxng<fwmjj> newState = result.State;
                // When bytes remain unconsumed after parsing, zzwjc is called on the record, and
                // the returned state carries those bytes into the next call.
                if (!newState.apngj.dicdw)
                {
                    record.zzwjc();
                }

                return iwaky.qqqrb<vsxja<fwmjj>, moxng<fwmjj>>(newState, result.Messages);
            };
        }

        public static bool nwhhs(vsxja<ekecu> result, bdqfm context)
        {
            // Any error counts as a match. A record matches only when cetit is fvbou.trbio and
            // olwmn is hhqeb.ghtmw.
            return result.lfygw(error => true, (ekecu encryptedRecord)
                    => encryptedRecord.cetit == fvbou.trbio && encryptedRecord.olwmn == hhqeb.ghtmw);
        }

        private static DeserializeResult
            deserialize(
                piane deserializer,
                moxng<fwmjj> state,
                ekecu record,
                bdqfm context,
                jkapw log)
        {
            List<vsxja<fwmjj>> list = new List<vsxja<fwmjj>>();
            moxng<fwmjj> current = state;
            pwext<byte> binaryRecord = CombineWithRemainder(record, current);
            bool received;
            bool isFinal = false;
            do
            {
                // When a partial value is carried in the state, parsing goes through dlaim;
                // otherwise bfwgb starts from the bytes alone.
                current = (current.rxxwv.xhgja ? deserializer.dlaim(binaryRecord, current.rxxwv.hryvb()) : deserializer.bfwgb(binaryRecord));
                received = false;
                if (current.nfyen.xhgja)
                {
                    fwmjj message = current.nfyen.hryvb();
                    LogReceivedMessage(log, message);
                    list.Add(message);
                    isFinal = message.klwdd().xhgja;
                    // Once a message is taken, the partial value is reset to cjjzn but the
                    // leftover bytes are kept, so the next pass starts from those bytes.
                    current = new moxng<fwmjj>(ujybb<nltgt>.cjjzn, current.apngj);
                    received = true;
                }

                binaryRecord = current.apngj;
            }
            while (received && !binaryRecord.dicdw && !isFinal);

            int count = list.Count;
            // The caller always gets at least one entry, apeux.yapra, when nothing was parsed. Any
            // surplus beyond one goes to context.lvzpu.lnjds; for example, three messages from one
            // record give lnjds(2).
            if (list.Count == 0)
            {
                list.Add(apeux.yapra);
            }
            else if (count > 1)
            {
                int extraCount = list.Count - 1;
                context.lvzpu.lnjds(extraCount);
            }

            return new DeserializeResult(list, current);
        }

        private static void LogReceivedMessage(jkapw log, fwmjj message)
        {
            // The Info check guards the rvjrj() call, while the Debug line is passed to wdegb
            // without a check.
            if (jtqnb.mxsvw(log, LogLevel.Info))
            {
                jtqnb.wdegb(log, LogLevel.Info, "TLS", "HandshakeMessage:{0} was received.", message.rvjrj());
            }

            jtqnb.wdegb(log, LogLevel.Debug, "TLS", "Received {0}.", message);
        }

        private static pwext<byte> CombineWithRemainder(ekecu record, moxng<fwmjj> state)
        {
            // Example: 3 leftover bytes plus a 10-byte record give 13 bytes joined by ubird.bwley.
            // With no leftover, the record's bytes are used directly.
            if (!state.apngj.dicdw)
            {
                return ubird.bwley(state.apngj, record.rdmvd);
            }

            return record.rdmvd;
        }

        private struct DeserializeResult
        {
            public DeserializeResult(IEnumerable<vsxja<fwmjj>> messages, moxng<fwmjj> state)
                : this()
            {
                this.Messages = messages;
                this.State = state;
            }

            public IEnumerable<vsxja<fwmjj>> Messages { get; private set; }

            public moxng<fwmjj> State { get; private set; }
        }
    }
}
