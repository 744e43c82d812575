/*
 * Turns a flight of handshake records into sends on the fapns sender, keeping per-connection send
 * state in a belhq across calls. Each call clears the state's task list and refills it with the
 * tasks of the sends it starts. It stores the flight's sequence in txcgb so the next call can tell
 * whether its sequence is new. A ChangeCipherSpec record is sent once, just before the second
 * handshake send.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace przdo
{
    internal static class tjjdg
    {
        public static Func<qpxjr, belhq, cntoc<belhq, nhffi<qpxjr>>> epkga(fapns sender)
        {
            if (sender == null)
            {
                throw new ArgumentNullException(global::gp.he(41492));
            }

            return (flight, current) =>
            {
                belhq state = current;
                if (current == null)
                {
                    state = new belhq();
                }

                List<Task> tasks = state.wrpid;
                // Tasks from the previous call are dropped here, so the list holds only the sends
                // started by this call.
                tasks.Clear();
                bool isNewSequence = IsNewSequence(flight.uiwvn, state.txcgb);
                int count = flight.aooxt.kigir;
                for (int i = 0; i < count; i++)
                {
                    brsti record = flight.aooxt[i];
                    if (!record.lykcp.aicbm)
                    {
                        krgyz<yhxoa> sequence = record.jsjtm;
                        record.iaiqv();
                        hrwgf message = record.lykcp;
                        bool isLast = IsLast(count, i);
                        // The flight's sequence goes only with the last record, and only when it
                        // differs from the previous flight's. For example, three unsent records of
                        // a new sequence send records 0 and 1 with an empty sequence and record 2
                        // with flight.uiwvn.
                        krgyz<yhxoa> lastSequence = (isLast && isNewSequence) ? flight.uiwvn : krgyz<yhxoa>.snfsr;
                        SendChangeCipherSpecIfNeeded(sender, state);
                        // The final eclpi flag is true only for the first handshake send in this
                        // state's lifetime.
                        Task<int> sent = sender.gzoqz(new eclpi(message.htelf, emyfj.Handshake, record, !state.sqepz), sequence, lastSequence);
                        state.wrpid.Add(sent);
                        state.sqepz = true;
                        if (isLast)
                        {
                            isNewSequence = false;
                        }
                    }
                }

                // This is still set only when the last record was skipped, so the new sequence is
                // passed on through qpkid instead. In the example above, skipping record 2 sends
                // records 0 and 1 and then calls qpkid.
                if (isNewSequence)
                {
                    state.wrpid.Add(sender.qpkid(flight.uiwvn));
                }

                state.txcgb = flight.uiwvn;
                return lhfsw.ddann<nhffi<qpxjr>, belhq>(state, gacax.hbxri<qpxjr>(flight));
            };
        }

        private static void SendChangeCipherSpecIfNeeded(fapns sender, belhq state)
        {
            // twoaq holds once a handshake send has happened and no ChangeCipherSpec has gone out
            // yet. For a first flight of two records, record 0 goes out alone and the
            // ChangeCipherSpec precedes record 1.
            if (!state.twoaq())
            {
                return;
            }

            Task<int> sent = sender.gzoqz(new eclpi(new ArraySegment<byte>(edidi.cqbqp.rctak), emyfj.ChangeCipherSpec), krgyz<yhxoa>.snfsr, krgyz<yhxoa>.snfsr);
            state.wrpid.Add(sent);
            state.ncdfo = true;
        }

        private static bool IsNewSequence(krgyz<yhxoa> sequence, krgyz<yhxoa> lastSequence)
        {
            return !sequence.rxwpg(lastSequence);
        }

        private static bool IsLast(int count, int index)
        {
            return index == count - 1;
        }

        /// <summary>
        /// Send state reused across calls of the epkga function; a fresh one is created whenever
        /// the caller passes null.
        /// </summary>
        public class belhq
        {
            private const int InitialTaskCapacity = 8;

            private krgyz<yhxoa> lastSequence;

            private bool handshakeSent;

            private bool changeCipherSpecSent;

            private List<Task> pendingTasks;

            public belhq()
            {
                sqepz = false;
                txcgb = krgyz<yhxoa>.snfsr;
                ncdfo = false;
                wrpid = new List<Task>(InitialTaskCapacity);
            }

            public krgyz<yhxoa> txcgb
            {
                get
                {
                    return lastSequence;
                }
                set
                {
                    lastSequence = value;
                }
            }

            public bool sqepz
            {
                get
                {
                    return handshakeSent;
                }
                set
                {
                    handshakeSent = value;
                }
            }

            public bool ncdfo
            {
                get
                {
                    return changeCipherSpecSent;
                }
                set
                {
                    changeCipherSpecSent = value;
                }
            }

            public bool twoaq()
            {
                return !ncdfo && sqepz;
            }

            public List<Task> wrpid
            {
                get
                {
                    return pendingTasks;
                }
                set
                {
                    pendingTasks = value;
                }
            }
        }
    }
}
