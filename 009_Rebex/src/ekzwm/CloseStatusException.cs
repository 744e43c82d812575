using System;
using Rebex.Net;

namespace ekzwm {

	/// <summary>
	/// An exception containing a closing code to be sent as part of close message.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1032:ImplementStandardExceptionConstructors"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1064:ExceptionsShouldBePublic")]
	class CloseStatusException : Exception {

		/// <summary>
		/// The private setter means the code is fixed once the exception is built, so whoever
		/// catches it sends exactly the status the thrower chose in the close message.
		/// </summary>
		public WebSocketCloseStatus CloseStatus { get; private set; }

		/// <summary>
		/// Initializes a CloseStatusException with a closing code and a description of the error.
		/// </summary>
		public CloseStatusException(WebSocketCloseStatus code, string message) : base(message) 
		{ 
			// The message goes to the base Exception and the code stays separate from it.
			CloseStatus = code;
		}

	}
}
