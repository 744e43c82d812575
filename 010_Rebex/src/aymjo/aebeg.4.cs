/*
 * Thread-safe subscribe and unsubscribe accessors for a set of events whose payloads pair a ghsrh
 * node with Rebex.IO.FileSystem time info, attributes, node type or a long value. Every accessor
 * sends its handler to one of two shared helpers along with its own delegate field, so all events
 * follow the same lock-free update rule. Raising these events is not done here.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace aymjo {
    internal abstract partial class aebeg: cuxuu, ejbpv, cjebi, tyaqu, System.IDisposable, cukxo, royzz, waxvl, System.IEquatable<aebeg> {
        /// <summary>
        /// Lock-free add: build a new combined delegate from the value last read, then publish it
        /// only if the field still holds that value. If two threads add at once, for example both
        /// read null and B publishes b first, then A's swap sees b instead of null, fails, and
        /// retries by combining b with a, so no handler is lost.
        /// </summary>
        private static void AddHandler<T>(ref T handlers, T value) where T : class {
            T current = handlers;
            T previous;
            do {
                previous = current;
                // The casts go through object because a class-constrained T cannot be cast
                // straight to Delegate. Delegate.Combine(null, value) returns value, so the first
                // subscription needs no special case.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value);
                // CompareExchange returns what the field held before the call, and the swap
                // happened only when that equals previous. Any other result becomes the new
                // starting point for the next try.
                current = Interlocked.CompareExchange(ref handlers, combined, previous);
            } while ((object)current != (object)previous);
        }

        /// <summary>
        /// Same retry loop as the add helper. Delegate.Remove leaves the list unchanged when value
        /// is not subscribed, and gives null once the last handler is removed.
        /// </summary>
        private static void RemoveHandler<T>(ref T handlers, T value) where T : class {
            T current = handlers;
            T previous;
            do {
                previous = current;
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
                current = Interlocked.CompareExchange(ref handlers, remaining, previous);
            } while ((object)current != (object)previous);
        }

        /// <summary>
        /// Each event owns its own backing field, so adding to one event never retries against
        /// changes to another.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>> udhha {
            add { AddHandler(ref tjnwo, value); }
            remove { RemoveHandler(ref tjnwo, value); }
        }
        public event System.EventHandler<fwdma<ghsrh>> yxcxp {
            add { AddHandler(ref dhctv, value); }
            remove { RemoveHandler(ref dhctv, value); }
        }
        public event System.EventHandler<hndlh<ghsrh>> tweld {
            add { AddHandler(ref huogb, value); }
            remove { RemoveHandler(ref huogb, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, long>>> wcjiz {
            add { AddHandler(ref fbhki, value); }
            remove { RemoveHandler(ref fbhki, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, long>>> dmayf {
            add { AddHandler(ref sjwis, value); }
            remove { RemoveHandler(ref sjwis, value); }
        }
        public event System.EventHandler<hndlh<ghsrh>> avkhy {
            add { AddHandler(ref jipbp, value); }
            remove { RemoveHandler(ref jipbp, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> bdesb {
            add { AddHandler(ref dcrjc, value); }
            remove { RemoveHandler(ref dcrjc, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeAttributes>>> bkmoh {
            add { AddHandler(ref jwmnk, value); }
            remove { RemoveHandler(ref jwmnk, value); }
        }
        public event System.EventHandler<hndlh<ghsrh>> qfehd {
            add { AddHandler(ref zlzhe, value); }
            remove { RemoveHandler(ref zlzhe, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>> oylwh {
            add { AddHandler(ref pguoo, value); }
            remove { RemoveHandler(ref pguoo, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeTimeInfo>>> neslv {
            add { AddHandler(ref fmnob, value); }
            remove { RemoveHandler(ref fmnob, value); }
        }
        public event System.EventHandler<hndlh<ghsrh>> nmwlt {
            add { AddHandler(ref erqoq, value); }
            remove { RemoveHandler(ref erqoq, value); }
        }
        /// <summary>
        /// The payload tuple holds a node, its NodeType and a sequence of further nodes.
        /// </summary>
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ghsrh>>>> iuamf {
            add { AddHandler(ref nembd, value); }
            remove { RemoveHandler(ref nembd, value); }
        }
        public event System.EventHandler<fwdma<System.Tuple<ghsrh, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<ghsrh>>>> ubkqn {
            add { AddHandler(ref graqq, value); }
            remove { RemoveHandler(ref graqq, value); }
        }
    }
}
