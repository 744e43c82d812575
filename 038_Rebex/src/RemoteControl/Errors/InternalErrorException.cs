/*
 * Exception type visible only within its assembly, carrying a message and optionally a wrapped
 * inner exception.
 */
using System;

namespace RemoteControl.Errors
{
    class InternalErrorException : Exception
    {
        public InternalErrorException(string Message)
            : base(Message) { }

        public InternalErrorException(string Message, Exception sc)
            : base(Message, sc) { }
    }
}
