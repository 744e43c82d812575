/*
 * Exception subclass whose constructors just pass an optional message and inner cause to
 * Exception.
 */
#region Using directives

using System;

#endregion
namespace Helpers {
    class ProcessingException : Exception {
		public ProcessingException() {}
        public ProcessingException(String message) : base(message) { }
        public ProcessingException(String message, Exception inner) : base(message, inner) {}
	}
}
