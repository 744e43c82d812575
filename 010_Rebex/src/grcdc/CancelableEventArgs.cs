using System;

namespace grcdc;

/// <summary>
/// Contains event data for events fired by a CanXxx() method.
/// </summary>
/// <remarks>
/// If <see cref="Canceled"/> is true,
/// the application should cancel the related operation.
/// </remarks>
public abstract class CancelableEventArgs : EventArgs
{
    private bool _canceled;

    /// <summary>
    /// Every instance starts out not canceled.
    /// </summary>
    protected CancelableEventArgs()
    {
        Canceled = false;
    }

    public bool Canceled { get => _canceled; private set => _canceled = value; }

    /// <summary>
    /// Cancellation is one-way: no member clears it.
    /// </summary>
    public void Cancel() => Canceled = true;
}
