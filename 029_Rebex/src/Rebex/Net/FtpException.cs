using System;

using Rebex.IO;
using Rebex.Net;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an error that occurred during an FTP session.
	/// </summary>
	public class FtpException : NetworkSessionException
	{
		/// <overloads>
		/// Initializes a new instance of the <see cref="FtpException"/> class.
		/// </overloads>
		public FtpException() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="FtpException"/> class with the specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public FtpException(string message) : base(message)
		{
		}
		/// <summary>
		/// The message with the error status; no inner exception.
		/// </summary>
		public FtpException(string message, FtpExceptionStatus status)
			: this(message, null, status)
		{
		}

		/// <summary>
		/// The server's negative reply: its text is the message, the status ProtocolError.
		/// </summary>
		public FtpException(FtpResponse response)
			: this(response.Raw.TrimEnd(), null, FtpExceptionStatus.ProtocolError)
		{
			Response = response;
		}

		/// <summary>
		/// The server's reply that the error was made from, or null.
		/// </summary>
		public FtpResponse Response { get; private set; }

		/// <summary>
		/// The kind of the error.
		/// </summary>
		public FtpExceptionStatus Status { get; private set; }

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
		/// exception and the specified error <see cref="FtpExceptionStatus">status</see>.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception.</param>
		/// <param name="status">Error status.</param>
		public FtpException(string message, Exception innerException, FtpExceptionStatus status)
			: base(message, innerException)
		{
			// The base constructor takes no status, so this overload assigns Status after the base
			// call.
			this.Status = status;
		}

		/// <summary>
		/// A copy of an FTP error (its message, status and reply), thrown anew.
		/// </summary>
		internal FtpException(FtpException innerException)
			: this(innerException, innerException.Message)
		{
		}

		/// <summary>
		/// An FTP error wrapped with another message; its status, reply and transferred count are kept.
		/// </summary>
		internal FtpException(FtpException innerException, string message)
			: this(message, innerException, innerException.Status, innerException.Transferred)
		{
		}

		/// <summary>
		/// An FTP error wrapped with another message and status: its reply is kept; the bytes transferred are given.
		/// </summary>
		internal FtpException(string message, FtpException innerException, FtpExceptionStatus status, long transferred)
			: base(message, innerException)
		{
			Status = status;
			Response = innerException == null ? null : innerException.Response;
			Transferred = transferred;
		}

		protected FtpException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// The bytes transferred before the error.
		/// </summary>
		public long Transferred { get; private set; }
	}
}
