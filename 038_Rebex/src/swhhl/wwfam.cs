/*
 * Gives vhpvm<T0> its hooks from delegates: a required factory that creates items, plus optional
 * callbacks run on acquire and release, which are skipped when null. The capacity is passed to the
 * base unchanged.
 */
#nullable enable

using System;

namespace swhhl
{
	internal class wwfam<T0> : vhpvm<T0>
	{
		private readonly mrdfz<T0> factory;
		private readonly System.Action<T0>? onAcquire;
		private readonly System.Action<T0>? onRelease;

		public wwfam(int capacity, mrdfz<T0> create)
			: base(capacity)
		{
			// The factory is required because ckjqw has no other way to create an item.
			if (create == null)
				throw new ArgumentNullException(nameof(create));
			factory = create;
		}
		public wwfam(int capacity, mrdfz<T0> create, System.Action<T0>? acquire, System.Action<T0>? release)
			: this(capacity, create)
		{
			onAcquire = acquire;
			onRelease = release;
		}

		protected override void jiprf(T0 item)
		{
			onAcquire?.Invoke(item);
		}

		protected override T0 ckjqw()
		{
			return factory();
		}

		protected override void iirow(T0 item)
		{
			onRelease?.Invoke(item);
		}
	}
}
