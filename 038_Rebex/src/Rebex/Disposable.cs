using System;
using System.Threading;

namespace Rebex;

/// <summary>
/// Wraps a value and invokes a return action for it once disposed.
/// </summary>
/// <typeparam name="T">Type of the wrapped value.</typeparam>
internal class Disposable<T> : IDisposable
{
    /// <summary>
    /// Set to null on the first Dispose, which also marks the wrapper as disposed for Value.
    /// </summary>
    private Action<T> m_returnAction;
    private readonly T m_value;

    /// <summary>
    /// Creates the wrapper.
    /// </summary>
    /// <param name="value">The wrapped value.</param>
    /// <param name="returnAction">An action to be invoked with the value once disposed.</param>
    public Disposable(T value, Action<T> returnAction)
    {
        if (returnAction == null)
            throw new ArgumentNullException(nameof(returnAction));

        m_returnAction = returnAction;
        m_value = value;
    }

    /// <summary>
    /// Gets the wrapped value.
    /// </summary>
    /// <exception cref="ObjectDisposedException">The wrapper has already been disposed.</exception>
    public T Value
    {
        get
        {
            // Value fails after disposal so the wrapped item, now possibly reused from a pool, is
            // not read by its former owner.
            if (m_returnAction == null)
                throw new ObjectDisposedException(typeof(T).FullName);

            return m_value;
        }
    }

    /// <summary>
    /// Invokes the return action (only once).
    /// </summary>
    public void Dispose()
    {
        // The atomic swap makes sure only one of several concurrent or repeated Dispose calls gets
        // the action.
        var returnAction = Interlocked.Exchange(ref m_returnAction, null);
        if (returnAction != null)
            returnAction(m_value);
    }
}
