/*
 * Wraps another exception as its inner exception, reusing that exception's message unless one is
 * supplied.
 */
using System;

namespace Rebex.Common.Internal {
	internal class WrappedException : Exception {
		/// <summary>
		/// A null argument throws NullReferenceException here when its Message is read.
		/// </summary>
		public WrappedException(Exception exception) : this(exception.Message, exception) {
		}
		public WrappedException(string message, Exception inner) : base(message, inner) {
		}
	}
}
