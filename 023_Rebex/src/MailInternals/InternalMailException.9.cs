/*
 * Defines an exception type that adds no state and passes its message and inner exception to
 * Exception.
 */
using System;

namespace MailInternals
{
    /// <summary>
    /// Having no access modifier, this class is internal and visible only inside its own assembly.
    /// </summary>
    class InternalMailException : Exception
    {
        public InternalMailException() : base() { }
        public InternalMailException(string message) : base(message) { }
        public InternalMailException(string message, Exception innerException) : base(message, innerException) { }
    }
}
