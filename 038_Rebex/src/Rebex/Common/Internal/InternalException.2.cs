/*
 * An exception type that adds no state of its own and passes its optional message and cause to
 * Exception.
 */
using System;

namespace Rebex.Common.Internal
{
    class InternalException : Exception
    {
        public InternalException()
        {
        }

        public InternalException(string str)
            : base(str)
        {
        }

        /// <summary>
        /// Keeps e as InnerException.
        /// </summary>
        public InternalException(string str, Exception e)
            : base(str, e)
        {
        }
    }
}
