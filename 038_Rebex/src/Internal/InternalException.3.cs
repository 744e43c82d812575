/*
 * Exception subclass that adds no members; each constructor only passes its arguments to
 * Exception.
 */
using System;

namespace Internal
{
    class InternalException : Exception
    {
        public InternalException() { }
        public InternalException(string msg) : base(msg) { }
        public InternalException(String s, Exception inner) : base(s, inner) { }
    }
}
