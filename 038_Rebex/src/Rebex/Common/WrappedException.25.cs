using System;
using System.Runtime;

namespace Rebex.Common {
	/// <summary>
	/// Exception that wraps an inner exception.
	/// </summary>
	internal class WrappedException : Exception {

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedException"/> class.
		/// </summary>
		/// <param name="inner">The inner exception.</param>
		public WrappedException(Exception inner) : this(inner.Message, inner) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedException"/> class.
		/// </summary>
		/// <param name="message">The exception message.</param>
		/// <param name="inner">The inner exception.</param>
		public WrappedException(string message, Exception inner) : base(message, inner) { }
	}
}
