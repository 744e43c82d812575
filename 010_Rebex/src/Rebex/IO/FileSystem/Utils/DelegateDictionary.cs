using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Utils
{
    /// <summary>
    /// A dictionary of delegate chains keyed by event.
    /// </summary>
    internal class DelegateDictionary : IDisposable
    {
        /// <summary>
        /// Maps an event key to its combined delegate chain; a key may remain with a null value
        /// after its last handler is removed.
        /// </summary>
        private readonly ConcurrentDictionary<object, Delegate> handlers;


        public DelegateDictionary()
        {
            handlers = new ConcurrentDictionary<object, Delegate>();
        }

        #region IDisposable

        /// <summary>
        /// Only drops the handlers; nothing is invoked and the instance stays usable afterwards.
        /// </summary>
        public void Dispose()
        {
            handlers.Clear();
        }

        #endregion


        /// <summary>
        /// Add a handler to the delegate chain of the key and invoke the action when it is the first handler of the key.
        /// </summary>
        public void AddHandler(object eventKey, Delegate handler, Action onFirstAdded = null)
        {
            Action action = onFirstAdded;

            // Substitutes a no-op so the callback can be invoked without a null check.
            if (onFirstAdded == null)
            {
                action = delegate
                {
                };
            }

            onFirstAdded = action;

            if (eventKey == null)
            {
                throw new ArgumentNullException("eventKey");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("addHandler");
            }

            // The callback runs outside the dictionary update, so it may still run more than once
            // when several threads add at once.
            var isFirst = Combine(eventKey, handler);
            if (isFirst)
            {
                onFirstAdded();
            }
        }

        /// <summary>
        /// Remove a handler from the delegate chain of the key and invoke the action when no handler of the key remains.
        /// </summary>
        public void RemoveHandler(object eventKey, Delegate handler, Action onLastRemoved = null)
        {
            Action action = onLastRemoved;

            if (onLastRemoved == null)
            {
                action = delegate
                {
                };
            }

            onLastRemoved = action;

            if (eventKey == null)
            {
                throw new ArgumentNullException("eventKey");
            }
            if (handler == null)
            {
                throw new ArgumentNullException("removeHandler");
            }

            var isEmpty = Remove(eventKey, handler);
            if (isEmpty)
            {
                onLastRemoved();
            }
        }

        /// <summary>
        /// Gets a typed delegate chain of the key.
        /// </summary>
        public T GetHandler<T>(object eventKey) where T : class
        {
            if (eventKey == null)
            {
                throw new ArgumentNullException("eventKey");
            }

            var handler = Find(eventKey);
            return handler as T;
        }

        /// <summary>
        /// Gets a list of events with delegates.
        /// </summary>
        public IEnumerable<KeyValuePair<object, Delegate>> GetHandlers()
        {
            // Returns a snapshot, so callers may enumerate while handlers are added or removed.
            return this.handlers.ToArray();
        }


        /// <summary>
        /// Returns true when the key was absent or held a null chain, that is when this handler
        /// starts a new chain.
        /// </summary>
        private bool Combine(object eventKey, Delegate handler)
        {
            bool isFirst = true;

            this.handlers.AddOrUpdate(eventKey, handler, (key, value) =>
            {
                // A key whose handlers were all removed keeps a null value, so it counts as first
                // again.
                isFirst = value == null;

                // Delegate.Combine with a null first argument returns the handler itself.
                return Delegate.Combine(value, handler);
            });

            return isFirst;
        }

        private Delegate Find(object eventKey)
        {
            Delegate handler;
            this.handlers.TryGetValue(eventKey, out handler);

            return handler;
        }

        /// <summary>
        /// Returns true only when an existing chain becomes empty; removing from an absent key
        /// stores null and reports false.
        /// </summary>
        private bool Remove(object eventKey, Delegate handler)
        {
            bool isEmpty = false;

            // An absent key gets a null entry instead of being skipped; that entry is later
            // treated as empty by Combine.
            this.handlers.AddOrUpdate(eventKey, (Delegate)null, (key, value) =>
            {
                // Removes only the last occurrence of the handler; if it is not in the chain the
                // chain is returned unchanged.
                var remaining = Delegate.Remove(value, handler);

                isEmpty = remaining == null;

                return remaining;
            });

            return isEmpty;
        }
    }
}
