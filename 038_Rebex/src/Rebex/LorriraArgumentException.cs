/*
 * An internal exception type whose three constructors pass their arguments straight to the
 * Exception base.
 */
using System;

namespace Rebex {
	internal class LorriraArgumentException : Exception {
		public LorriraArgumentException() : base() {}
		public LorriraArgumentException(String message) : base(message) {}
		public LorriraArgumentException(String message, Exception innerException) : base(message, innerException) {}
	}
}
