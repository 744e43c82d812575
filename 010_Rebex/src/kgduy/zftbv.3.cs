/*
 * Declares thirteen events and three properties of this partial class. Each event keeps its
 * handler chain in its own private delegate field and changes it without a lock. Add and remove
 * read the field, build a new combined or reduced delegate, and publish it with
 * Interlocked.CompareExchange, retrying if another thread changed the field in between. The
 * payloads pair foclg values with a long, Rebex NodeAttributes, NodeTimeInfo, NodeType plus a
 * foclg sequence, or NodeContentParameters and NodeContent. snfmi builds its xgefa on first read
 * through ynvyx and caches it in onveq, while irhmp and tmvnh wrap the hbity and odtoo fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace kgduy
{
    internal abstract partial class zftbv : szxyx, cvgfb, bcgul, azkei, IDisposable, eaqag, xhimu, fzbqd, IEquatable<zftbv>
    {
        /// <summary>
        /// Handlers receive a ghgib wrapping a foclg paired with a long, and are stored in hckfj.
        /// Subscribing and unsubscribing may run on any thread, because neither accessor assumes it
        /// is the only writer.
        /// </summary>
        public event EventHandler<ghgib<goths<foclg, long>>> erbuh
        {
            add
            {
                // Takes a snapshot of the current chain. It is only a starting guess, because
                // another thread may swap hckfj before the exchange below.
                EventHandler<ghgib<goths<foclg, long>>> eventHandler = this.hckfj;
                EventHandler<ghgib<goths<foclg, long>>> eventHandler2;
                // The loop retries until the exchange succeeds, so a concurrent subscriber is
                // never lost by overwriting its newer chain.
                do
                {
                    // eventHandler2 is the chain this attempt was built from, so the loop can tell
                    // whether the field still held it at exchange time.
                    eventHandler2 = eventHandler;
                    // Example: hckfj is null and A subscribes. Combine(null, A) gives A, and the
                    // exchange stores A and returns null, which equals the snapshot, so the loop
                    // ends. If B had been stored first, the exchange returns B instead, nothing is
                    // written, and the next pass combines B with A.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, long>>>>(ref this.hckfj, (EventHandler<ghgib<goths<foclg, long>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            // Unsubscribing uses the same retry loop as add, with Delegate.Remove in place of
            // Delegate.Combine.
            remove
            {
                // Reads hckfj once more as the base for this attempt. A failed exchange hands back
                // the newer chain, and the next pass starts from that.
                EventHandler<ghgib<goths<foclg, long>>> eventHandler = this.hckfj;
                EventHandler<ghgib<goths<foclg, long>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Delegate.Remove drops the last occurrence of value's invocation list. If
                    // value was never added, the chain comes back unchanged. Removing the only
                    // handler yields null, so raising code must allow for an empty field.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, long>>>>(ref this.hckfj, (EventHandler<ghgib<goths<foclg, long>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Carries a gxxop of foclg, with no second value, in faalt. The same payload type is used
        /// by zqlfh and bswve.
        /// </summary>
        public event EventHandler<gxxop<foclg>> yvkly
        {
            add
            {
                EventHandler<gxxop<foclg>> eventHandler = this.faalt;
                EventHandler<gxxop<foclg>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Publishes the combined chain only if faalt still holds the snapshot.
                    // Otherwise the returned value differs from eventHandler2 and the combine is
                    // redone.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.faalt, (EventHandler<gxxop<foclg>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<gxxop<foclg>> eventHandler = this.faalt;
                EventHandler<gxxop<foclg>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Adding the same handler twice needs two removals. Each pass of this line
                    // takes out one occurrence.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.faalt, (EventHandler<gxxop<foclg>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Handlers get a foclg paired with a Rebex NodeAttributes, stored in belyj. dnqgp has the
        /// same payload type but keeps a separate chain.
        /// </summary>
        public event EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> zytoc
        {
            add
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler = this.belyj;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Compare-and-swap on belyj. A concurrent change makes the returned value
                    // differ from eventHandler2 and forces another pass.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>>(ref this.belyj, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler = this.belyj;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // A remove racing with an add on belyj is retried, so whichever exchange lands
                    // second works from the other's result.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>>(ref this.belyj, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same payload shape as zytoc, with handlers kept in sintv, so subscribing to one of them
        /// does not subscribe to the other.
        /// </summary>
        public event EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> dnqgp
        {
            add
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler = this.sintv;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Builds the new chain for sintv from the latest snapshot on every pass.
                    // Combining a null value leaves the chain as it was.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>>(ref this.sintv, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler = this.sintv;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // If sintv is null, Delegate.Remove returns null, and the exchange writes null
                    // back without changing anything visible.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>>(ref this.sintv, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeAttributes>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Handlers for a gxxop of foclg, held in tbgxu and separate from faalt and kdeuf.
        /// </summary>
        public event EventHandler<gxxop<foclg>> zqlfh
        {
            add
            {
                EventHandler<gxxop<foclg>> eventHandler = this.tbgxu;
                EventHandler<gxxop<foclg>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // One successful exchange per subscription. Under contention the number of
                    // passes depends on how many other writers land first.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.tbgxu, (EventHandler<gxxop<foclg>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<gxxop<foclg>> eventHandler = this.tbgxu;
                EventHandler<gxxop<foclg>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Unsubscribing from tbgxu. The loop ends once the field held the snapshot at
                    // exchange time.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.tbgxu, (EventHandler<gxxop<foclg>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Handlers receive a foclg paired with a Rebex NodeTimeInfo, stored in zddbu. nxpen shares
        /// the payload type.
        /// </summary>
        public event EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> oekvv
        {
            add
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler = this.zddbu;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Compare-and-swap on zddbu. The returned value is what the field held,
                    // whether or not the write happened.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>>(ref this.zddbu, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler = this.zddbu;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removal from zddbu, repeated until it is applied to the latest chain.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>>(ref this.zddbu, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same NodeTimeInfo payload as oekvv, in its own field iucce.
        /// </summary>
        public event EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> nxpen
        {
            add
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler = this.iucce;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Adds to iucce with the same retry-until-unchanged exchange.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>>(ref this.iucce, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler = this.iucce;
                EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removes from iucce. An empty result leaves the field null.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>>(ref this.iucce, (EventHandler<ghgib<goths<foclg, Rebex.IO.FileSystem.NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// A third gxxop of foclg event, backed by kdeuf.
        /// </summary>
        public event EventHandler<gxxop<foclg>> bswve
        {
            add
            {
                EventHandler<gxxop<foclg>> eventHandler = this.kdeuf;
                EventHandler<gxxop<foclg>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Publishes the combined chain into kdeuf only against an unchanged snapshot.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.kdeuf, (EventHandler<gxxop<foclg>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<gxxop<foclg>> eventHandler = this.kdeuf;
                EventHandler<gxxop<foclg>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Unsubscribe from kdeuf, repeated on contention.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<foclg>>>(ref this.kdeuf, (EventHandler<gxxop<foclg>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Payload is a qmnxf of a foclg, a Rebex NodeType and a foclg sequence, stored in hlbvb.
        /// nfyry uses the identical type.
        /// </summary>
        public event EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> cxzfn
        {
            add
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler = this.hlbvb;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Compare-and-swap on hlbvb. The generic argument must match the field type
                    // exactly for the ref parameter to compile.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>>(ref this.hlbvb, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler = this.hlbvb;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removes from hlbvb. Handlers added more than once stay subscribed until
                    // removed as many times.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>>(ref this.hlbvb, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same three-part payload as cxzfn, kept apart in nrkgb.
        /// </summary>
        public event EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> nfyry
        {
            add
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler = this.nrkgb;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Adds to nrkgb, retrying whenever another thread changed it since the
                    // snapshot.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>>(ref this.nrkgb, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler = this.nrkgb;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removes from nrkgb under the same loop.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>>(ref this.nrkgb, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeType, IEnumerable<foclg>>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Handlers get a gxxop of a foclg paired with Rebex NodeContentParameters, stored in
        /// beogt. Unlike the content events below, it has no NodeContent part.
        /// </summary>
        public event EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>> famwf
        {
            add
            {
                EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>> eventHandler = this.beogt;
                EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Compare-and-swap on beogt, repeated until no other writer intervened.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>>>(ref this.beogt, (EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>> eventHandler = this.beogt;
                EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removal from beogt. If value is absent, the exchange still runs but stores
                    // an equal chain.
                    eventHandler = Interlocked.CompareExchange<EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>>>(ref this.beogt, (EventHandler<gxxop<goths<foclg, Rebex.IO.FileSystem.NodeContentParameters>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Payload is a qmnxf of a foclg, NodeContentParameters and a Rebex NodeContent, stored in
        /// fvmkj. ulpql has the same type.
        /// </summary>
        public event EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> ngvnt
        {
            add
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = this.fvmkj;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Adds to fvmkj. Each retry recombines from the value the failed exchange
                    // returned.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.fvmkj, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = this.fvmkj;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removes from fvmkj under the same retry rule.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.fvmkj, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Same content payload as ngvnt, kept in cwzrk so the two chains never mix.
        /// </summary>
        public event EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> ulpql
        {
            add
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = this.cwzrk;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Compare-and-swap add on cwzrk.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.cwzrk, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Combine(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler = this.cwzrk;
                EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Compare-and-swap remove on cwzrk. A null result means no handlers remain.
                    eventHandler = Interlocked.CompareExchange<EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>>(ref this.cwzrk, (EventHandler<ghgib<qmnxf<foclg, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>>)Delegate.Remove(eventHandler2, value), eventHandler);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Lazily created xgefa. The first read calls ynvyx and later reads return the stored
        /// instance from onveq.
        /// </summary>
        public xgefa snfmi
        {
            get
            {
                xgefa xgefa = this.onveq;
                // Only a null field triggers creation. If ynvyx itself returns null, nothing is
                // cached and the next read calls it again.
                if (xgefa == null)
                {
                    xgefa result;
                    // Stores the new value in onveq and keeps it in result, so the value returned
                    // is the one this call created.
                    this.onveq = (result = this.ynvyx());
                    xgefa = result;
                }
                return xgefa;
            }
        }

        /// <summary>
        /// Plain read-write slot for an arbitrary object in hbity. No checks are made, and null is
        /// accepted.
        /// </summary>
        public object irhmp
        {
            get
            {
                return this.hbity;
            }
            set
            {
                this.hbity = value;
            }
        }

        /// <summary>
        /// Exposes odtoo as a string. The private setter means only code in this class can change
        /// it.
        /// </summary>
        public string tmvnh
        {
            get
            {
                return this.odtoo;
            }
            private set
            {
                this.odtoo = value;
            }
        }
    }
}
