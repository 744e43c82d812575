/*
 * Keeps one combined delegate per sender object in a concurrent dictionary, so callers can attach
 * and detach handlers and run setup or teardown work only at the edges. SetOnce combines a handler
 * into the sender's entry and runs its creator only when the entry was missing or held null.
 * UnsetOnce removes a handler and runs its destroyer only when nothing is left. Lookups return the
 * stored delegate cast to a requested type, and Dispose clears every entry.
 */
namespace grcdc
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    internal class DelegateRegistry : IDisposable
    {
        private readonly ConcurrentDictionary<object, Delegate> lazy_delegates;

        public DelegateRegistry()
        {
            lazy_delegates = new ConcurrentDictionary<object, Delegate>();
        }

        public void Dispose()
        {
            lazy_delegates.Clear();
        }

        public void SetOnce(object sender, Delegate __event, Action creator = null)
        {
            creator = creator ?? (() => { });
            if (sender == null) throw new ArgumentNullException(k.z(5654));
            if (__event == null) throw new ArgumentNullException(k.z(5741));

            // The creator runs once per change from no handler to some handler; for example, two
            // SetOnce calls for a new sender run it only on the first call.
            if (AddHandler(sender, __event))
                creator();
        }

        public void UnsetOnce(object sender, Delegate __event, Action destroyer = null)
        {
            destroyer = destroyer ?? (() => { });
            if (sender == null) throw new ArgumentNullException(k.z(5654));
            if (__event == null) throw new ArgumentNullException(k.z(5730));

            if (RemoveHandler(sender, __event))
                destroyer();
        }

        public THandler get_handler<THandler>(object sender) where THandler : class
        {
            if (sender == null) throw new ArgumentNullException(k.z(5654));

            // Returns null when the sender has no entry or when the stored delegate is not a
            // THandler.
            return (GetHandler(sender) as THandler);
        }

        public IEnumerable<KeyValuePair<object, Delegate>> get_handlers()
        {
            // Entries left holding null after their last handler was removed are filtered out, and
            // ToArray hands back a snapshot.
            return lazy_delegates.Where(o => (o.Value != null)).ToArray();
        }

        private bool AddHandler(object sender, Delegate __event)
        {
            var added = true;

            lazy_delegates.AddOrUpdate(
                sender,
                __event,
                (key, existing) => {
                    // A key that is not yet present never reaches this factory, so it keeps the
                    // initial true. ConcurrentDictionary may run this factory more than once under
                    // contention, and the flag reflects the last run.
                    added = (existing == null);
                    return Delegate.Combine(existing, __event);
                });

            return added;
        }

        private Delegate GetHandler(object sender)
        {
            Delegate a;
            lazy_delegates.TryGetValue(sender, out a);
            return a;
        }

        private bool RemoveHandler(object sender, Delegate __event)
        {
            var removed = false;

            lazy_delegates.AddOrUpdate(
                sender,
                (Delegate)null,
                (key, existing) => {
                    // A missing key is stored as null and reports false. Delegate.Remove returns
                    // null once the last handler is gone, and only that case reports true.
                    var result = Delegate.Remove(existing, __event);
                    removed = result == null;
                    return result;
                });

            return removed;
        }
    }
}
