/*
 * Wraps another exception as the inner one, copying its message unless given another.
 */
using System;

namespace Rebex {
    class WrappedException:Exception{
        public WrappedException ( Exception inner ):this(inner.Message, inner ){}
        public WrappedException (string message, Exception inner ):base(message, inner){}
    }
}
