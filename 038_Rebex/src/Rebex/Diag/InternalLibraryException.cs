using System;
using System.Collections.Concurrent;

namespace Rebex.Diag
{
	/// <summary>
	/// Exception raised by internal library operations.
	/// </summary>
	internal class InternalLibraryException : Exception
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="InternalLibraryException"/> class.
        /// </summary>
        public InternalLibraryException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalLibraryException"/> class.
        /// </summary>
        public InternalLibraryException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalLibraryException"/> class.
        /// </summary>
        public InternalLibraryException(string message, Exception inner) : base(message, inner) { }
    }
}
