using System;

namespace Rebex;

/// <summary>
/// Provides reference counting for a disposable resource that is disposed when the counter reaches zero value.
/// </summary>
/// <typeparam name="TDisposable">The type of the disposable resource.</typeparam>
internal class DisposableRefCounter<TDisposable> : RefCounter<TDisposable>
    where TDisposable : class, IDisposable
{
    /// <summary>
    /// Constructs the ref counter for a disposable resource.
    /// </summary>
    /// <param name="initialCount">Initial value of the counter.</param>
    /// <param name="disposableResource">The resource to be disposed when the counter reaches zero value.</param>
    public DisposableRefCounter(int initialCount, TDisposable disposableResource) :
        base(initialCount, disposableResource, s_disposeAction)
    { }

    /// <summary>
    /// A single static delegate per type argument is shared by all counters, so no closure is
    /// allocated per instance.
    /// </summary>
    private static readonly Action<TDisposable> s_disposeAction = item => item.Dispose();
}
