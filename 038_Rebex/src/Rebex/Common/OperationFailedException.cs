/*
 * Internal exception type whose two constructors forward a message, and optionally an inner
 * exception, unchanged to the System.Exception base class.
 */
using System;

namespace Rebex.Common
{
    internal class OperationFailedException : System.Exception
    {
        public OperationFailedException(string message) : base(message)
        {
        }
        public OperationFailedException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
