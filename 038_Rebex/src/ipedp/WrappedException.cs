/*
 * Wraps an exception as the inner exception, copying its message unless another message is given.
 */
using System;

namespace ipedp
{
    class WrappedException:Exception
    {
        public WrappedException(Exception p) :
            this(p.Message, p)
        {
        }
        public WrappedException(string s, Exception p) :
            base(s, p)
        {
        }
    }
}
