/*
 * Declares an exception type with no members of its own; each constructor passes its arguments
 * straight to the matching Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace yplzm;

class InternalLibraryException : Exception {
	public InternalLibraryException() { }

	public InternalLibraryException(string? message)
		: base(message) { }

	public InternalLibraryException(string? message, Exception? innerException)
		: base(message, innerException) { }

	/// <summary>
	/// Protected, so only derived types or deserialization can rebuild an instance from
	/// SerializationInfo.
	/// </summary>
	protected InternalLibraryException(SerializationInfo? info, StreamingContext context)
		: base(info, context) { }
}
