using System;

namespace Rebex.Samples
{
    /// <summary>
    /// Represents a sample exception.
    /// </summary>
    public class SampleException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the SampleException class.
        /// </summary>
        public SampleException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the SampleException class while specifying inner exception.
        /// </summary>
        public SampleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
