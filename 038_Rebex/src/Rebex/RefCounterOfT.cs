using System;

namespace Rebex;

/// <summary>
/// Provides reference counting for a generic resource.
/// </summary>
/// <typeparam name="T">The type of the resource being aggregated.</typeparam>
internal class RefCounter<T> : RefCounter where T : class
{
    private readonly T m_resource;
    private readonly Action<T> m_dispose;

    /// <summary>
    /// Constructs the ref counter where the instance itself is the resource.
    /// </summary>
    /// <param name="initialCount">Initial value of the counter.</param>
    /// <param name="destroyAction">An action to be performed as resource destructor when the counter reaches zero value.</param>
    protected RefCounter(int initialCount, Action<T> destroyAction = null) :
        base(initialCount)
    {
        // Without a destroy action nothing happens at zero; the derived type is expected to act as
        // its own resource.
        this.m_dispose = destroyAction ?? m_defaultDestroyAction;
        // This constructor is meant for subclasses that are themselves a T, e.g. a class deriving
        // from RefCounter of its own type.
        this.m_resource = this as T;
        if (this.m_resource == null) throw new ArgumentException("Cannot cast 'this' to T");
    }

    /// <summary>
    /// Constructs the ref counter for a resource instance that already exists.
    /// </summary>
    /// <param name="initialCount">Initial value of the counter.</param>
    /// <param name="resource">The resource instance to be aggregated.</param>
    /// <param name="destroyAction">An action to be performed as resource destructor when the counter reaches zero value.</param>
    public RefCounter(int initialCount, T resource, Action<T> destroyAction) :
        base(initialCount)
    {
        // Both are required here because, unlike the protected constructor, there is no no-op
        // fallback.
        if (resource == null) throw new ArgumentNullException(nameof(resource));
        if (destroyAction == null) throw new ArgumentNullException(nameof(destroyAction));

        this.m_resource = resource;
        this.m_dispose = destroyAction;
    }

    /// <summary>
    /// <see cref="RefCounter"/> override that defines type specific behaviour when the reference counter reaches zero value.
    /// </summary>
    protected override void DestroyResource()
    {
        m_dispose(m_resource);
    }

    private static readonly Action<T> m_defaultDestroyAction = _ => { };
}
