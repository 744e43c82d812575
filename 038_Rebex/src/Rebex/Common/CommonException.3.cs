/*
 * Wraps another exception in this type, reusing its message unless one is given, and keeps the
 * original as the inner exception.
 */
using System;

namespace Rebex.Common
{
    internal class CommonException : Exception
    {
        /// <summary>
        /// innerException must not be null, because its Message is read before the base constructor
        /// runs.
        /// </summary>
        public CommonException(Exception innerException)
            :
                this(innerException.Message, innerException)
        {
        }

        public CommonException(string message, Exception innerException)
            :
                base(message, innerException)
        {
        }
    }
}
