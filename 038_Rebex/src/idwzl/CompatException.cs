using System;
namespace idwzl
{
    /// <summary>
    /// Platform-compat Exception class.
    /// </summary>
    /// <remarks>
    /// This version is just a wrapper around the System.Exception class.
    /// </remarks>
    internal class CompatException : Exception {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CompatException() {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message"></param>
        public CompatException(string message) : base(message) {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public CompatException(string message, Exception inner) : base(message, inner) {
        }
    }
}
