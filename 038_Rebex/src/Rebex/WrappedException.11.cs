/*
 * Defines an exception that holds another exception as its inner exception and, by default, reuses
 * that exception's message.
 */
using System;

namespace Rebex
{
    internal class WrappedException : Exception
    {
        #region Constructors

        /// <summary>
        /// A null argument throws NullReferenceException here, because the Message property is read
        /// before the base constructor runs.
        /// </summary>
        public WrappedException(Exception realException) : this(realException.Message, realException)
        {
        }

        public WrappedException(string message, Exception realException)
            : base(message, realException)
        {
        }

        #endregion
    }
}
