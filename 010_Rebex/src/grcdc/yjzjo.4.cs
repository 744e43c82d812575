/*
 * Declares thirteen events on yjzjo, each with its own delegate field and add/remove accessors
 * that change that field through a lock-free compare-and-swap loop instead of a lock. Each
 * accessor reads the field and builds a new combined or reduced delegate from that snapshot. It
 * then publishes the new delegate only if the field still holds the snapshot, and otherwise
 * retries against the newer value. Because delegates are immutable, a delegate already read from a
 * field is never altered by a later add or remove. The events differ only in their argument types:
 * mcgws or wrhvi wrapping an xtecu, alone or in a tuple with jpzxs, string, object or mcied.
 */
namespace grcdc
{
    internal abstract partial class yjzjo : ntajn, ecrjh, vwbjm, xiirb, System.IDisposable, rsesy, qmodx, hchbx, System.IEquatable<yjzjo>
    {
        /// <summary>
        /// Event with mcgws arguments over an (xtecu, jpzxs) tuple, stored in ystub; when the last
        /// handler is removed, Delegate.Remove returns null, so ystub goes back to null.
        /// </summary>
        public event System.EventHandler<mcgws<System.Tuple<xtecu, jpzxs>>> sgdlb
        {
            add
            {
                // The field is read once before the loop; each retry reuses the value
                // CompareExchange returned, so a retry does not read the field again.
                var handler = ystub;
                while (true)
                {
                    var snapshot = handler;
                    // Combine returns a new Delegate, hence the cast; if snapshot is null it
                    // returns value itself, and if value is null it returns snapshot, so the swap
                    // then changes nothing.
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, jpzxs>>>)System.Delegate.Combine(snapshot, value);
                    // CompareExchange stores updated only if ystub still references snapshot, and
                    // in every case returns what ystub held at that moment.
                    handler = System.Threading.Interlocked.CompareExchange(ref ystub, updated, snapshot);
                    // Example: thread A reads H1 and thread B swaps in H2 first; A's
                    // CompareExchange returns H2, not H1, so A loops and combines onto H2, and B's
                    // handler is kept.
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = ystub;
                while (true)
                {
                    var snapshot = handler;
                    // Remove takes out the last occurrence of value's invocation list; if value
                    // was never added it returns snapshot itself, and the swap succeeds without
                    // any change.
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, jpzxs>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ystub, updated, snapshot);
                    // ReferenceEquals avoids the delegate == operator, which compares invocation
                    // lists by value; only the exact object that was read counts as an unchanged
                    // field.
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Same pattern for wrhvi arguments over an (xtecu, jpzxs) tuple, stored in lnxah.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, jpzxs>>> viwzq
        {
            add
            {
                var handler = lnxah;
                while (true)
                {
                    var snapshot = handler;
                    // Adding the same handler twice puts it in the list twice, so it runs twice
                    // each time the list is invoked.
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, jpzxs>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref lnxah, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = lnxah;
                while (true)
                {
                    var snapshot = handler;
                    // One removal then takes out only the most recently added copy; the earlier
                    // copy stays subscribed.
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, jpzxs>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref lnxah, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with wrhvi&lt;xtecu&gt; arguments, kept in djdaw.
        /// </summary>
        public event System.EventHandler<wrhvi<xtecu>> yczly
        {
            add
            {
                var handler = djdaw;
                // The loop only repeats while other threads change djdaw between the read and the
                // swap; it never blocks.
                while (true)
                {
                    var snapshot = handler;
                    // The combined list keeps snapshot's handlers first and value's after them, so
                    // handlers run in the order they were added.
                    var updated = (System.EventHandler<wrhvi<xtecu>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref djdaw, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = djdaw;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<xtecu>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref djdaw, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with mcgws arguments over an (xtecu, string) tuple, kept in vyflw.
        /// </summary>
        public event System.EventHandler<mcgws<System.Tuple<xtecu, string>>> lhdkg
        {
            add
            {
                var handler = vyflw;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, string>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref vyflw, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = vyflw;
                while (true)
                {
                    var snapshot = handler;
                    // A multicast value is removed only as a contiguous run matching its whole
                    // list; if it is not found that way, vyflw is left as it was.
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, string>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref vyflw, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with wrhvi arguments over an (xtecu, string, object) tuple, kept in ozrwe.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>> zpenn
        {
            add
            {
                var handler = ozrwe;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>>)System.Delegate.Combine(snapshot, value);
                    // On failure the returned value becomes the next snapshot, so the next Combine
                    // starts from the latest list.
                    handler = System.Threading.Interlocked.CompareExchange(ref ozrwe, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = ozrwe;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ozrwe, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Same argument type as zpenn but its own field cuxkf, so subscribing here leaves ozrwe
        /// untouched.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>> zczil
        {
            add
            {
                var handler = cuxkf;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref cuxkf, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = cuxkf;
                while (true)
                {
                    var snapshot = handler;
                    // Removing from a null cuxkf returns null, so unsubscribing before any
                    // subscription has no effect.
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref cuxkf, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with mcgws arguments over an (xtecu, string, object) tuple, kept in cqvij.
        /// </summary>
        public event System.EventHandler<mcgws<System.Tuple<xtecu, string, object>>> uakkn
        {
            add
            {
                var handler = cqvij;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, string, object>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref cqvij, updated, snapshot);
                    // Breaking only on success means every add lands in cqvij exactly once, even
                    // under contention.
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = cqvij;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, string, object>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref cqvij, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Third event with the zpenn argument type, with its own field iquji.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>> mgikp
        {
            add
            {
                var handler = iquji;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref iquji, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = iquji;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string, object>>>)System.Delegate.Remove(snapshot, value);
                    // If another thread removed the same handler first, this Remove finds nothing
                    // more to take out, or only a duplicate copy, and the swap still succeeds.
                    handler = System.Threading.Interlocked.CompareExchange(ref iquji, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with wrhvi arguments over an (xtecu, string) tuple, kept in avqws.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, string>>> zngzr
        {
            add
            {
                var handler = avqws;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref avqws, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = avqws;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, string>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref avqws, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with mcgws arguments over an (xtecu, mcied) tuple, kept in hoeyn.
        /// </summary>
        public event System.EventHandler<mcgws<System.Tuple<xtecu, mcied>>> bodzx
        {
            add
            {
                var handler = hoeyn;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, mcied>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref hoeyn, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = hoeyn;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<System.Tuple<xtecu, mcied>>>)System.Delegate.Remove(snapshot, value);
                    // Swapping in the reduced list replaces hoeyn as a whole; a delegate that was
                    // read from hoeyn earlier still holds the old list.
                    handler = System.Threading.Interlocked.CompareExchange(ref hoeyn, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with wrhvi arguments over an (xtecu, mcied) tuple, kept in kdoon.
        /// </summary>
        public event System.EventHandler<wrhvi<System.Tuple<xtecu, mcied>>> gffoj
        {
            add
            {
                var handler = kdoon;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, mcied>>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref kdoon, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = kdoon;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<System.Tuple<xtecu, mcied>>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref kdoon, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Same argument type as yczly, with its own field kpjjg.
        /// </summary>
        public event System.EventHandler<wrhvi<xtecu>> yrwqb
        {
            add
            {
                var handler = kpjjg;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<xtecu>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref kpjjg, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = kpjjg;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<wrhvi<xtecu>>)System.Delegate.Remove(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref kpjjg, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }

        /// <summary>
        /// Event with mcgws&lt;xtecu&gt; arguments, kept in gtvpr.
        /// </summary>
        public event System.EventHandler<mcgws<xtecu>> fszhe
        {
            add
            {
                var handler = gtvpr;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<xtecu>>)System.Delegate.Combine(snapshot, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref gtvpr, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
            remove
            {
                var handler = gtvpr;
                while (true)
                {
                    var snapshot = handler;
                    var updated = (System.EventHandler<mcgws<xtecu>>)System.Delegate.Remove(snapshot, value);
                    // As in every remove accessor, a null result means no handlers are left and
                    // gtvpr is set to null.
                    handler = System.Threading.Interlocked.CompareExchange(ref gtvpr, updated, snapshot);
                    if (ReferenceEquals(handler, snapshot)) break;
                }
            }
        }
    }
}
