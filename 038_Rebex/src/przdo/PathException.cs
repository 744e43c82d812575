using System;

namespace przdo
{
    /// <summary>
    /// Represents an error of path manipulation
    /// </summary>
    public class PathException : lcmlv
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.PathException"></see> class.
        /// </summary>
        public PathException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.PathException"></see> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public PathException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Rebex.IO.PathException"></see> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="innerException">The inner exception.</param>
        public PathException(string message, Exception innerException) : base(message, innerException) { }
    }
}
