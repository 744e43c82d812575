/*
 * Wraps another exception in an internal type, keeping it as InnerException and, by default,
 * reusing its message.
 */
using System;

namespace Rebex.Internal
{
    /// <summary>
    /// The one-argument constructor reads inner.Message, so inner must be non-null.
    /// </summary>
    internal class WrappedException: System.Exception
    {
        /// <exclude/>
        public WrappedException(System.Exception inner):this(inner.Message, inner)
        {}

        /// <exclude/>
        public WrappedException(System.String message, System.Exception inner):base(message, inner)
        {}
    }
}
