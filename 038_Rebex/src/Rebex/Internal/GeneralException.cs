using System;

namespace Rebex.Internal {

	/// <summary>
	/// Represents a general error that can occur in a Rebex component.
	/// </summary>
	class GeneralException : Exception {
		/// <summary>
		/// Reuses the inner message; a null inner throws NullReferenceException.
		/// </summary>
		public GeneralException(Exception inner) : this(inner.Message, inner) {}

		public GeneralException(string message, Exception inner) : base(message, inner) {}
	}
}
