using System;
using System.Threading;

namespace Rebex;

/// <summary>
/// Provides support for internal reference counting of custom objects.
/// </summary>
/// <remarks>
/// Threading: This implementation is thread safe, i.e., the counter can be safely modified on any thread. However, actual destroying action
/// that is used to dispose resource is performed synchronously on the same thread where the last reference is released.
/// </remarks>
internal abstract class RefCounter
{
    /// <summary>
    /// Changed only by Interlocked calls; a value of zero means the resource has already been
    /// destroyed or was never owned.
    /// </summary>
    private int m_refCount;

    /// <summary>
    /// Reference counter constructor, allows to set initial ref count.
    /// </summary>
    protected RefCounter(int initialCount)
    {
        // Zero is allowed, in which case UnRef does nothing until AddRef is called.
        if (initialCount < 0) throw new ArgumentOutOfRangeException(nameof(initialCount));
        m_refCount = initialCount;
    }

    protected abstract void DestroyResource();

    /// <summary>
    /// Increments reference to the counter by 1.
    /// </summary>
    /// <returns>Actual value of the counter after the action.</returns>
    public int AddRef()
    {
        return Interlocked.Increment(ref m_refCount);
    }

    /// <summary>
    /// Decrements reference to the counter. This method should be called by any one owning
    /// reference to indicate the reference is being released. If this was the last reference,
    /// <see cref="DestroyResource"/> will be called.
    /// </summary>
    /// <returns>Actual value of the counter after the action.</returns>
    public int UnRef()
    {
        // This early check keeps the counter from going below zero, but it is not atomic with the
        // decrement that follows.
        if (m_refCount == 0) return 0;

        var val = Interlocked.Decrement(ref m_refCount);

        // Only the call that brings the counter to zero destroys, and it does so synchronously on
        // the calling thread.
        if (val == 0) DestroyResource();

        return val;
    }

    /// <summary>
    /// Gets the current value of the counter.
    /// </summary>
    public int ReferenceCount => m_refCount;

    /// <summary>
    /// Increments reference to the counter by desired value.
    /// </summary>
    /// <param name="value">Ref counter value to be added.</param>
    /// <returns>Actual value of the counter after the action.</returns>
    public int AddRefBy(int value)
    {
        // The value is not checked, so a negative value can lower the count without ever
        // triggering DestroyResource.
        return Interlocked.Add(ref m_refCount, value);
    }

    /// <summary>
    /// Returns string describing the current ref count value, for debug purposes only.
    /// </summary>
    public override string ToString()
    {
        return $"m_refCount:{m_refCount}";
    }

    /// <summary>
    /// The returned counter starts at 1, standing for the caller's own reference; the caller's last
    /// UnRef disposes the item.
    /// </summary>
    public static DisposableRefCounter<TDisposable> CreateRef<TDisposable>(TDisposable item)
        where TDisposable : class, IDisposable
    {
        if (item == null) throw new ArgumentNullException(nameof(item));

        return new DisposableRefCounter<TDisposable>(1, item);
    }
}
