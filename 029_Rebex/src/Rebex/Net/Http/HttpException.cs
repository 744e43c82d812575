/*
 * Carries an HTTP failure as a network-session exception. Every constructor funnels into the
 * four-argument one, which stores the HTTP status in the exception's Data dictionary, keeps the
 * response in a field, and sets the base session status through a fixed mapping. The status
 * therefore travels with Data through serialization, while the response does not.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Status = global::Codes.Status;

namespace Rebex.Net.Http
{
    /// <summary>
    /// An HTTP-specific exception that extends <see cref="Rebex.Net.NetworkSessionException"/> with
    /// HTTP status information and the related response.
    /// </summary>
    [Serializable]
    internal class HttpException : Rebex.Net.NetworkSessionException
    {
        /// <summary>
        /// Key of the HTTP status in the exception data.
        /// </summary>
        internal const string HttpStatusKey = "HttpStatus";

        /// <summary>
        /// Excluded from serialization and never set by the serialization constructor, so a
        /// deserialized instance has a null response.
        /// </summary>
        [NonSerialized]
        private readonly HttpResponse response;

        /// <summary>
        /// Gets the HTTP-specific status of the exception.
        /// </summary>
        public HttpExceptionStatus HttpStatus
        {
            // A missing entry, or one not of this enum type, yields UnclassifiableError; for
            // example, a deserialized exception whose Data lacks the key reports
            // UnclassifiableError.
            get { return Data[HttpStatusKey] as HttpExceptionStatus? ?? HttpExceptionStatus.UnclassifiableError; }
            private set { Data[HttpStatusKey] = value; }
        }

        /// <summary>
        /// Gets the HTTP response related to the exception.
        /// </summary>
        public HttpResponse Response
        {
            get { return response; }
        }

        /// <summary>
        /// The shorter overloads pass null for whichever of the response and the inner exception is
        /// omitted.
        /// </summary>
        internal HttpException(string message, HttpExceptionStatus status)
            : this(message, status, null, null)
        {
        }

        internal HttpException(string message, HttpExceptionStatus status, HttpResponse response)
            : this(message, status, response, null)
        {
        }

        internal HttpException(string message, HttpExceptionStatus status, Exception innerException)
            : this(message, status, null, innerException)
        {
        }

        internal HttpException(string message, HttpExceptionStatus status, HttpResponse response, Exception innerException)
            : base(message, innerException)
        {
            this.HttpStatus = status;
            this.response = response;
            // Keeps the base session status consistent with the HTTP status, so code that reads
            // only the base status sees a matching category.
            Status = ToSessionStatus(status);
        }

        /// <summary>
        /// Only base state is restored here; HttpStatus is read back from Data, and Response stays
        /// null.
        /// </summary>
        public HttpException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static Rebex.Net.NetworkSessionExceptionStatus ToSessionStatus(HttpExceptionStatus status)
        {
            switch (status)
            {
                // Name-resolution and connect failures both become SocketError, so only HttpStatus
                // tells them apart.
                case HttpExceptionStatus.NameResolutionFailure:
                case HttpExceptionStatus.ConnectFailure:
                    return Rebex.Net.NetworkSessionExceptionStatus.SocketError;
                case HttpExceptionStatus.OperationAborted:
                    return Rebex.Net.NetworkSessionExceptionStatus.OperationAborted;
                case HttpExceptionStatus.ProtocolError:
                    return Rebex.Net.NetworkSessionExceptionStatus.ProtocolError;
                case HttpExceptionStatus.ConnectionClosed:
                    return Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed;
                case HttpExceptionStatus.ServerProtocolViolation:
                    return Rebex.Net.NetworkSessionExceptionStatus.ServerProtocolViolation;
                case HttpExceptionStatus.Timeout:
                    return Rebex.Net.NetworkSessionExceptionStatus.Timeout;
                // Any value not listed above maps to UnclassifiableError.
                case HttpExceptionStatus.UnclassifiableError:
                default:
                    return Rebex.Net.NetworkSessionExceptionStatus.UnclassifiableError;
            }
        }
    }
}
