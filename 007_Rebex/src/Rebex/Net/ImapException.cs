using System;
using System.Runtime.Serialization;

namespace Rebex.Net
{
	/// <summary>
	/// Exception class for IMAP4rev1 operations.
	/// </summary>
	[Serializable]
	public class ImapException : Exception
	{
		private ImapExceptionStatus _status;
		private ImapResponse _response;

		/// <summary>
		/// Error status for this exception.
		/// </summary>
		/// <remarks>
		/// Use this property to determine the precise cause of the exception.
		/// </remarks>
		public ImapExceptionStatus Status
		{
			get { return _status; }
		}

		/// <summary>
		/// Server response which caused the exception.
		/// </summary>
		public ImapResponse Response
		{
			get { return _response; }
		}

		#region Construtors

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
		protected ImapException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Null info is rejected before any field is read, so the serialization key lookups
			// below never run against null.
			if (info == null)
				throw new ArgumentNullException("info");

			// The keys "status" and "response" must match those written in GetObjectData, or
			// deserialization throws.
			_status = (ImapExceptionStatus)info.GetValue("status", typeof(ImapExceptionStatus));
			_response = (ImapResponse)info.GetValue("response", typeof(ImapResponse));
		}

		/// <summary>
		/// Sets the <see cref="SerializationInfo"/> with information about the exception.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
				throw new ArgumentNullException("info");

			// Base data is written first so message and inner exception round-trip with the two
			// extra values.
			base.GetObjectData(info, context);
			info.AddValue("status", _status);
			info.AddValue("response", _response);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class.
		/// </summary>
		public ImapException()
			: this("Unclassifiable IMAP error.", null, ImapExceptionStatus.UnclassifiableError)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public ImapException(string message)
			: this(message, null, ImapExceptionStatus.UnclassifiableError)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with a specified error message and status.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="status">The status of this exception.</param>
		public ImapException(string message, ImapExceptionStatus status)
			: this(message, null, status)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with another ImapException.
		/// </summary>
		/// <param name="e">Exception to be coppied from.</param>
		internal ImapException(ImapException e)
			: base(e.Message, e)
		{
			// Status and response are copied so the wrapper reports the same cause; the original
			// becomes the inner exception.
			this._status = e._status;
			this._response = e._response;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The inner exception.</param>
		public ImapException(string message, Exception innerException)
			: this(message, innerException, ImapExceptionStatus.UnclassifiableError)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with a specified error message and status
		/// and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The inner exception.</param>
		/// <param name="status">The status of this exception.</param>
		public ImapException(string message, Exception innerException, ImapExceptionStatus status)
			: base(message, innerException)
		{
			// The response stays null here; only the response constructor sets it.
			this._status = status;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ImapException"/> class with a specified response sent by server.
		/// </summary>
		/// <param name="response">The response sent by server.</param>
		public ImapException(ImapResponse response)
			: base((response == null) ? "" :
			(response.Description.Trim(new char[] { ' ', '.' }) + " (" + response.Code + ").")
			)
		{
			// The empty message above is only a placeholder for the base call; a null response
			// still throws.
			if (response == null)
				throw new ArgumentNullException("response");

			_response = response;
			// Every server-response exception is classed as a protocol error.
			_status = ImapExceptionStatus.ProtocolError;
		}

		/// <summary>
		/// The message comes from the socket error text and the socket exception is kept as the
		/// inner exception.
		/// </summary>
		internal ImapException(System.Net.Sockets.SocketException e, ImapExceptionStatus status)
			: this(e.Message, (Exception)e, status)
		{
		}

		#endregion Constructors
	}
}
