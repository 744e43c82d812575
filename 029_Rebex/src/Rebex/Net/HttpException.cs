/*
 * Represents an HTTP or proxy failure. Status and ErrorCode are kept in the inherited
 * Exception.Data dictionary rather than in fields. Setting Status also derives the inherited
 * ErrorKind through ApplyStatus, so every constructor assigns Status through its setter. The
 * SocketException constructors take the message from SocketExceptionWrapper, choose a status from
 * the socket error code, and keep that code as ErrorCode.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using Rebex;

#pragma warning disable 1591

namespace Rebex.Net
{
	/// <include file='Doc/Http/HttpException.xml' path='//Type[@name="HttpException"]/*' />
	public class HttpException : CommunicationException
	{
		/// <summary>
		/// Keys into Data. The status key's text differs from the property name, so code reading
		/// Data directly must use this exact string.
		/// </summary>
		const string StatusKey = "ProxyStatus";
		const string ErrorCodeKey = "ErrorCode";

		/// <include file='Doc/Http/HttpException.xml' path='//Type[@name="HttpException"]/Property[@name="Status"]/*' />
		public HttpStatus Status
		{
			get
			{
				// If the entry is missing or holds another type, the getter falls back to
				// UnclassifiableError; ErrorCode falls back to 0 the same way.
				object o = this.Data[StatusKey];
				if (o is HttpStatus) return (HttpStatus)o;
				return HttpStatus.UnclassifiableError;
			}
			set
			{
				Data[StatusKey] = value;
				// ApplyStatus reads Status back through the getter, so the Data write must come
				// first.
				ApplyStatus();
			}
		}

		/// <include file='Doc/Http/HttpException.xml' path='//Type[@name="HttpException"]/Property[@name="ErrorCode"]/*' />
		public int ErrorCode
		{
			get
			{
				object o = this.Data[ErrorCodeKey];
				if (o is int) return (int)o;
				return 0;
			}
			set
			{
				Data[ErrorCodeKey] = value;
			}
		}

		#region Constructors

		internal HttpException(string message, HttpStatus status, int errorCode, Exception inner)
			: base(message, inner)
		{
			Status = status;
			ErrorCode = errorCode;
		}

		internal HttpException(string message, HttpStatus status, int errorCode)
			: base(message)
		{
			Status = status;
			ErrorCode = errorCode;
		}

		/// <include file='Doc/Http/HttpException.xml' path='//Type[@name="HttpException"]/Method[@name="ctor(String,HttpStatus)"]/*' />
		public HttpException(string message, HttpStatus status)
			: base(message)
		{
			Status = status;
		}

		/// <include file='Doc/Http/HttpException.xml' path='//Type[@name="HttpException"]/Method[@name="ctor(String,HttpStatus,Exception)"]/*' />
		public HttpException(string message, HttpStatus status, Exception innerException)
			: base(message, innerException)
		{
			Status = status;
		}

		/// <include file='Doc/Http/HttpException.xml' path='//Type[@name="HttpException"]/Method[@name="ctor(SocketException)"]/*' />
		public HttpException(SocketException e)
			: this(SocketExceptionWrapper.GetFriendlyMessage(e), GetStatus(e), e)
		{
			// This runs after the chained constructor. For example, socket code 10061 gives Status
			// ConnectFailure, ErrorKind ConnectFailure and ErrorCode 10061.
			ErrorCode = SocketExceptionWrapper.GetErrorCode(e);
		}

		/// <summary>
		/// Lets the caller choose the status instead of GetStatus, but still records the socket's
		/// own error code.
		/// </summary>
		internal HttpException(SocketException e, HttpStatus status)
			: this(SocketExceptionWrapper.GetFriendlyMessage(e), status, e)
		{
			ErrorCode = SocketExceptionWrapper.GetErrorCode(e);
		}

		/// <summary>
		/// Any code not listed here becomes SocketError, which ApplyStatus then maps to the
		/// SocketError kind.
		/// </summary>
		static HttpStatus GetStatus(SocketException e)
		{
			switch (SocketExceptionWrapper.GetErrorCode(e))
			{
				case 10053: // WSAECONNABORTED
					return HttpStatus.ConnectionLost;
				case 10051: // WSAENETUNREACH
				case 10060: // WSAETIMEDOUT
				case 10061: // WSAECONNREFUSED
				case 10064: // WSAEHOSTDOWN
				case 10065: // WSAEHOSTUNREACH
					return HttpStatus.ConnectFailure;
				case 10057: // WSAENOTCONN
					return HttpStatus.NotConnected;
				default:
					return HttpStatus.SocketError;
			}
		}

		/// <summary>
		/// Get the result of <see cref="SocketExceptionWrapper.GetFriendlyMessage"/>.
		/// </summary>
		public static string GetFriendlyMessage(SocketException e)
		{
			return SocketExceptionWrapper.GetFriendlyMessage(e);
		}

		#endregion Constructors


		/// <summary>
		/// Collapses many statuses into fewer CommunicationErrorKind values, e.g. NotConnected and
		/// ConnectFailure both give ConnectFailure. Statuses not listed fall to Unclassified.
		/// </summary>
		void ApplyStatus()
		{
			CommunicationErrorKind kind;
			HttpStatus status = this.Status;
			switch (status)
			{
				case HttpStatus.ConnectFailure:
				case HttpStatus.NotConnected:
					kind = CommunicationErrorKind.ConnectFailure;
					break;
				case HttpStatus.ConnectionLost:
					kind = CommunicationErrorKind.ConnectionLost;
					break;
				case HttpStatus.SocketError:
					kind = CommunicationErrorKind.SocketError;
					break;
				case HttpStatus.NameResolutionFailed:
				case HttpStatus.ProxyNameResolutionFailed:
					kind = CommunicationErrorKind.NameResolutionFailure;
					break;
				case HttpStatus.ProtocolError:
					kind = CommunicationErrorKind.ProtocolError;
					break;
				case HttpStatus.ProtocolViolation:
				case HttpStatus.ServerProtocolViolation:
					kind = CommunicationErrorKind.ProtocolViolation;
					break;
				case HttpStatus.UnclassifiableError:
					kind = CommunicationErrorKind.Unclassified;
					break;
				case HttpStatus.Timeout:
					kind = CommunicationErrorKind.Timeout;
					break;
				case HttpStatus.OperationAborted:
					kind = CommunicationErrorKind.OperationAborted;
					break;
				default:
					kind = CommunicationErrorKind.Unclassified;
					break;
			}
			ErrorKind = kind;
		}
	}
}
