/*
 * Two internal exceptions: one with no message, and one that copies another exception's message
 * and keeps it as the inner exception.
 */
namespace Rebex.Net.Internal {

	internal class SignalException : System.Exception {
		public SignalException() {}
	}

	internal class WrappedException : System.Exception {
		public WrappedException(System.Exception inner) : base(inner.Message, inner) {}
	}
}
