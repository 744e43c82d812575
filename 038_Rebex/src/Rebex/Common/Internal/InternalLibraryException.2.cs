/*
 * An exception type used only inside the library, whose three constructors pass their arguments
 * unchanged to System.Exception.
 */
using System;

namespace Rebex.Common.Internal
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
        /// Keeps the causing exception as InnerException, so its details stay available after
        /// wrapping.
        /// </summary>
        public InternalLibraryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
