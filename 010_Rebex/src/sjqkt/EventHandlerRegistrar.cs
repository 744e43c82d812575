/*
 * Keeps one multicast delegate per event key, combining handlers on Register and removing them on
 * Unregister. It reports each change between empty and non-empty through optional callbacks, so a
 * caller can attach or detach an underlying event only once. GetHandler reads the current combined
 * delegate, and GetAll snapshots the keys that still hold handlers.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace sjqkt
{
    internal class EventHandlerRegistrar : IDisposable
    {
        private readonly ConcurrentDictionary<object, Delegate> handlers;

        public EventHandlerRegistrar()
        {
            this.handlers = new ConcurrentDictionary<object, Delegate>();
        }

        public void Dispose()
        {
            this.handlers.Clear();
        }

        public void Register(object eventKey, Delegate handler, Action onFirstAdded = null)
        {
            // A no-op default lets the transition check below call the callback without a null
            // test.
            onFirstAdded ??= delegate { };
            if (eventKey == null)
                throw new ArgumentNullException("eventKey");
            if (handler == null)
                throw new ArgumentNullException("addHandler");
            // Fires only when the key had no entry, or held null, before this handler was combined
            // in.
            if (this.CombineHandler(eventKey, handler))
                onFirstAdded();
        }

        public void Unregister(object eventKey, Delegate handler, Action onLastRemoved = null)
        {
            onLastRemoved ??= delegate { };
            if (eventKey == null)
                throw new ArgumentNullException("eventKey");
            if (handler == null)
                throw new ArgumentNullException("removeHandler");
            // Fires when the handler removed was the last one. Removing from a key whose value is
            // already null also gives null and fires it, but an absent key does not.
            if (this.RemoveHandler(eventKey, handler))
                onLastRemoved();
        }

        public THandler GetHandler<THandler>(object eventKey) where THandler : class
        {
            if (eventKey == null)
                throw new ArgumentNullException("eventKey");
            // Yields null both when the key is missing and when the stored delegate is not a
            // THandler.
            return this.GetHandler(eventKey) as THandler;
        }

        public System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<object, Delegate>> GetAll()
        {
            // ToArray copies the matching pairs, so callers get a fixed snapshot rather than a
            // live view.
            return this.handlers.Where(kv => kv.Value != null).ToArray();
        }

        private bool CombineHandler(object eventKey, Delegate handler)
        {
            // Stays true when the key is absent, because AddOrUpdate then stores handler directly
            // and never runs the update lambda.
            bool wasEmpty = true;
            this.handlers.AddOrUpdate(eventKey, handler, (k, oldVal) =>
            {
                // Under contention the lambda can run more than once, and the flag keeps the value
                // from the last run, whose result is the one stored.
                wasEmpty = oldVal == null;
                return Delegate.Combine(oldVal, handler);
            });
            return wasEmpty;
        }

        private Delegate GetHandler(object eventKey)
        {
            this.handlers.TryGetValue(eventKey, out var handler);
            return handler;
        }

        private bool RemoveHandler(object eventKey, Delegate handler)
        {
            bool wasEmpty = false;
            // Removal never deletes the key: an absent key is added with null and an emptied key
            // keeps a null value, which is why GetAll filters out null entries.
            this.handlers.AddOrUpdate(eventKey, (Delegate)null, (k, oldVal) =>
            {
                Delegate delCombined = Delegate.Remove(oldVal, handler);
                // Delegate.Remove returns null once no invocation list entries remain, e.g.
                // removing h from a value that holds only h.
                wasEmpty = delCombined == null;
                return delCombined;
            });
            return wasEmpty;
        }
    }
}
