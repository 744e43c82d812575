/*
 * Wraps an exception, keeping its message and storing it as the inner exception.
 */
namespace InternalErrors {
	using System;

	internal class WrappedException : Exception {
		/// <summary>
		/// A null ex throws NullReferenceException here, before any base constructor runs.
		/// </summary>
		public WrappedException(Exception ex) : this(ex.Message, ex) {
		}

		public WrappedException(string message, Exception exception) : base(message, exception) {
		}
	}
}
