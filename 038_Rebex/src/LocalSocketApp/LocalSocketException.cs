/*
 * Declares an internal exception type whose constructors only pass the message and inner exception
 * to Exception, adding no behaviour.
 */
using System;

namespace LocalSocketApp
{
    internal class LocalSocketException : Exception
    {
        public LocalSocketException() : base()
        {
        }

        public LocalSocketException(string message) : base(message)
        {
        }

        public LocalSocketException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
