/*
 * Declares fifteen public events on the abstract class ibhsd, each carrying a mjaeq value alone or
 * in a Tuple with a string, a string and an object, a long, or the NodeTimeInfo or NodeAttributes
 * types from Rebex.IO.FileSystem, wrapped in a knoka or oljsd argument type. Every event has its
 * own backing delegate field. Its add and remove accessors change that field without a lock: they
 * build a new combined or reduced delegate from a snapshot, then publish it with
 * Interlocked.CompareExchange, retrying until no other thread changed the field in between. Each
 * accessor touches only its own field, so subscriptions to different events never contend and need
 * no call order.
 */
using Rebex.IO.FileSystem;
using System;
using System.Collections.Generic;
using System.Threading;

namespace draralor
{
    internal abstract partial class ibhsd : mhcfz, vnyuc, frrxi, djtzj, IDisposable, tlcfs, rarru, rozqo, IEquatable<ibhsd>
    {
        /// <summary>
        /// Raised with a knoka wrapping (mjaeq, string, object). The handler chain lives in tivsm,
        /// which the accessors below replace as a whole instead of mutating it, since delegates are
        /// immutable and Combine or Remove return a new or existing instance.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, string, object>>> dmiij
        {
            add
            {
                // Takes a snapshot of the current chain. It is null while nobody is subscribed,
                // and Delegate.Combine treats null as an empty list, so the first subscriber
                // simply becomes the whole chain.
                EventHandler<knoka<Tuple<mjaeq, string, object>>> eventHandler = tivsm;
                EventHandler<knoka<Tuple<mjaeq, string, object>>> eventHandler2;
                // The loop test casts to object so it compares references, which is what
                // CompareExchange compared. The delegate == operator compares invocation lists by
                // value, and could report a rebuilt but equal chain as unchanged.
                do
                {
                    // eventHandler2 remembers which snapshot the new chain is built from, and
                    // CompareExchange below succeeds only if tivsm still holds exactly this
                    // reference.
                    eventHandler2 = eventHandler;
                    // Appends value to the end of the snapshot's invocation list, so handlers run
                    // in subscription order. A null value gives back the snapshot unchanged, which
                    // makes the swap a no-op.
                    EventHandler<knoka<Tuple<mjaeq, string, object>>> value2 = (EventHandler<knoka<Tuple<mjaeq, string, object>>>)Delegate.Combine(eventHandler2, value);
                    // Writes value2 into tivsm only if it still equals the snapshot, and in every
                    // case returns what tivsm held. For example, thread A snapshots H1 and builds
                    // H1+X while thread B stores H1+Y. A's exchange sees H1+Y and writes nothing,
                    // then the loop retries with Combine(H1+Y, X) = H1+Y+X, so neither
                    // subscription is lost.
                    eventHandler = Interlocked.CompareExchange(ref tivsm, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            // Unsubscribes with the same snapshot-and-swap loop as add, so a concurrent add and
            // remove on dmiij both take effect in whatever order their exchanges land.
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, string, object>>> eventHandler = tivsm;
                EventHandler<knoka<Tuple<mjaeq, string, object>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Delegate.Remove drops the last occurrence of value from the list. If value
                    // was never added, or is null, it returns the snapshot itself. Removing the
                    // only handler yields null, which leaves the event with no subscribers.
                    EventHandler<knoka<Tuple<mjaeq, string, object>>> value2 = (EventHandler<knoka<Tuple<mjaeq, string, object>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref tivsm, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Raised with a knoka wrapping (mjaeq, string) and backed by kzvto. Its accessors repeat
        /// the dmiij pattern exactly, and only the field and argument type differ.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, string>>> amrfq
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, string>>> eventHandler = kzvto;
                EventHandler<knoka<Tuple<mjaeq, string>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // A handler added twice appears twice in the chain and is invoked twice per
                    // raise. A later removal takes out only one of the copies.
                    EventHandler<knoka<Tuple<mjaeq, string>>> value2 = (EventHandler<knoka<Tuple<mjaeq, string>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref kzvto, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, string>>> eventHandler = kzvto;
                EventHandler<knoka<Tuple<mjaeq, string>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, string>>> value2 = (EventHandler<knoka<Tuple<mjaeq, string>>>)Delegate.Remove(eventHandler2, value);
                    // If another thread replaced kzvto after the snapshot, the returned value
                    // differs and Remove is redone against the newer chain, so a removal never
                    // drops a handler that was just added elsewhere.
                    eventHandler = Interlocked.CompareExchange(ref kzvto, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// The only NodeTimeInfo event wrapped in oljsd instead of knoka, backed by czqze. The
        /// knoka NodeTimeInfo events nfsfw, helzq and xbzus keep their own fields, so subscribing
        /// here does not reach them.
        /// </summary>
        public event EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> zkhrt
        {
            add
            {
                EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = czqze;
                EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
                    // The same conditional publish as the other add accessors, targeting czqze. A
                    // failed exchange costs one rebuilt delegate and another pass, never a wait on
                    // a lock.
                    eventHandler = Interlocked.CompareExchange(ref czqze, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = czqze;
                EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref czqze, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// A knoka event carrying (mjaeq, NodeTimeInfo), backed by slcvt. It shares its argument
        /// type with helzq and xbzus but not its handler list.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> nfsfw
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = slcvt;
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref slcvt, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = slcvt;
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref slcvt, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// The only event whose knoka argument holds a bare mjaeq with no tuple. Its chain is kept
        /// in ekreg.
        /// </summary>
        public event EventHandler<knoka<mjaeq>> mqxkv
        {
            add
            {
                EventHandler<knoka<mjaeq>> eventHandler = ekreg;
                EventHandler<knoka<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<mjaeq>> value2 = (EventHandler<knoka<mjaeq>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref ekreg, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<mjaeq>> eventHandler = ekreg;
                EventHandler<knoka<mjaeq>> eventHandler2;
                do
                {
                    // This is the snapshot for removal. As with add, the whole Remove is
                    // recomputed from whatever the exchange returns, until ekreg is unchanged
                    // between the read and the write.
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<mjaeq>> value2 = (EventHandler<knoka<mjaeq>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref ekreg, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// The first of four events typed EventHandler&lt;oljsd&lt;mjaeq&gt;&gt;, together with
        /// pxhes, noxnf and dqftg. Each has its own field, here vowpl, so a handler must be
        /// attached to each event it should hear.
        /// </summary>
        public event EventHandler<oljsd<mjaeq>> dthfg
        {
            add
            {
                EventHandler<oljsd<mjaeq>> eventHandler = vowpl;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref vowpl, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<oljsd<mjaeq>> eventHandler = vowpl;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref vowpl, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// acjiw and akpmm share the argument type knoka of (mjaeq, long) but are stored in otwfj
        /// and zfypb respectively, so removing a handler from one leaves it on the other.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, long>>> acjiw
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler = otwfj;
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, long>>> value2 = (EventHandler<knoka<Tuple<mjaeq, long>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref otwfj, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler = otwfj;
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, long>>> value2 = (EventHandler<knoka<Tuple<mjaeq, long>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref otwfj, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// The second (mjaeq, long) event, backed by zfypb, with the same lock-free accessor pair.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, long>>> akpmm
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler = zfypb;
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, long>>> value2 = (EventHandler<knoka<Tuple<mjaeq, long>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref zfypb, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler = zfypb;
                EventHandler<knoka<Tuple<mjaeq, long>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, long>>> value2 = (EventHandler<knoka<Tuple<mjaeq, long>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref zfypb, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// An oljsd&lt;mjaeq&gt; event whose chain is held in wjnwu.
        /// </summary>
        public event EventHandler<oljsd<mjaeq>> pxhes
        {
            add
            {
                EventHandler<oljsd<mjaeq>> eventHandler = wjnwu;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref wjnwu, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<oljsd<mjaeq>> eventHandler = wjnwu;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref wjnwu, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// vqzla and vfuqp both carry (mjaeq, NodeAttributes) in knoka. vqzla's chain is in bxwpp
        /// and vfuqp's is in wnxng.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> vqzla
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler = bxwpp;
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref bxwpp, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler = bxwpp;
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref bxwpp, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Backed by wnxng. A handler on vqzla is not invoked when this event is raised, and the
        /// reverse also holds.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> vfuqp
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler = wnxng;
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref wnxng, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler = wnxng;
                EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref wnxng, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// An oljsd&lt;mjaeq&gt; event whose chain is kept in irqlr.
        /// </summary>
        public event EventHandler<oljsd<mjaeq>> noxnf
        {
            add
            {
                EventHandler<oljsd<mjaeq>> eventHandler = irqlr;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref irqlr, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<oljsd<mjaeq>> eventHandler = irqlr;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref irqlr, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// A knoka (mjaeq, NodeTimeInfo) event stored in wcfiz.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> helzq
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = wcfiz;
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref wcfiz, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = wcfiz;
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref wcfiz, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Another knoka (mjaeq, NodeTimeInfo) event, stored in jdkqe.
        /// </summary>
        public event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> xbzus
        {
            add
            {
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = jdkqe;
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref jdkqe, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler = jdkqe;
                EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> value2 = (EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref jdkqe, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// The last oljsd&lt;mjaeq&gt; event, backed by nnntw.
        /// </summary>
        public event EventHandler<oljsd<mjaeq>> dqftg
        {
            add
            {
                EventHandler<oljsd<mjaeq>> eventHandler = nnntw;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Combine(eventHandler2, value);
                    // When the loop exits, nnntw holds a chain that includes every concurrent
                    // change plus this one. Code that copied the field earlier keeps invoking its
                    // old chain, which is still valid because delegates are immutable.
                    eventHandler = Interlocked.CompareExchange(ref nnntw, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler<oljsd<mjaeq>> eventHandler = nnntw;
                EventHandler<oljsd<mjaeq>> eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    // Removing from a null snapshot returns null, so unsubscribing from an event
                    // with no handlers stores null again and ends after one pass.
                    EventHandler<oljsd<mjaeq>> value2 = (EventHandler<oljsd<mjaeq>>)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange(ref nnntw, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }
    }
}
