using FileSystemException = Rebex.IO.FileSystem.FileSystemException;
using System;

namespace bovsh
{
    /// <summary>
    /// Represents errors related to VFS operations.
    /// </summary>
    public class osjtv : FileSystemException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="osjtv" /> class.
        /// </summary>
        public osjtv()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="osjtv" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public osjtv(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="osjtv" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public osjtv(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
