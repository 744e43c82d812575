/*
 * Signals an HTTP failure, carrying an HTTP status and optionally the response involved. Every
 * constructor chains to the four-argument one, which records the status in the exception's Data
 * dictionary, keeps the response in a field, and derives the base session status through
 * MapStatus.
 */
namespace Rebex.Net.Core {
	using System;
	using System.Runtime.Serialization;
	using Rebex.Net;

	[Serializable]
	internal class HttpException : NetworkSessionException {
		public HttpStatus ErrorStatus {
			// Falls back to UnknownError when the Data entry is missing or is not an HttpStatus.
			get => this.Data[HttpStatusKey] is HttpStatus status ? status : HttpStatus.UnknownError;
			private set => this.Data[HttpStatusKey] = value;
		}

		public HttpResponse Response => this._response;

		internal HttpException(string message, HttpStatus status) : this(message, status, null, null) {
		}

		internal HttpException(string message, HttpStatus status, HttpResponse response) : this(message, status, response, null) {
		}

		internal HttpException(string message, HttpStatus status, Exception innerException) : this(message, status, null, innerException) {
		}

		internal HttpException(string message, HttpStatus status, HttpResponse response, Exception innerException) : base(message, innerException) {
			this.ErrorStatus = status;
			this._response = response;
			this.Status = MapStatus(status);
		}

		/// <summary>
		/// Collapses HTTP statuses into the session categories; ConnectFailure and
		/// NameResolutionFailure both become SocketError, and any status not listed falls into
		/// UnclassifiableError like UnknownError.
		/// </summary>
		private static NetworkSessionExceptionStatus MapStatus(HttpStatus status) {
			switch (status) {
				case HttpStatus.ConnectFailure:
				case HttpStatus.NameResolutionFailure:
					return NetworkSessionExceptionStatus.SocketError;
				case HttpStatus.RequestCanceled:
					return NetworkSessionExceptionStatus.OperationAborted;
				case HttpStatus.ProtocolError:
					return NetworkSessionExceptionStatus.ProtocolError;
				case HttpStatus.ConnectionClosed:
					return NetworkSessionExceptionStatus.ConnectionClosed;
				case HttpStatus.ServerProtocolViolation:
					return NetworkSessionExceptionStatus.ServerProtocolViolation;
				case HttpStatus.Timeout:
					return NetworkSessionExceptionStatus.Timeout;
				case HttpStatus.UnknownError:
					return NetworkSessionExceptionStatus.UnclassifiableError;
				default:
					return NetworkSessionExceptionStatus.UnclassifiableError;
			}
		}

		public HttpException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		internal const string HttpStatusKey = "HttpStatus";

		/// <summary>
		/// Not serialized, so Response is null on an instance built by the serialization
		/// constructor.
		/// </summary>
		[NonSerialized]
		private readonly HttpResponse _response;
	}
}
