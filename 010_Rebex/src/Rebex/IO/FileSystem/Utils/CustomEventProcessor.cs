using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Utils
{
	/// <summary>
	/// A generator for custom events.
	/// </summary>
	internal class CustomEventProcessor : IDisposable
	{
		/// <summary>
		/// A dictionary with events stored.
		/// </summary>
		private readonly ConcurrentDictionary<object, Delegate> events;

		/// <summary>
		/// Shared across all instances and set lazily without locking; a race only assigns the same
		/// no-op method twice.
		/// </summary>
		private static Action defaultAddedAction;

		private static Action defaultRemovedAction;

		/// <summary>
		/// Initializes a new instance of the <see cref="CustomEventProcessor"/> class.
		/// </summary>
		public CustomEventProcessor()
		{
			this.events = new ConcurrentDictionary<object, Delegate>();
		}

		/// <summary>
		/// Deinitialize dictionary with all events.
		/// </summary>
		public void Dispose()
		{
			events.Clear();
		}

		/// <summary>
		/// Connects a new or existing event with the specified name.
		/// </summary>
		/// <param name="eventKey">Name of the event.</param>
		/// <param name="addHandler">The delegate holding a new event handler to be connected.</param>
		/// <param name="onChangedAction">An action to be run when the first handler of the event is connected.
		/// <c>null</c> if nothing should be done.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="eventKey"/> or
		/// <paramref name="addHandler"/> are <c>null</c>.</exception>
		public void AddHandler(object eventKey, Delegate addHandler, Action onChangedAction = null)
		{
			// The default is filled in before arguments are checked, so the first call sets the
			// shared field even when it then throws.
			if (onChangedAction == null)
			{
				if (CustomEventProcessor.defaultAddedAction == null)
				{
					CustomEventProcessor.defaultAddedAction = DoNothingOnAdded;
				}

				onChangedAction = CustomEventProcessor.defaultAddedAction;
			}
			if (eventKey == null)
				throw new ArgumentNullException("eventKey");
			if (addHandler == null)
				throw new ArgumentNullException("addHandler");

			// The first-handler callback runs outside the dictionary update, after the combined
			// delegate is stored.
			var isFirst = this.CombineHandler(eventKey, addHandler);
			if (isFirst)
				onChangedAction();
		}

		/// <summary>
		/// Disconnects existing event handler.
		/// </summary>
		/// <param name="eventKey">Name of the event.</param>
		/// <param name="removeHandler">The delegate holding an event handler to be disconnected.</param>
		/// <param name="onChangedAction">An action to be run when the last handler of the event is disconnected.
		/// <c>null</c> if nothing should be done.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="eventKey"/> or
		/// <paramref name="removeHandler"/> are <c>null</c>.</exception>
		public void RemoveHandler(object eventKey, Delegate removeHandler, Action onChangedAction = null)
		{
			if (onChangedAction == null)
			{
				if (CustomEventProcessor.defaultRemovedAction == null)
				{
					CustomEventProcessor.defaultRemovedAction = DoNothingOnRemoved;
				}

				onChangedAction = CustomEventProcessor.defaultRemovedAction;
			}
			if (eventKey == null)
				throw new ArgumentNullException("eventKey");
			if (removeHandler == null)
				throw new ArgumentNullException("removeHandler");

			// When the key is missing, AddOrUpdate stores null and no update runs, so IsLast stays
			// false and no callback fires.
			var isLast = this.SubtractHandler(eventKey, removeHandler);
			if (isLast)
				onChangedAction();
		}

		/// <summary>
		/// Creates a delegate of type <typeparamref name="T"/>, connecting all handlers
		/// assigned to event with the specified name.
		/// </summary>
		/// <typeparam name="T">A type of the delegate to be returned.</typeparam>
		/// <param name="eventKey">Name of the event.</param>
		/// <returns>Delegate of type <typeparamref name="T"/> or <c>null</c> if no event
		/// with the specified name exists.</returns>
		/// <exception cref="System.ArgumentNullException"> <paramref name="eventKey"/> is <c>null</c>.</exception>
		public T GetEvent<T>(object eventKey) where T : class
		{
			if (eventKey == null)
				throw new ArgumentNullException("eventKey");

			return GetHandler(eventKey) as T;
		}

		public IEnumerable<KeyValuePair<object, Delegate>> GetEvents()
		{
			// A snapshot array is returned so callers can enumerate while handlers are added or
			// removed on other threads.
			return events.ToArray();
		}

		private bool CombineHandler(object eventKey, Delegate handler)
		{
			var operation = new CombineOperation();
			operation.Handler = handler;

			operation.IsFirst = true;

			// The new handler is stored as is when the key is new; in that case Update does not
			// run and IsFirst keeps the preset true.
			var combined = this.events.AddOrUpdate(eventKey, operation.Handler, operation.Update);
			return operation.IsFirst;
		}

		private Delegate GetHandler(object eventKey)
		{
			Delegate handler;
			var found = this.events.TryGetValue(eventKey, out handler);
			return handler;
		}

		private bool SubtractHandler(object eventKey, Delegate handler)
		{
			var operation = new RemoveOperation();
			operation.Handler = handler;

			// Preset to false so a missing key, where no update runs, counts as not last.
			operation.IsLast = false;

			// A null left after removal stays in the dictionary under its key rather than being
			// removed, and GetEvent then returns null.
			var remaining = this.events.AddOrUpdate(eventKey, (Delegate)null, operation.Update);
			return operation.IsLast;
		}

		private static void DoNothingOnAdded()
		{
		}

		private static void DoNothingOnRemoved()
		{
		}

		/// <summary>
		/// AddOrUpdate may call Update more than once under contention, so IsFirst is reassigned on
		/// each call and the last run decides.
		/// </summary>
		private sealed class CombineOperation
		{
			public bool IsFirst;

			public Delegate Handler;

			public CombineOperation()
			{
			}

			public Delegate Update(
				object eventKey,
				Delegate current)
			{
				// A key stored with a null value after its last handler was removed counts as
				// empty again, so re-adding reports first.
				this.IsFirst = current == null;
				return Delegate.Combine(current, this.Handler);
			}
		}

		private sealed class RemoveOperation
		{
			public bool IsLast;

			public Delegate Handler;

			public RemoveOperation()
			{
			}

			public Delegate Update(
				object eventKey,
				Delegate current)
			{
				var remaining = Delegate.Remove(current, this.Handler);
				// Delegate.Remove returns null only when no invocation entries are left, which
				// marks the last handler.
				this.IsLast = remaining == null;
				return remaining;
			}
		}
	}
}
