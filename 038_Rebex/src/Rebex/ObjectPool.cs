using System;

namespace Rebex;

/// <summary>
/// Implements simple object pool.
/// </summary>
/// <typeparam name="T"></typeparam>
/// <remarks>
/// <para>
/// The main purpose of this class is to allow reusing collections of intermediate results
/// in algorithms with heavy additional memory usage, e.g., different writers and compressors.
/// Thus the behaviour is specifically designed to address those needs - it trades quality of
/// partitioning between individual threads e.g. with local context fields for simplicity and
/// ready on high demand.
/// </para>
/// <para>
/// Including other aspects in the behaviour itself would possibly complicate algorithms or
/// usage patterns to a degree that would not be reasonable in regards to introduced overhead.
/// In such cases, the caller is encouraged to implement the pool logic himself with whatever
/// API suits them best.
/// </para>
/// </remarks>
internal abstract class ObjectPool<T> : IDisposable
{
    /// <summary>
    /// Creates and returns a new instance of the type <typeparamref name="T"/>.
    /// </summary>
    /// <remarks>
    /// It would be better if we could just call the default constructor
    /// of <typeparamref name="T"/>, but for the simplicity reasons, the
    /// responsibility for creating a new objects is delegated to the
    /// caller. Hence this method is overridden by them and there should
    /// be no need to override anything else.
    /// </remarks>
    protected abstract T CreateNew();

    /// <summary>
    /// Slots [0, m_peak) hold pooled items and work as a stack; slots at or above m_peak may still
    /// hold references to items already handed out.
    /// </summary>
    private readonly T[] m_items;
    /// <summary>
    /// Number of items currently held, always between 0 and m_items.Length; read and written only
    /// under m_itemsLock.
    /// </summary>
    private int m_peak;

    private readonly object m_itemsLock = new object();

    /// <summary>
    /// ObjectPool constructor.
    /// </summary>
    /// <param name="maxSize">
    /// Maximum size to reach. When this limit is reached, recycling is aborted
    /// and T instance will simply be dropped via <see cref="OnDestroy"/>.
    /// </param>
    protected ObjectPool(int maxSize)
    {
        // A maxSize of zero gives a pool that never retains anything, so every Free calls
        // OnDestroy; a negative value throws here.
        m_items = new T[maxSize];
    }

    /// <summary>
    /// Called when an item is being returned to the pool.
    /// </summary>
    /// <param name="item">The item that is being returned to the pool.</param>
    protected virtual void OnRecycle(T item) { }

    /// <summary>
    /// Called when an item is dropped, either because the pool is full or because the pool is being disposed.
    /// </summary>
    /// <param name="item">The item that is being dropped.</param>
    protected virtual void OnDestroy(T item) { }

    /// <summary>
    /// Disposes pool, calls destroy method on each item in the pool to allow reclaiming of the memory.
    /// </summary>
    public void Dispose()
    {
        // OnDestroy runs inside the lock here, unlike in Free, so it must not call back into this
        // pool.
        lock (m_itemsLock)
        {
            // call the destroy method on each item to release individual resources
            while (m_peak > 0)
            {
                // Emptied from the top down; the pool stays usable afterwards, and later Free
                // calls fill it again.
                T item = m_items[--m_peak];
                OnDestroy(item);
            }
        }
    }

    /// <summary>
    /// Gets an item from the pool, or creates a new one if the pool is empty.
    /// </summary>
    /// <returns>The item from the pool or a new item.</returns>
    public T Allocate()
    {
        // The lock covers only the slot access, so CreateNew runs outside it and may run on
        // several threads at once.
        lock (m_itemsLock)
        {
            // pick item if we got one
            if (m_peak > 0)
            {
                // The slot is not cleared, so the pool array still references an item the caller
                // now owns.
                return m_items[--m_peak];
            }
        }

        // create one if there is no item in the pool
        return CreateNew();
    }

    /// <summary>
    /// Returns the item to the pool.
    /// </summary>
    /// <param name="item">The item that is being returned to the pool.</param>
    /// <remarks>
    /// If the pool is full, the provided item is not kept and <see cref="OnDestroy"/> is called for it.
    /// </remarks>
    public void Free(T item)
    {
        // OnRecycle runs before the capacity check, so it also runs for an item that will be
        // dropped right after.
        OnRecycle(item);

        // OnDestroy is deferred past the lock so that a slow or reentrant destroy does not block
        // other threads.
        bool dropped = false;

        lock (m_itemsLock)
        {
            // recycle item if retention limit is not reached
            if (m_peak < m_items.Length)
            {
                // Nothing stops the same item being freed twice; it would then be stored twice and
                // handed out to two callers.
                m_items[m_peak++] = item;
            }
            else
            {
                dropped = true;
            }
        }

        if (dropped)
            OnDestroy(item);
    }

    /// <summary>
    /// Attempts to return an unused item from the pool through the <paramref name="item"/> parameter.
    /// </summary>
    /// <param name="item"></param>
    /// <remarks>
    /// "Try" has a different semantics and will succeed only if an unused item can be returned without creating a new item.
    /// </remarks>
    /// <returns>True if an unused item has been returned, false if the pool is empty.</returns>
    public bool TryAllocate(out T item)
    {
        lock (m_itemsLock)
        {
            // Only the check uses this copy; the decrement below works on the field, which is
            // consistent because both happen under the lock.
            var peak = m_peak;
            if (peak > 0)
            {
                item = m_items[--m_peak];
                return true;
            }
        }

        item = default(T);
        return false;
    }

    /// <summary>
    /// Allocates a disposable item from the pool or creates a new one if the pool is empty.
    /// </summary>
    /// <returns>The item defined by <see cref="Allocate"/> wrapped in <see cref="Disposable{T}"/> container.</returns>
    public Disposable<T> AllocateDisposable()
    {
        // The closure captures item and ignores the action argument, so disposal frees exactly the
        // allocated item; Disposable lets that happen at most once.
        var item = Allocate();
        // ReSharper disable once ConvertClosureToMethodGroup
        return new Disposable<T>(item, _item => Free(item));
    }

    /// <summary>
    /// Attempts to return an unused item from the pool wrapped as a disposable through the <paramref name="disposableItem"/> parameter.
    /// </summary>
    /// <param name="disposableItem"></param>
    /// <remarks>
    /// "Try" has a different semantics and will succeed only if an unused item can be returned without creating a new item.
    /// </remarks>
    /// <returns>True if an unused item has been returned, false if the pool is empty.</returns>
    public bool TryAllocateDisposable(out Disposable<T> disposableItem)
    {
        T item;

        if (TryAllocate(out item))
        {
            // ReSharper disable once ConvertClosureToMethodGroup
            disposableItem = new Disposable<T>(item, _item => Free(item));
            return true;
        }

        // A false result leaves null here, so callers must check the return value before
        // disposing.
        disposableItem = null;
        return false;
    }
}
