using System;

namespace Rebex.Examples.Sftp.ManageItems.CustomPath
{
    /// <summary>
    /// Represents an error that wraps an underlying exception.
    /// </summary>
    class InnerAndOuterException : Exception
    {
        /// <summary>
        /// Converts a system error to Rebex exception.
        /// </summary>
        /// <param name="systemError">The error we want to convert.</param>
        public InnerAndOuterException(Exception systemError)
            : this(systemError.Message, systemError)
        {
        }

        /// <summary>
        /// Converts a system error to Rebex exception.
        /// </summary>
        /// <param name="message">A message about the exception.</param>
        /// <param name="systemError">The error we want to convert.</param>
        public InnerAndOuterException(string message, Exception systemError)
            : base(message, systemError)
        {
        }
    }
}
