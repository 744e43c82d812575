/*
 * Wraps another exception as its inner exception, copying its message unless one is given.
 */
using System;

namespace Rebex.Private {
	internal class WrappedException : System.Exception {
		/// <summary>
		/// A null inner throws NullReferenceException when its Message is read.
		/// </summary>
		public WrappedException(System.Exception inner) : this(inner.Message, inner) { }
		public WrappedException(string message, System.Exception inner) : base(message, inner) { }
	}
}
