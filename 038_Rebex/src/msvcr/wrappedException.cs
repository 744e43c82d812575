using System;

namespace msvcr
{
    /// <summary>
    /// Base Exception
    /// </summary>
    internal class WrappedException : Exception
    {
        /// <summary>
        /// ctor
        /// </summary>
        public WrappedException(Exception inner) : base(inner.Message, inner) { }

        /// <summary>
        /// ctor
        /// </summary>
        public WrappedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
