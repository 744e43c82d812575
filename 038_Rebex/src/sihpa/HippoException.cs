using System;

namespace sihpa
{
    /// <summary>Represents error that occurs during application execution.</summary>
    internal class HippoException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="HippoException"/> class.</summary>
        public HippoException()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="HippoException"/> class with a specified error message.</summary>
        /// <param name="message">The message that describes the error.</param>
        public HippoException(string message) : base(message)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="HippoException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.</summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">Inner exception object.</param>
        public HippoException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
