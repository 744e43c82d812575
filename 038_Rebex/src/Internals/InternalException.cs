/*
 * An assembly-internal exception type whose three constructors just forward to Exception's.
 */
using System;


namespace Internals;

class InternalException : Exception {
	public InternalException() {}
	public InternalException(String message) : base(message) {}
	public InternalException(String message, Exception innerException)
	: base(message, innerException) {}
}
