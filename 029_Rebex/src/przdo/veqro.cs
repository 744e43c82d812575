/*
 * Reads as many handshake messages as possible from the connection's buffered bytes. Any unparsed
 * tail and partial parse are carried between calls in an xczcs<hrwgf>. ReadMessages joins the
 * pending bytes with connection.vrmwv and repeatedly hands them to the inwzb parser. It logs each
 * parsed message and stops after the first message whose xzvid() has a value. The returned
 * function pairs the leftover state with the messages and calls connection.jcpqa when bytes
 * remain.
 */
using System;
using System.Collections.Generic;
using Rebex;

namespace przdo
{
    internal static class veqro
    {
        public static Func<capee, xczcs<hrwgf>, tbijx, cntoc<xczcs<hrwgf>, nhffi<hrwgf>>> urhat(inwzb parser, wgbsj logger)
        {
            if (parser == null)
            {
                throw new ArgumentNullException(global::gp.he(44872));
            }

            if (logger is null)
            {
                throw new ArgumentNullException(global::gp.he(37735));
            }

            return (connection, pending, context) =>
            {
                ReadResult result = ReadMessages(parser, pending, connection, context, logger);
                xczcs<hrwgf> remaining = result.Remaining;
                if (!remaining.gnxkt.IsEmpty)
                {
                    connection.jcpqa();
                }

                return lhfsw.gonbz<nhffi<hrwgf>, xczcs<hrwgf>>(remaining, result.Messages);
            };
        }

        public static bool dfejx(nhffi<capee> value, tbijx context)
        {
            return value.cxkhw<bool>((wsiwv error) => true, (capee connection) => connection.sogod == pwuby.jwolq && connection.bzaar == emyfj.ungto);
        }

        private static ReadResult ReadMessages(inwzb parser, xczcs<hrwgf> pending, capee connection, tbijx context, wgbsj logger)
        {
            List<nhffi<hrwgf>> messages = new List<nhffi<hrwgf>>();
            xczcs<hrwgf> state = pending;
            ArrayView<byte> data = GetPendingData(connection, state);
            bool stop = false;
            bool parsed;
            do
            {
                krgyz<sagkz> partial = state.yzbyc;
                // With no partial parse the parser starts fresh with nzqzl; otherwise olwyg
                // resumes from the partial value.
                if (!partial.wopni)
                {
                    state = parser.nzqzl(data);
                }
                else
                {
                    state = parser.olwyg(data, partial.zqxrh());
                }

                parsed = false;
                krgyz<hrwgf> parsedMessage = state.romjg;
                if (parsedMessage.wopni)
                {
                    hrwgf message = parsedMessage.zqxrh();
                    LogMessage(logger, message);
                    messages.Add((nhffi<hrwgf>)message);
                    stop = message.xzvid().wopni;
                    // The partial is cleared after a complete message, keeping only the unconsumed
                    // bytes for the next pass.
                    state = new xczcs<hrwgf>(krgyz<sagkz>.snfsr, state.gnxkt);
                    parsed = true;
                }

                // When nothing was parsed, the parser's returned state, including any partial, is
                // kept and the loop ends, so the next call resumes from it.
                data = state.gnxkt;
            }
            while (parsed && !data.IsEmpty && !stop);

            int count = messages.Count;
            // An empty read still yields one element, itxxm.wpmuu, so callers always get at least
            // one entry.
            if (messages.Count == 0)
            {
                messages.Add((nhffi<hrwgf>)(hrwgf)itxxm.wpmuu);
            }
            else if (count > 1)
            {
                // Messages beyond the first are reported to context.lynui; for example, three
                // parsed messages call ecrad(2).
                context.lynui.ecrad(messages.Count - 1);
            }

            return new ReadResult(messages, state);
        }

        private static void LogMessage(wgbsj logger, hrwgf message)
        {
            // iseim() is computed only when verbose logging is enabled; the Debug entry logs the
            // message object itself.
            if (dulks.wiwtm(logger, jvmqm.Verbose))
            {
                dulks.hdjwl(logger, jvmqm.Verbose, global::gp.he(55376), global::gp.he(41635), message.iseim());
            }

            dulks.hdjwl(logger, jvmqm.Debug, global::gp.he(55376), global::gp.he(44197), message);
        }

        private static ArrayView<byte> GetPendingData(capee connection, xczcs<hrwgf> pending)
        {
            ArrayView<byte> remaining = pending.gnxkt;
            if (!remaining.IsEmpty)
            {
                // Leftover bytes from the previous call come first, followed by the connection's
                // current buffer.
                return huafr.htpmq<byte>(pending.gnxkt, connection.vrmwv);
            }

            return connection.vrmwv;
        }

        private struct ReadResult
        {
            public ReadResult(IEnumerable<nhffi<hrwgf>> messages, xczcs<hrwgf> remaining)
                : this()
            {
                Messages = messages;
                Remaining = remaining;
            }

            public IEnumerable<nhffi<hrwgf>> Messages { get; private set; }

            public xczcs<hrwgf> Remaining { get; private set; }
        }
    }
}
