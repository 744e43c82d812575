using System;

using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an error that occurred during an FTP session.
	/// </summary>
	internal class FtpException : NetworkSessionException
	{
		/// <overloads>
		/// Initializes a new instance of the <see cref="FtpException"/> class.
		/// </overloads>
		public FtpException() { }

		/// <summary>
		/// Only alerts are passed, so the message is whatever the base class supplies.
		/// </summary>
		public FtpException(Flags<ProductAlert> alert) : base(alert) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpException"/> class with the specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public FtpException(string message) : base(message)
		{
		}
		/// <summary>
		/// Same as the message-only overload, but also passes the product alerts to the base.
		/// </summary>
		public FtpException(string message, Flags<ProductAlert> alert)
            : base(message, alert)
		{
		}

		/// <summary>
		/// Carries product alerts together with the underlying cause. This overload sets no Status.
		/// </summary>
		public FtpException(string message, Exception innerException, Flags<ProductAlert> alert)
			: base(message, innerException, alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpException"/> class with 
		/// the specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		public FtpException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpException"/> class with
		/// the specified error message, reference to the inner exception that is the cause of this 
		/// exception and the specified error <see cref="NetworkSessionExceptionStatus">status</see>.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		/// <param name="status">Error status.</param>
		public FtpException(string message, Exception innerException, NetworkSessionExceptionStatus status)
			: base(message, innerException)
		{
			// The base constructor takes no status, so this overload assigns Status after the base
			// call. Every other overload leaves Status as the base class sets it.
			this.Status = status;
		}
	}
}
