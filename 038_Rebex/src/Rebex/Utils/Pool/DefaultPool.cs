/*
 * Builds a Pool<T> from delegates by plugging them into the overridable Create, CleanUp and
 * Destroy hooks. The create delegate is required; cleanUp and destroy are optional, and each hook
 * does nothing when its delegate is null.
 */
using System;

namespace Rebex.Utils.Pool
{
    internal class DefaultPool<T> : Pool<T>
    {
        private readonly Func<T> _create;
        private readonly Action<T> _cleanUp;
        private readonly Action<T> _destroy;

        public DefaultPool(int maxSize, Func<T> create) : base(maxSize)
        {
            // Because a null create is rejected here, Create can call the delegate without a
            // check.
            if (create == null)
                throw new ArgumentNullException("create");

            _create = create;
        }

        /// <summary>
        /// Chains to the two-argument constructor, so the null check on create runs first.
        /// </summary>
        public DefaultPool(int maxSize, Func<T> create, Action<T> cleanUp, Action<T> destroy) : this(maxSize, create)
        {
            _cleanUp = cleanUp;
            _destroy = destroy;
        }

        protected override void CleanUp(T value)
        {
            if (_cleanUp != null)
                _cleanUp(value);
        }

        protected override T Create()
        {
            return _create();
        }

        protected override void Destroy(T value)
        {
            if (_destroy != null)
                _destroy(value);
        }
    }
}
