using System;
using System.Runtime.Serialization;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// The exception that is thrown when an HTTP error occurs.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	[Serializable]
#if !INCLUDE_OBF_HELP
	internal
#else
	public
#endif
class HttpException : NetworkSessionException
	{
		/// <summary>
		/// Describes the data element.
		/// </summary>
		internal const string PropHttpStatus = "HttpStatus";

		[NonSerialized]
		private readonly HttpResponse response;

		/// <summary>
		/// Gets the underlying exception status.
		/// </summary>
		/// <value>A HttpStatus indicating the exception status.</value>
		/// <remarks>
		/// <para>
		/// If an HTTP type error occurs, you can check the value of this property programmatically
		/// to determine the underlying cause of the exception.
		/// </para>
		/// </remarks>
		public HttpStatus HttpStatus
		{
			get
			{
				object value = Data[PropHttpStatus];
				return value is HttpStatus ? (HttpStatus)value : HttpStatus.UnclassifiableError;
			}
			private set
			{
				Data[PropHttpStatus] = value;
			}
		}

		public HttpResponse Response
		{
			get
			{
				return response;
			}
		}

		internal HttpException(string message, HttpStatus status)
			: this(message, status, null, null)
		{
		}
		
		internal HttpException(string message, HttpStatus status, HttpResponse response)
			: this(message, status, response, null)
		{	
		}

		internal HttpException(string message, HttpStatus status, Exception innerException) : this(message, status, null, innerException)
		{
		}

		internal HttpException(string message, HttpStatus status, HttpResponse response, Exception innerException) : base(message, innerException)
		{
			HttpStatus = status;
			this.response = response;

			Status = GetNetworkSessionExceptionStatus(status);
		}

		// maps HTTP specific exception status codes to more generic ones
		private static NetworkSessionExceptionStatus GetNetworkSessionExceptionStatus(HttpStatus status)
		{
			switch (status)
			{
				case HttpStatus.UnableToResolveHostname:
				case HttpStatus.UnableToConnect:
					return NetworkSessionExceptionStatus.SocketError;
				case HttpStatus.OperationWasCancelled:
					return NetworkSessionExceptionStatus.OperationAborted;
				case HttpStatus.RequestError:
					return NetworkSessionExceptionStatus.ProtocolError;
				case HttpStatus.ServerClosedConnection:
					return NetworkSessionExceptionStatus.ConnectionClosed;
				case HttpStatus.ProxyError:
					return NetworkSessionExceptionStatus.ServerProtocolViolation;
				case HttpStatus.OperationTimedOut:
					return NetworkSessionExceptionStatus.Timeout;
				case HttpStatus.UnclassifiableError:
					return NetworkSessionExceptionStatus.UnclassifiableError;
				default:
					return NetworkSessionExceptionStatus.UnclassifiableError;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HttpException"/> class
		/// from serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		public HttpException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
