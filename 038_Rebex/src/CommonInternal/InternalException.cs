/*
 * Internal exception type with the three usual Exception constructors, each passing any message
 * and inner exception straight to the base.
 */
using System;

namespace CommonInternal
{
    internal class InternalException : Exception
    {
        #region Public constructors
        public InternalException()
        {
        }


        public InternalException(string msg) : base(msg)
        {
        }


        public InternalException(string msg, Exception inner) : base(msg, inner)
        {
        }
        #endregion
    }
}
