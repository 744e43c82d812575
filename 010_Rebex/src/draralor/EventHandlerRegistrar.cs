using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace draralor
{
    /// <summary>
    ///     Registrar of  event  handlers  supporting  out-of-box  <see cref="IDisposable"/> pattern.
    /// </summary>
    internal class EventHandlerRegistrar : IDisposable
    {
        private readonly ConcurrentDictionary<object, Delegate> handlers;
        private static Action emptyAddCallback;
        private static Action emptyRemoveCallback;

        /// <summary>
        ///      Initializes a new instance of the <see cref="EventHandlerRegistrar"/> class.
        /// </summary>
        public EventHandlerRegistrar()
        {
            handlers = new ConcurrentDictionary<object, Delegate>();
        }

        /// <summary>
        ///     Removes all  registered event handlers.
        /// </summary>
        public void Dispose()
        {
            handlers.Clear();
        }

        /// <summary>
        ///     Registers event handler.
        /// </summary>
        /// <param name="key">Event key.</param>
        /// <param name="addHandler">Handler registrar method.</param>
        /// <param name="okHandler">Callback for  succesfull registration.</param>
        public void Register(object key, Delegate addHandler, Action okHandler = null)
        {
            // The empty callback is cached lazily in a static field; if two threads race here,
            // both simply build equivalent no-op delegates.
            okHandler = okHandler ??  (emptyAddCallback = emptyAddCallback ?? (() => { }));

            if (key == null)
            {
                throw new ArgumentNullException("eventKey");
            }
            if (addHandler == null)
            {
                throw new ArgumentNullException("addHandler");
            }

            var handlerRegistered = AddToRegistry(key, addHandler);
            if (handlerRegistered)
            {
                okHandler();
            }
        }

        /// <summary>
        ///     Deregisters event handler.
        /// </summary>
        /// <param name="key">Event key.</param>
        /// <param name="removeHandler">Handler deregistrar method.</param>   
        /// <param name="okHandler">Callback for  succesfull deregistration.</param>
        public void Unregister(object key, Delegate removeHandler, Action okHandler = null)
        {
            okHandler = okHandler ?? (emptyRemoveCallback = emptyRemoveCallback ?? (() => { }));

            if (key == null)
            {
                throw new ArgumentNullException("eventKey");
            }
            if (removeHandler == null)
            {
                throw new ArgumentNullException("removeHandler");
            }

            var cbOk = RemoveFromRegistry(key, removeHandler);
            if (cbOk)
            {
                okHandler();
            }
        }

        /// <summary>
        ///     Gets the handler for the given event key.
        /// </summary>
        /// <typeparam name="THandler">Delegate type of the handler.</typeparam>
        /// <param name="key">Key of the event.</param>
        /// <returns>Event handler watching the event.</returns>
        public THandler GetHandler<THandler>(object key) where THandler : class
        {
            if (key == null)
            {
                throw new ArgumentNullException("eventKey");
            }

            var handler = FindHandler(key);
            return (handler as THandler);
        }

        /// <summary>
        ///     Returns pairs (eventKey,eventHandler)
        /// </summary>
        /// <returns>All  event key -> event handler pairs.</returns>
        public IEnumerable<KeyValuePair<object, Delegate>> GetAll()
        {
            return handlers.ToArray();
        }

        /// <summary>
        ///     Registers event handler.
        /// </summary>
        /// <param name="key">Event key.</param>
        /// <param name="addHandler">Handler registrar method.</param>
        /// <returns>True for the first registration for the key/event.</returns>
        private bool AddToRegistry(object key, Delegate addHandler)
        {
            var detectChange = true;
            handlers.AddOrUpdate(
                key,
                addHandler,
                (eventKey, oldHandler) => {
                    // The update lambda can run more than once under contention. The last run sets
                    // the flag, and the flag is true only when the stored delegate was null, such
                    // as after an earlier full unregister.
                    detectChange = (oldHandler == null);
                    return Delegate.Combine(oldHandler, addHandler);
                    }
                );
            // Adding a new key leaves the flag true, so the first registration for a key reports
            // success.
            return detectChange;
        }

        /// <summary>
        ///     Gets the handler for the given key.
        /// </summary>
        /// <param name="key">Key of the event.</param>
        /// <returns>Delegate referring to some  handlers </returns>
        private Delegate FindHandler(object key)
        {
            Delegate handler;
            handlers.TryGetValue(key, out handler);
            return handler;
        }

        /// <summary>
        ///     Deregisters event handler.
        /// </summary>
        /// <param name="key">Event key.</param>
        /// <returns>True for last registration removed for the key/event</returns>
        private bool RemoveFromRegistry(object key, Delegate removeHandler)
        {
            var detectRemoved = false;
            handlers.AddOrUpdate(
                key,
                (Delegate)null,
                (eventKey, oldHandler) =>
                {
                    var newHandler = Delegate.Remove(oldHandler, removeHandler);
                    // Success means the last handler was removed. The key stays in the registry
                    // with a null value, so a later Register reports itself as first again.
                    detectRemoved = (newHandler == null);
                    return newHandler;
                }
                );
            return detectRemoved;
        }
    }
}
