/*
 * Wraps another exception as its inner cause, copying its message unless one is given.
 */
using System;

namespace Rebex
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// A null argument throws NullReferenceException when its message is read.
        /// </summary>
        public WrappedException(Exception E)
            : this(E.Message, E) { }
        public WrappedException(string Message, Exception Inner)
            : base(Message, Inner) { }
    }
}
