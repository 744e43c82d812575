/*
 * Declares the class's events with explicit add and remove accessors, each passing its own backing
 * delegate field by reference to one of two shared helpers. The helpers update that field without
 * a lock: they read it, build a new combined or reduced delegate, and publish it with a
 * compare-and-swap. If another thread changed the field in the meantime, they retry. This way
 * concurrent subscribing and unsubscribing never overwrite each other's changes.
 */
using System;
using System.Threading;

namespace swhhl
{
   internal abstract partial class twsmp : lynia, jqsat, fbpdf, ybjns, IDisposable, srpsr, phfgd, qcjop, IEquatable<twsmp>
   {
        #region Events

        /// <summary>
        /// Like every event below, subscription changes go only through the atomic helpers, so add
        /// and remove may run concurrently from any thread.
        /// </summary>
        public event EventHandler<zfupr<ntvjs>> guvlo
        {
            add { CombineHandler(ref anbvw, value); }
            remove { RemoveHandler(ref anbvw, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, bool>>> jpstl
        {
            add { CombineHandler(ref sumdm, value); }
            remove { RemoveHandler(ref sumdm, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, bool>>> ubuzu
        {
            add { CombineHandler(ref ygbtb, value); }
            remove { RemoveHandler(ref ygbtb, value); }
        }

        public event EventHandler<zfupr<ntvjs>> jrawa
        {
            add { CombineHandler(ref owpep, value); }
            remove { RemoveHandler(ref owpep, value); }
        }

        public event EventHandler<nnlvb<ntvjs>> oxtck
        {
            add { CombineHandler(ref otspa, value); }
            remove { RemoveHandler(ref otspa, value); }
        }

        public event EventHandler<nnlvb<ntvjs>> kporg
        {
            add { CombineHandler(ref ecbyc, value); }
            remove { RemoveHandler(ref ecbyc, value); }
        }

        public event EventHandler<zfupr<nmnsq<string, ntvjs>>> ccyin
        {
            add { CombineHandler(ref hjqil, value); }
            remove { RemoveHandler(ref hjqil, value); }
        }

        public event EventHandler<nnlvb<nmnsq<string, ntvjs>>> rcttu
        {
            add { CombineHandler(ref ucvxa, value); }
            remove { RemoveHandler(ref ucvxa, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> trjul
        {
            add { CombineHandler(ref eargl, value); }
            remove { RemoveHandler(ref eargl, value); }
        }

        public event EventHandler<zfupr<ntvjs>> hjwsl
        {
            add { CombineHandler(ref ygcbt, value); }
            remove { RemoveHandler(ref ygcbt, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> jtghx
        {
            add { CombineHandler(ref tkubx, value); }
            remove { RemoveHandler(ref tkubx, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, ghgjg>>> pfmnp
        {
            add { CombineHandler(ref evkda, value); }
            remove { RemoveHandler(ref evkda, value); }
        }

        public event EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> afeuq
        {
            add { CombineHandler(ref ullxz, value); }
            remove { RemoveHandler(ref ullxz, value); }
        }

        public event EventHandler<nnlvb<sghhr<ghgjg, ntvjs, ntvjs>>> yvcap
        {
            add { CombineHandler(ref ptjbl, value); }
            remove { RemoveHandler(ref ptjbl, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> qwrdz
        {
            add { CombineHandler(ref vyfem, value); }
            remove { RemoveHandler(ref vyfem, value); }
        }

        public event EventHandler<zfupr<nmnsq<ntvjs, ntvjs>>> ktgti
        {
            add { CombineHandler(ref fryck, value); }
            remove { RemoveHandler(ref fryck, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> krpvo
        {
            add { CombineHandler(ref divgn, value); }
            remove { RemoveHandler(ref divgn, value); }
        }

        public event EventHandler<nnlvb<nmnsq<ntvjs, ntvjs>>> hpkte
        {
            add { CombineHandler(ref twjlt, value); }
            remove { RemoveHandler(ref twjlt, value); }
        }

        public event EventHandler<zfupr<ntvjs>> ezxdp
        {
            add { CombineHandler(ref tmsch, value); }
            remove { RemoveHandler(ref tmsch, value); }
        }

        public event EventHandler<nnlvb<ntvjs>> azlsi
        {
            add { CombineHandler(ref papaf, value); }
            remove { RemoveHandler(ref papaf, value); }
        }

        public event EventHandler<nnlvb<ntvjs>> nixvy
        {
            add { CombineHandler(ref qezkx, value); }
            remove { RemoveHandler(ref qezkx, value); }
        }

        /// <summary>
        /// Atomically appends value to the delegate in field. Example: field holds A while two
        /// threads add B and C; one swap stores A+B, the other finds A+B instead of A, loops, and
        /// stores A+B+C.
        /// </summary>
        private static void CombineHandler<T>(ref T field, T value) where T : class
        {
            // Read once before the loop; after a failed swap, current already holds what the other
            // thread wrote, so the next attempt starts from it without rereading the field.
            T current = field;
            T seen;
            do
            {
                seen = current;
                // T is constrained only to class, so the casts must pass through object to reach
                // Delegate. Combine returns value itself when seen is null, so the first
                // subscriber becomes the whole list, and a null value leaves seen unchanged.
                T updated = (T)(object)Delegate.Combine((Delegate)(object)seen, (Delegate)(object)value);
                // CompareExchange writes updated only if field still references seen, and it
                // returns the value it found either way. The loop's != on a class-constrained T
                // compares references, so the loop ends exactly when this write took place.
                current = Interlocked.CompareExchange(ref field, updated, seen);
            }
            while (current != seen);
        }

        /// <summary>
        /// Mirrors CombineHandler with Delegate.Remove, which drops the last occurrence of value's
        /// invocation list. If value was never subscribed, the result is seen itself and the swap
        /// rewrites the same reference. Removing the only handler leaves field null.
        /// </summary>
        private static void RemoveHandler<T>(ref T field, T value) where T : class
        {
            T current = field;
            T seen;
            do
            {
                seen = current;
                T updated = (T)(object)Delegate.Remove((Delegate)(object)seen, (Delegate)(object)value);
                // Same retry rule as in CombineHandler: a concurrent change makes the swap fail,
                // and the removal is recomputed from the newer delegate.
                current = Interlocked.CompareExchange(ref field, updated, seen);
            }
            while (current != seen);
        }

        #endregion
    }
}
