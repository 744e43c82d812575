/*
 * An assembly-internal exception type that carries a message and, optionally, the exception that
 * caused it.
 */
using System;

namespace Rebex.Common.Internal
{
    class CommonException : System.Exception
    {
        public CommonException(string text) : base(text)
        {
        }

        /// <summary>
        /// Passes the cause to the base class, so it is exposed as InnerException.
        /// </summary>
        public CommonException(string text, Exception inner) : base(text, inner)
        {
        }
    }
}
