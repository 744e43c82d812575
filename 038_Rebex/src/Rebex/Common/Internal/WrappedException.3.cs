/*
 * Wraps another exception as its inner exception, keeping its message or using a given one.
 */
using System;

namespace Rebex.Common.Internal
{
    internal class WrappedException : Exception
    {
        /// <summary>
        /// Reads ex.Message before the base constructor runs, so a null ex throws
        /// NullReferenceException.
        /// </summary>
        public WrappedException(Exception ex) : this(ex.Message, ex)
        {
        }

        public WrappedException(string message, Exception ex) : base(message, ex)
        {
        }
    }
}
