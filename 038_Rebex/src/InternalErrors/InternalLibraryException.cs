/*
 * An internal exception type that adds no members; each constructor only passes its arguments to
 * the matching System.Exception constructor.
 */
using System;

namespace InternalErrors {
	internal class InternalLibraryException : System.Exception {
		public InternalLibraryException() { }
		public InternalLibraryException(string message) : base(message) { }
		public InternalLibraryException(string message, System.Exception innerException) : base(message, innerException) { }
		/// <summary>
		/// Lets serialization rebuild the exception from stored data.
		/// </summary>
		protected InternalLibraryException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
