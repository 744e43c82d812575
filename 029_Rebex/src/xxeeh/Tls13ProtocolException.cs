using System;
using Rebex.Net;
using Rebex.Net.Tls13;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace xxeeh
{
	/// <summary>
	/// The exception that is thrown when a TLS error occurs.
	/// </summary>
	internal class Tls13ProtocolException : Tls13Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class.
		/// </summary>
		public Tls13ProtocolException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class with the
		/// specified alert.
		/// </summary>
		/// <param name="alert">The alert related to this exception.</param>
		public Tls13ProtocolException(ouyxc<sbmcc> alert) : base(alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class with the specified message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public Tls13ProtocolException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class with the specified
		/// message and alert.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="alert">The alert related to this exception.</param>
		public Tls13ProtocolException(string message, ouyxc<sbmcc> alert)
			: base(message, alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class with the specified message
		/// and alert and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">
		/// The exception that is the cause of the current exception, or <c>null</c>.
		/// </param>
		/// <param name="alert">The alert related to this exception.</param>
		public Tls13ProtocolException(string message, Exception innerException, ouyxc<sbmcc> alert)
			: base(message, innerException, alert)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class with the
		/// specified message and a reference to the inner exception that is the
		/// cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">
		/// The exception that is the cause of the current exception, or <c>null</c>.
		/// </param>
		public Tls13ProtocolException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Tls13ProtocolException"/> class with the
		/// specified message, a specified status and a specified reference to the
		/// inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">
		/// The exception that is the cause of the current exception, or <c>null</c>.
		/// </param>
		/// <param name="status">
		/// The value indicating the general nature of the error.
		/// </param>
		public Tls13ProtocolException(string message, Exception innerException, 
			NetworkSessionExceptionStatus status)
			: base(message, innerException)
		{
			// The base constructor chained here takes only the message and inner exception, so the
			// status has to be stored in this body. It runs after the base constructors finish, so
			// it replaces any Status value they set. No other constructor in this class assigns
			// Status; they leave it as the base types set it. Instances that carry a status always
			// come from this overload, and this overload takes no alert, so those instances get no
			// alert from this class.
			Status = status;
		}
	}
}
