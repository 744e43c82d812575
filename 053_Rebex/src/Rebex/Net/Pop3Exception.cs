using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Rebex.Net
{
	/// <summary>
	/// Exception that is thrown when POP3 error occurs.
	/// </summary>
	[Serializable]
	public class Pop3Exception : Exception
	{
		private Pop3ExceptionStatus _status;
		/// <summary>
		/// Gets the POP3 error status.
		/// </summary>
		public Pop3ExceptionStatus Status { get { return _status; } }

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class with serialized data.
		/// </summary>
		/// <param name="info">The SerializationInfo object that holds the serialized object data.</param>
		/// <param name="context">The StreamingContext object that contains contextual information about the source or destination.</param>
		protected Pop3Exception(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			if (info == null)
				throw new ArgumentNullException("info");
			// The key "status" must match the one written in GetObjectData, or deserialization
			// fails.
			_status = (Pop3ExceptionStatus)info.GetValue("status", typeof(Pop3ExceptionStatus));
		}

		/// <summary>
		/// Provides information about the exception to a SerializationInfo.
		/// </summary>
		/// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The StreamingContext that represents the contextual information about the source or destination.</param>
		/// <exception cref="System.ArgumentNullException">info is null.</exception>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");
			// Base data is written first so Message, InnerException and the rest survive the round
			// trip alongside the status.
			base.GetObjectData(info, context);
			info.AddValue("status", _status);
		}

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class,
		/// </summary>
		public Pop3Exception()
			: this("Unclassifiable POP3 error.", null, Pop3ExceptionStatus.UnclassifiableError)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class,
		/// </summary>
		/// <param name="message">Message of the exception.</param>
		public Pop3Exception(string message)
			: this(message, null, Pop3ExceptionStatus.UnclassifiableError)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class,
		/// </summary>
		/// <param name="message">Message of the exception.</param>
		/// <param name="status">POP3 status of the exception.</param>
		public Pop3Exception(string message, Pop3ExceptionStatus status)
			: this(message, null, status)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class,
		/// cloning another Pop3Exception class instance.
		/// </summary>
		/// <param name="e">The Pop3Exception class instance to clone.</param>
		internal Pop3Exception(Pop3Exception e)
			: base(e.Message, e)
		{
			// The original exception becomes the inner exception, so its stack trace is kept while
			// the status is copied unchanged.
			_status = e.Status;
		}

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class.
		/// </summary>
		/// <param name="message">Message of the exception.</param>
		/// <param name="innerException">Inner exception of the exception.</param>
		public Pop3Exception(string message, Exception innerException)
			: this(message, innerException, Pop3ExceptionStatus.UnclassifiableError)
		{
		}

		/// <summary>
		/// Initializes a new instance of the Pop3Exception class.
		/// </summary>
		/// <param name="message">Message of the exception.</param>
		/// <param name="innerException">Inner exception of the exception.</param>
		/// <param name="status">POP3 status of the exception.</param>
		public Pop3Exception(string message, Exception innerException, Pop3ExceptionStatus status)
			: base(message, innerException)
		{
			// All public constructors funnel here; those without a status default to
			// UnclassifiableError.
			_status = status;
		}


		/// <summary>
		/// Initializes a new instance of Pop3Exception class from SocketException.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "We know for sure socketException is never null.")]
		internal Pop3Exception(SocketException socketException, Pop3ExceptionStatus status)
			: this(socketException.Message, socketException, status)
		{
		}
	}
}
