/*
 * Adapts the pool base ffxci to caller-supplied delegates. emvup makes new items through the
 * required create function, while qqmms and tuygd run the optional prepare and release actions on
 * an item. The capacity is passed straight to the base constructor.
 */
namespace xaaom
{
    internal class DelegateObjectPool<T> : ffxci<T>
    {
        private readonly global::System.Func<T> createItem;

        private readonly global::System.Action<T> prepareItem;

        private readonly global::System.Action<T> releaseItem;

        public DelegateObjectPool(int capacity, global::System.Func<T> create)
            : base(capacity)
        {
            // create is required because emvup calls it without a null check. prepare and release
            // may be null and are then skipped.
            if (create == null)
            {
                throw new global::System.ArgumentNullException("create");
            }
            this.createItem = create;
        }

        public DelegateObjectPool(int capacity, global::System.Func<T> create, global::System.Action<T> prepare, global::System.Action<T> release)
            : this(capacity, create)
        {
            this.prepareItem = prepare;
            this.releaseItem = release;
        }

        protected override void qqmms(T item)
        {
            if (this.prepareItem != null)
            {
                this.prepareItem(item);
            }
        }

        protected override T emvup()
        {
            return this.createItem();
        }

        protected override void tuygd(T item)
        {
            if (this.releaseItem != null)
            {
                this.releaseItem(item);
            }
        }
    }
}
