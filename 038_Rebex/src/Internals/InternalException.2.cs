/*
 * A serializable exception whose string constructor hands the given text to Exception as its
 * message; the protected constructors serve subclasses.
 */
using System;

namespace Internals {
	[Serializable()]
	class InternalException : Exception {
		protected InternalException()
			: base() {
		}

		internal InternalException(string sResId)
			: base(sResId) {
		}

		/// <summary>
		/// Deserialization calls this constructor to restore the base Exception state from the
		/// stored info.
		/// </summary>
		protected InternalException(
			System.Runtime.Serialization.SerializationInfo serializationInfo,
			System.Runtime.Serialization.StreamingContext streamingContext)
			: base(serializationInfo, streamingContext) {
		}
	}
}
