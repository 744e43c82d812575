/*
 * Declares fourteen events on yjzjo whose add and remove accessors update each event's own
 * delegate field without taking a lock. Each accessor reads its field once and builds a new
 * combined or reduced delegate from that snapshot. It publishes the result with
 * Interlocked.CompareExchange, and if another thread changed the field in between, it retries with
 * the value the exchange returned. Delegates are immutable, so a thread that has read one of these
 * fields always holds a whole invocation list, never a half-updated one. No accessor here touches
 * another event's field, so events that share a handler type keep independent subscriber lists.
 */
namespace grcdc
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Cryptography;
    using System.Threading;

    using Microsoft.Win32;

    internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, IDisposable, rsesy, qmodx, hchbx, IEquatable<yjzjo>
    {
        /// <summary>
        /// Subscriptions for jcvfu live in czfey, which is null until the first handler is added;
        /// its handlers receive an mcgws wrapping a figwy.
        /// </summary>
        public event EventHandler<mcgws<figwy>> jcvfu
        {
            // Adding the same handler twice puts it in the list twice, because Delegate.Combine
            // appends without checking for duplicates, so it then runs twice per raise; adding
            // null leaves czfey unchanged.
            add
            {
                // The field is read once, outside the loop; later passes reuse the value returned
                // by CompareExchange instead of reading czfey again.
                var current = this.czfey;
                EventHandler<mcgws<figwy>> snapshot;
                // Example of a race: czfey is null and threads T1 and T2 add A and B. Both take
                // null as snapshot. T2 swaps first, so czfey holds B. T1's exchange finds B
                // instead of null, stores nothing and returns B. T1 loops, combines B with A and
                // succeeds, which leaves B then A.
                do
                {
                    // The loop test uses ReferenceEquals because CompareExchange compares
                    // references, while delegate equality compares invocation lists; an equal but
                    // distinct list stored by another thread would otherwise count as success, and
                    // this change would be lost.
                    snapshot = current;
                    // CompareExchange writes the new list only if czfey still holds snapshot, and
                    // in either case returns whatever czfey held before the call.
                    current = Interlocked.CompareExchange(
                        ref this.czfey,
                        (EventHandler<mcgws<figwy>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // Delegate.Remove drops the last occurrence of value from the list; if value is absent
            // or null the same delegate comes back, the exchange stores it again, and the loop
            // ends after one pass.
            remove
            {
                var current = this.czfey;
                EventHandler<mcgws<figwy>> snapshot;
                do
                {
                    snapshot = current;
                    // Removing the only remaining handler makes Delegate.Remove return null, so
                    // czfey goes back to having no subscribers.
                    current = Interlocked.CompareExchange(
                        ref this.czfey,
                        (EventHandler<mcgws<figwy>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// umqsv keeps its handlers in legpj with the same retry loop; its payload pairs a figwy
        /// with an xtecu inside wrhvi.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<figwy, xtecu>>> umqsv
        {
            add
            {
                // Here too the first read of legpj only seeds snapshot; a stale read costs one
                // extra pass, not a lost handler.
                var current = this.legpj;
                EventHandler<wrhvi<Tuple<figwy, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.legpj,
                        (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // Removal from umqsv changes only legpj, so a handler must be removed through the same
            // event it was added to.
            remove
            {
                var current = this.legpj;
                EventHandler<wrhvi<Tuple<figwy, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.legpj,
                        (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// farer has the same handler type as umqsv but its own field, fplkp; adding one handler to
        /// both creates two independent entries.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<figwy, xtecu>>> farer
        {
            add
            {
                var current = this.fplkp;
                EventHandler<wrhvi<Tuple<figwy, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    // Under heavy contention a pass may fail repeatedly, but each failure means
                    // some other add or remove on fplkp succeeded, so the threads as a group keep
                    // making progress.
                    current = Interlocked.CompareExchange(
                        ref this.fplkp,
                        (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // A removal that races an add on fplkp is retried against the list that already
            // contains the new handler, so neither change overwrites the other.
            remove
            {
                var current = this.fplkp;
                EventHandler<wrhvi<Tuple<figwy, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.fplkp,
                        (EventHandler<wrhvi<Tuple<figwy, xtecu>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// txgfy, hfcse and zxrtu all take an mcgws of xtecu; each stores its list separately, in
        /// aieor, xebxm and efuwu.
        /// </summary>
        public event EventHandler<mcgws<xtecu>> txgfy
        {
            add
            {
                var current = this.aieor;
                EventHandler<mcgws<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    // The cast is needed because Delegate.Combine returns the base Delegate type,
                    // while the exchange is typed to the field's handler type.
                    current = Interlocked.CompareExchange(
                        ref this.aieor,
                        (EventHandler<mcgws<xtecu>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // Delegate.Remove also returns the base type, hence the cast; when value is itself
            // multicast, it is removed only where its whole sequence appears contiguously in
            // aieor.
            remove
            {
                var current = this.aieor;
                EventHandler<mcgws<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.aieor,
                        (EventHandler<mcgws<xtecu>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// xhdpk and gjqyt share a handler type whose payload pairs an xtecu with a bool; their
        /// lists are kept in mepvg and axtco respectively.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<xtecu, bool>>> xhdpk
        {
            add
            {
                var current = this.mepvg;
                EventHandler<wrhvi<Tuple<xtecu, bool>>> snapshot;
                do
                {
                    snapshot = current;
                    // Example: mepvg holds A; adding B builds the new list A then B, and the
                    // exchange stores it only if mepvg still holds that same A instance.
                    current = Interlocked.CompareExchange(
                        ref this.mepvg,
                        (EventHandler<wrhvi<Tuple<xtecu, bool>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // Example: mepvg holds A, B, A; removing A takes out the last A and leaves A then B.
            remove
            {
                var current = this.mepvg;
                EventHandler<wrhvi<Tuple<xtecu, bool>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.mepvg,
                        (EventHandler<wrhvi<Tuple<xtecu, bool>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// gjqyt stores its subscribers in axtco; nothing in its accessors reads or writes mepvg.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<xtecu, bool>>> gjqyt
        {
            add
            {
                var current = this.axtco;
                EventHandler<wrhvi<Tuple<xtecu, bool>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.axtco,
                        (EventHandler<wrhvi<Tuple<xtecu, bool>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                // As in every accessor here, the read of axtco is a plain field read; the
                // exchange, not this read, decides whether the update lands.
                var current = this.axtco;
                EventHandler<wrhvi<Tuple<xtecu, bool>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.axtco,
                        (EventHandler<wrhvi<Tuple<xtecu, bool>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// hfcse keeps its list in xebxm, separate from txgfy and zxrtu despite the shared handler
        /// type.
        /// </summary>
        public event EventHandler<mcgws<xtecu>> hfcse
        {
            add
            {
                var current = this.xebxm;
                EventHandler<mcgws<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.xebxm,
                        (EventHandler<mcgws<xtecu>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // A removal does not disturb a raise that has already read xebxm, since that raise
            // works on the old delegate instance while the removal publishes a new one.
            remove
            {
                var current = this.xebxm;
                EventHandler<mcgws<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.xebxm,
                        (EventHandler<mcgws<xtecu>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// kzxbt and ajbem take a wrhvi of a single xtecu; their lists are eycgq and tbpej.
        /// </summary>
        public event EventHandler<wrhvi<xtecu>> kzxbt
        {
            add
            {
                var current = this.eycgq;
                EventHandler<wrhvi<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    // Multicast handlers run in the order they were combined, so a handler added
                    // here runs after every handler that was in eycgq when the exchange succeeded.
                    current = Interlocked.CompareExchange(
                        ref this.eycgq,
                        (EventHandler<wrhvi<xtecu>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                var current = this.eycgq;
                EventHandler<wrhvi<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.eycgq,
                        (EventHandler<wrhvi<xtecu>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// ajbem follows the same add and remove loop over tbpej.
        /// </summary>
        public event EventHandler<wrhvi<xtecu>> ajbem
        {
            add
            {
                var current = this.tbpej;
                EventHandler<wrhvi<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.tbpej,
                        (EventHandler<wrhvi<xtecu>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            // When tbpej is already null, Delegate.Remove returns null, the exchange compares null
            // with null and succeeds, and nothing changes.
            remove
            {
                var current = this.tbpej;
                EventHandler<wrhvi<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.tbpej,
                        (EventHandler<wrhvi<xtecu>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// wplkm delivers an mcgws holding a string paired with an xtecu; its list lives in gcouh.
        /// </summary>
        public event EventHandler<mcgws<Tuple<string, xtecu>>> wplkm
        {
            add
            {
                var current = this.gcouh;
                EventHandler<mcgws<Tuple<string, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.gcouh,
                        (EventHandler<mcgws<Tuple<string, xtecu>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                var current = this.gcouh;
                EventHandler<mcgws<Tuple<string, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.gcouh,
                        (EventHandler<mcgws<Tuple<string, xtecu>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// zowok carries the same string and xtecu pair, but wrapped in wrhvi, and uses nfzgl.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<string, xtecu>>> zowok
        {
            add
            {
                var current = this.nfzgl;
                EventHandler<wrhvi<Tuple<string, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.nfzgl,
                        (EventHandler<wrhvi<Tuple<string, xtecu>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                var current = this.nfzgl;
                EventHandler<wrhvi<Tuple<string, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.nfzgl,
                        (EventHandler<wrhvi<Tuple<string, xtecu>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// mkfzp passes two xtecu values as a pair in a wrhvi and keeps its handlers in vibeb.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<xtecu, xtecu>>> mkfzp
        {
            add
            {
                var current = this.vibeb;
                EventHandler<wrhvi<Tuple<xtecu, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.vibeb,
                        (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                var current = this.vibeb;
                EventHandler<wrhvi<Tuple<xtecu, xtecu>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.vibeb,
                        (EventHandler<wrhvi<Tuple<xtecu, xtecu>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// zxrtu is the third event taking an mcgws of xtecu; its list lives in efuwu.
        /// </summary>
        public event EventHandler<mcgws<xtecu>> zxrtu
        {
            add
            {
                var current = this.efuwu;
                EventHandler<mcgws<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.efuwu,
                        (EventHandler<mcgws<xtecu>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                var current = this.efuwu;
                EventHandler<mcgws<xtecu>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.efuwu,
                        (EventHandler<mcgws<xtecu>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }

        /// <summary>
        /// vwvwu reverses the order of umqsv's pair, with an xtecu first and a figwy second inside
        /// wrhvi, and stores its handlers in thsnj.
        /// </summary>
        public event EventHandler<wrhvi<Tuple<xtecu, figwy>>> vwvwu
        {
            add
            {
                var current = this.thsnj;
                EventHandler<wrhvi<Tuple<xtecu, figwy>>> snapshot;
                do
                {
                    snapshot = current;
                    current = Interlocked.CompareExchange(
                        ref this.thsnj,
                        (EventHandler<wrhvi<Tuple<xtecu, figwy>>>)Delegate.Combine(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }

            remove
            {
                var current = this.thsnj;
                EventHandler<wrhvi<Tuple<xtecu, figwy>>> snapshot;
                do
                {
                    snapshot = current;
                    // Like each remove above, this one ends only after its own exchange succeeds,
                    // so a caller returns from unsubscribing with thsnj already updated.
                    current = Interlocked.CompareExchange(
                        ref this.thsnj,
                        (EventHandler<wrhvi<Tuple<xtecu, figwy>>>)Delegate.Remove(snapshot, value),
                        snapshot);
                }
                while (!ReferenceEquals(current, snapshot));
            }
        }
    }
}
