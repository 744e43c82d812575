/*
 * An internal exception type that carries a message and, optionally, the exception that caused it.
 */
using System;

namespace Rebex.Common
{
    class InvalidMqttPacketException : Exception
    {
        public InvalidMqttPacketException(string message) : base(message)
        {
        }

        /// <summary>
        /// Passing innerException to the base keeps the original failure available through
        /// InnerException.
        /// </summary>
        public InvalidMqttPacketException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
