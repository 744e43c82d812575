/*
 * Keeps one multicast delegate per event key and reports when a key gains its first handler or
 * loses its last. AddHandler and RemoveHandler combine or remove through the bynag update callback
 * and call onChanged only on those transitions, while GetHandler and GetHandlers read what is
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace swhhl
{
    internal class EventHandlerStore : IDisposable
    {
        /// <summary>
        /// key:event key, value: delegate
        /// </summary>
        private readonly bynag<object, Delegate> handlers;

        public EventHandlerStore()
        {
            handlers = new bynag<object, Delegate>();
        }

        public void Dispose()
        {
            handlers.Clear();
        }

        /// <param name="eventKey">unique event/delegate key</param>
        /// <param name="addHandler">added event</param>
        /// <param name="onChanged">event added ui (changed) callback</param>
        public void AddHandler(object eventKey, Delegate addHandler, gjscr onChanged = null)
        {
            onChanged = onChanged ?? (() => { });
            if (eventKey == null) throw new ArgumentNullException("eventKey");
            if (addHandler == null) throw new ArgumentNullException("addHandler");

            // Example: adding A to an empty key fires onChanged; adding B afterwards stores A+B
            // and does not.
            if (TryCombine(eventKey, addHandler))
            {
                onChanged();
            }
        }

        /// <param name="eventKey">unique event/delegate key</param>
        /// <param name="removeHandler">removed event</param>
        /// <param name="onChanged">event removed ui (changed) callback</param>
        public void RemoveHandler(object eventKey, Delegate removeHandler, gjscr onChanged = null)
        {
            onChanged = onChanged ?? (() => { });
            if (eventKey == null) throw new ArgumentNullException("eventKey");
            if (removeHandler == null) throw new ArgumentNullException("removeHandler");

            // Example: with A+B stored, removing B leaves A and no callback; removing A leaves
            // null and fires onChanged.
            if (TryRemove(eventKey, removeHandler))
            {
                onChanged();
            }
        }

        /// <summary>
        /// Returns null when the key is absent, holds null, or holds a delegate that is not a
        /// THandler.
        /// </summary>
        public THandler GetHandler<THandler>(object eventKey) where THandler : class
        {
            if (eventKey == null) throw new ArgumentNullException("eventKey");
            return Find(eventKey) as THandler;
        }

        /// <summary>
        /// Returns an array copy, so later changes to the store do not affect the caller's
        /// enumeration.
        /// </summary>
        public IEnumerable<KeyValuePair<object, Delegate>> GetHandlers()
        {
            return handlers.Where(pair => pair.Value != null).ToArray();
        }

        /// <summary>
        /// added starts true so that a path where qguxh stores handler without calling the update
        /// lambda counts as a first handler. Delegate.Combine throws when the stored delegate and
        /// handler differ in type, so one key must keep one delegate type.
        /// </summary>
        bool TryCombine(object eventKey, Delegate handler)
        {
            var added = true;
            handlers.qguxh(eventKey, handler, (_, value) =>
                 {
                     // hazyrky haly boş bolsa, ýagny elde etelip edilmedi bolsa added true boldy
                     added = value == null;
                     return Delegate.Combine(value, handler);
                 });

            return added;
        }

        Delegate Find(object eventKey)
        {
            Delegate value = null;
            handlers.TryGetValue(eventKey, out value);

            return value;
        }

        /// <summary>
        /// Delegate.Remove drops the last occurrence of handler's invocation list and returns the
        /// original when it is absent, so an unknown handler leaves the entry unchanged and reports
        /// false. removed is true whenever nothing is left, including when the stored value was
        /// already null.
        /// </summary>
        bool TryRemove(object eventKey, Delegate handler)
        {
            var removed = false;
            handlers.qguxh(eventKey, null, (_, value) =>
            {
                var refined = Delegate.Remove(value, handler);

                removed = refined == null;

                return refined;
            });

            return removed;
        }
    }
}
