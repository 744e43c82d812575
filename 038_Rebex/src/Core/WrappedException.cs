/*
 * Nests a given exception as the inner exception, reusing its message unless another is given.
 */
using System;

namespace Core
{
    internal class WrappedException : Exception
    {
        public WrappedException(Exception ex) : this(ex.Message, ex) { }
        public WrappedException(string msg, Exception ex) : base(msg, ex) { }
    }
}
