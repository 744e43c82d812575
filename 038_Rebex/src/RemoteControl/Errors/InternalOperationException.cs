/*
 * Exception type visible only within its assembly, passing its message and optional inner
 * exception straight to Exception's constructors.
 */
using System;

namespace RemoteControl.Errors
{
    class InternalOperationException : Exception
    {
        public InternalOperationException(string Message)
            : base(Message)
        {
        }

        public InternalOperationException(string Message, Exception sc)
            : base(Message, sc)
        {
        }
    }
}
