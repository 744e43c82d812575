/*
 * Base for events whose handlers may supply a result. A result property setter or SetResult raises
 * HasResult. GetResult then calls the overridden CreateResult, and otherwise returns null, which
 * tells the caller no handler answered.
 */
using System;

namespace grcdc;

public abstract class ResultEventArgs : EventArgs
{
    private bool _hasResult;

    internal ResultEventArgs()
    {

    }

    internal bool HasResult { get { return _hasResult; } private set { _hasResult = value; } }

    /// <summary>
    /// Returns null while HasResult is false, so CreateResult is never called on an untouched
    /// instance.
    /// </summary>
    internal virtual ResultHolder GetResult()
    {
        if (!HasResult)
            return null;
        return CreateResult();
    }

    /// <summary>
    /// Lets a handler accept the current values as the result without assigning anything.
    /// </summary>
    public void SetResult() => MarkResultSet();
    internal void MarkResultSet() => HasResult = true;

    internal virtual ResultHolder CreateResult() => null;
    
    internal class ResultHolder { public static ResultHolder<T> Create<T>(T value) => new() { Value = value }; }
    internal class ResultHolder<T> : ResultHolder
    {
        private T _value;
        public T Value { get => _value; set => _value = value; }
        /// <summary>
        /// Converts a null holder to default(T), so a missing result reads as null or zero.
        /// </summary>
        public static implicit operator T(ResultHolder<T> vfsHolder) => vfsHolder is not null ? vfsHolder.Value : default;
    }
}
