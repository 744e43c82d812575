/*
 * A handle for one callback registered with a uauzs source. It holds either a plain action or an
 * action with its state, plus an id from a shared counter. lyjvc runs whichever delegate is set,
 * and Dispose asks the source to remove the handle from its list. Equality uses only the id and
 * source, so the source's List.Remove can find the stored entry when given any copy of the handle.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace idwzl
{
    /// <summary>
    /// Represents a callback delegate that has been registered with a <see cref="T:idwzl.hyohg"/>.
    /// </summary>
    [DebuggerStepThrough]
    internal struct spnbm : IDisposable, IEquatable<spnbm>
    {
        [oasrs] private uauzs source;
        [oasrs] private object state;
        [oasrs] private System.Action action;
        [oasrs] private Action<object> actionWithState;
        [oasrs] private int id;

        /// <summary>
        /// Incremented before each use, so the first id is 2, and only a default handle has id 0
        /// until the counter wraps. Interlocked keeps ids distinct when callbacks are registered
        /// from several threads.
        /// </summary>
        private static int idCounter = 1;

        internal spnbm(System.Action callback, uauzs tokenSource)
        {
            actionWithState = null;
            action = callback;
            state = null;
            id = Interlocked.Increment(ref idCounter);
            source = tokenSource;
        }

        internal spnbm(System.Action<object> callback, object state, uauzs tokenSource)
        {
            action = null;
            actionWithState = callback;
            this.state = state;
            id = Interlocked.Increment(ref idCounter);
            source = tokenSource;
        }

        /// <summary>
        /// The delegates are set only by a constructor; a default handle has both delegates null,
        /// so this must not be called on it.
        /// </summary>
        internal void lyjvc()
        {
            if (action != null)
            {
                action();
            }
            else
            {
                actionWithState(state);
            }
        }

        /// <summary>
        /// Disposes of the registration and unregisters the target callback from the associated
        /// <see cref="T:idwzl.hyohg"/>.
        /// </summary>
        public void Dispose()
        {
            if (source != null)
            {
                // Disposing twice, or disposing a copy, is harmless because the second Remove
                // finds nothing.
                source.wnpex(this);
            }
        }

        #region IEquatable Members

        public bool Equals(spnbm other)
        {
            return id == other.id &&
                   object.Equals(source, other.source);
        }

        public override bool Equals(object obj)
        {
            if (object.ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is spnbm && Equals((spnbm) obj);
        }

        public override int GetHashCode()
        {
            return id*397 ^ (source != null ? source.GetHashCode() : 0);
        }

        public static bool operator ==(spnbm left, spnbm right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(spnbm left, spnbm right)
        {
            return !left.Equals(right);
        }

        #endregion
    }
}
