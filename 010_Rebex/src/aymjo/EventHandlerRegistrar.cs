using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace aymjo
{
	/// <summary>
	/// Helper collection for storing event delegates.
	/// </summary>
	internal class EventHandlerRegistrar : IDisposable
    {
		/// <summary>
		/// One combined multicast delegate per key; a key with no handlers left may keep a null
		/// value.
		/// </summary>
		private readonly ConcurrentDictionary<object, Delegate> handlers;

		/// <summary>
		/// Initializes a new instance of the <see cref="EventHandlerRegistrar"/> class.
		/// </summary>
		public EventHandlerRegistrar()
        {
		    handlers = new ConcurrentDictionary<object, Delegate>();
        }

		/// <inheritdoc />
		public void Dispose()
        {
            handlers.Clear();
        }

		/// <summary>
		/// Store the handler so that it can be retrieved later on.
		/// It's not an actual C# event, it's just a helper to emulate the event behavior.
		/// </summary>
		public void Register(
			object eventKey,
			Delegate addHandler,
		    Action onStartedHandling = null)
        {
			if (onStartedHandling == null)
				onStartedHandling = () => { };

			if (eventKey == null)
				throw new ArgumentNullException("eventKey");

			if (addHandler == null)
				throw new ArgumentNullException("addHandler");

			var isFirst = AddHandler(eventKey, addHandler);
			if (isFirst)
				onStartedHandling();
		}

		/// <summary>
		/// Removes a stored event handler.
		/// It's not an actual C# event, it's just a helper to emulate the event behavior.
		/// </summary>
		public void Unregister(object eventKey, Delegate removeHandler, Action onStoppedHandling = null)
        {
			if (onStoppedHandling == null)
				onStoppedHandling = () => { };

			if (eventKey == null)
                throw new ArgumentNullException("eventKey");

            if (removeHandler == null)
                throw new ArgumentNullException("removeHandler");

            var isLast = RemoveHandler(eventKey, removeHandler);
            if (isLast)
                onStoppedHandling();
        }

		/// <summary>
		/// Get stored event handler.
		/// Read-only.
		/// </summary>
		public THandler GetHandler<THandler>(object eventKey)
			where THandler : class
		{
			if (eventKey == null)
				throw new ArgumentNullException("eventKey");

			var rem = GetHandler(eventKey);
			// Null when the key is absent, holds null, or the delegate is of another type.
			return rem as THandler;
		}

		// Copies the collection to build a snapshot.
		public IEnumerable<KeyValuePair<object, Delegate>> GetAll()
        {
		    // Returns an array copy, so callers can enumerate while other threads add or remove.
		    return handlers.ToArray();
        }

		/// <summary>
		/// Returns TRUE if there were no other delegates in the internal storage.
		/// </summary>
		private bool AddHandler(object eventKey, Delegate handler)
		{
			var isFirst = true;

			// The update lambda may run more than once under contention; isFirst keeps the value
			// from the run that was stored.
			handlers.AddOrUpdate(eventKey, handler, (thiskey, existingValue) =>
			{
				// A key whose handlers were all removed holds null, so adding again counts as
				// first.
				isFirst = existingValue == null;
				// ReSharper disable once PossibleNullReferenceException
				return Delegate.Combine(existingValue, handler);
			});

			return isFirst;
		}

		private Delegate GetHandler(object eventKey)
		{
			Delegate eventHandlers;

			// read-only method
			handlers.TryGetValue(eventKey, out eventHandlers);
			return eventHandlers;
		}

		/// <summary>
		/// Returns TRUE if there are no other delegates in the internal storage.
		/// </summary>
		private bool RemoveHandler(object eventKey, Delegate handler)
		{
			var isLast = false;

			// A missing key is added with null; isLast then stays false because the update lambda
			// does not run.
			handlers.AddOrUpdate(eventKey, (Delegate)null,
			                  (thiskey, existingValue) =>
			                  {
								  // Removes the last matching occurrence; removing a handler that
								  // is not present leaves the value unchanged.
								  var removalResult = Delegate.Remove(existingValue, handler);

								  isLast = removalResult == null;
								  return removalResult;
							  });

			return isLast;
		}
	}
}
