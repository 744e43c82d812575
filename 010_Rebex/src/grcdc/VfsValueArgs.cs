using System;

namespace grcdc;

/// <summary>Event arguments, that handlers of VFS value events should accept.</summary>
/// <typeparam name="T">The type of the value.</typeparam>
internal class VfsValueArgs<T> : EventArgs
{
    private T value;
    private bool isModified;

    /// <summary>Initializes a new instance of <see cref="VfsValueArgs{T}"/>.</summary>
    /// <param name="value">a new value.</param>
    public VfsValueArgs(T value)
    {
        this.value = value;
        this.isModified = false;
    }

    public bool IsModified
    {
        get => isModified;
        // The private setter means the flag can be raised only through MarkModified and never
        // cleared.
        private set => isModified = value;
    }

    public T Value
    {
        get => value;
        set
        {
            // Any assignment, even of an equal value, marks the args as modified.
            this.value = value;
            this.MarkModified();
        }
    }

    /// <summary>
    /// Being virtual, this lets derived args hook into modification; overrides should keep setting
    /// the flag.
    /// </summary>
    public virtual void MarkModified()
    {
        IsModified = true;
    }
}
