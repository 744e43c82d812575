// Written from its callers (RefCountedDisposable): the generic RefCountedResource that holds the counted resource.
using System;

namespace Rebex.Utils
{
    /// <summary>
    /// Holds one resource and runs the destroy action on it when the count drops to zero.
    /// </summary>
    internal class RefCountedResource<T> : RefCountedResource
        where T : class
    {
        private readonly T _resource;
        private readonly Action<T> _destroyAction;

        public RefCountedResource(int initialCount, T resource, Action<T> destroyAction) : base(initialCount)
        {
            if (resource == null) throw new ArgumentNullException(nameof(resource));
            if (destroyAction == null) throw new ArgumentNullException(nameof(destroyAction));
            _resource = resource;
            _destroyAction = destroyAction;
        }

        protected override void OnDestroyCountedResource()
        {
            _destroyAction(_resource);
        }
    }
}
