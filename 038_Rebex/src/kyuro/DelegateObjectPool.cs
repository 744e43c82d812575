/*
 * Adapts the pool base type to caller-supplied delegates: a required factory produces new items,
 * while the optional clean-up and destroy actions are skipped when they are null.
 */
using System;

namespace kyuro
{
	internal class DelegateObjectPool<T0> : vluqw<T0>
	{
		private readonly Func<T0> createItem;

		private readonly Action<T0> cleanUpItem;

		private readonly Action<T0> destroyItem;

		public DelegateObjectPool(int maxSize, Func<T0> create)
			: base(maxSize)
		{
			// Only the factory is checked, and the four-argument constructor chains here, so null
			// clean-up or destroy actions are allowed.
			if (create == null)
			{
				throw new ArgumentNullException("create");
			}
			createItem = create;
		}

		public DelegateObjectPool(int maxSize, Func<T0> create, Action<T0> cleanUp, Action<T0> destroy)
			: this(maxSize, create)
		{
			cleanUpItem = cleanUp;
			destroyItem = destroy;
		}

		protected override void caluj(T0 item)
		{
			if (cleanUpItem != null)
			{
				cleanUpItem.Invoke(item);
			}
		}

		protected override T0 qwzyg()
		{
			return createItem();
		}

		protected override void bhnzz(T0 item)
		{
			if (destroyItem != null)
			{
				destroyItem.Invoke(item);
			}
		}
	}
}
