/*
 * Declares an internal exception type that adds nothing to Exception and passes its arguments
 * straight to the base constructors.
 */
using System;

namespace igshx
{
    internal class InternalLibraryException : Exception
    {
        public InternalLibraryException()
		{
        }

        public InternalLibraryException(string message)
            : base(message)
		{
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so the original failure travels with this
        /// one.
        /// </summary>
        public InternalLibraryException(string message, Exception innerException)
            : base(message, innerException)
		{
        }
    }
}
