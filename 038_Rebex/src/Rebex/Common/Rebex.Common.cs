/*
 * Declares two internal exception types that add nothing to System.Exception; each constructor
 * only forwards a message and, optionally, a causing exception to the base class.
 */
using System;
namespace Rebex.Common {
    internal class CommonException : System.Exception {
        public CommonException(string message) : base(message) {
        }
        public CommonException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
    internal class CommonFailureException : System.Exception {
        public CommonFailureException(string message) : base(message) {
        }
        /// <summary>
        /// The exception passed here is kept as the standard InnerException property.
        /// </summary>
        public CommonFailureException(string message, System.Exception innerException) : base(message, innerException) {
        }
    }
}
