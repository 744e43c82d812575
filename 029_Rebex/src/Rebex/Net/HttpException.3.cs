/*
 * Wraps an HTTP failure as a network session exception that carries an HTTP-specific status and,
 * optionally, the response that caused it. The HTTP status is kept in the exception's Data
 * dictionary rather than in a field, so it travels with serialization, while the response is held
 * only in memory. Every constructor funnels into the four-argument one, which records the HTTP
 * status and maps it to the coarser session status.
 */
namespace Rebex.Net
{
    [System.Serializable]
    internal class HttpException : Rebex.Net.NetworkSessionException
    {
        internal const string HttpStatusKey = "HttpStatus";

        /// <summary>
        /// Excluded from serialization, so a deserialized exception reports a null Response.
        /// </summary>
        [System.NonSerialized]
        private readonly HttpResponse response;

        public HttpExceptionStatus HttpStatus
        {
            get
            {
                // A missing entry, or a value of another type, yields UnknownError instead of
                // throwing a cast exception.
                object value = Data[HttpStatusKey];
                return value is HttpExceptionStatus ? (HttpExceptionStatus) value : HttpExceptionStatus.UnknownError;
            }
            private set { Data[HttpStatusKey] = value; }
        }

        public HttpResponse Response
        {
            get { return response; }
        }

        internal HttpException(string message, HttpExceptionStatus status) : this(message, status, null, null)
        {
        }

        internal HttpException(string message, HttpExceptionStatus status, HttpResponse response) : this(message, status, response, null)
        {
        }

        internal HttpException(string message, HttpExceptionStatus status, System.Exception innerException) : this(message, status, null, innerException)
        {
        }

        internal HttpException(string message, HttpExceptionStatus status, HttpResponse response, System.Exception innerException) : base(message, innerException)
        {
            HttpStatus = status;
            this.response = response;
            // Runs after HttpStatus is stored, so the base status is always derived from the same
            // value the property reports.
            Status = ToSessionStatus(status);
        }

        /// <summary>
        /// Several HTTP statuses collapse into one session status: both ConnectFailure and
        /// NameResolutionFailure become SocketError, and any value not listed falls to
        /// UnclassifiableError.
        /// </summary>
        private static Rebex.Net.NetworkSessionExceptionStatus ToSessionStatus(HttpExceptionStatus status)
        {
            HttpExceptionStatus e = status;

            switch (e)
            {
                case HttpExceptionStatus.ConnectFailure:
                case HttpExceptionStatus.NameResolutionFailure:
                    return Rebex.Net.NetworkSessionExceptionStatus.SocketError;

                case HttpExceptionStatus.RequestCanceled:
                    return Rebex.Net.NetworkSessionExceptionStatus.OperationAborted;

                case HttpExceptionStatus.ProtocolError:
                    return Rebex.Net.NetworkSessionExceptionStatus.ProtocolError;

                case HttpExceptionStatus.ConnectionClosed:
                    return Rebex.Net.NetworkSessionExceptionStatus.ConnectionClosed;

                case HttpExceptionStatus.ServerProtocolViolation:
                    return Rebex.Net.NetworkSessionExceptionStatus.ServerProtocolViolation;

                case HttpExceptionStatus.Timeout:
                    return Rebex.Net.NetworkSessionExceptionStatus.Timeout;

                case HttpExceptionStatus.UnknownError:
                default:
                    return Rebex.Net.NetworkSessionExceptionStatus.UnclassifiableError;
            }
        }

        /// <summary>
        /// HttpStatus is read back from Data, so it depends on the base constructor restoring that
        /// dictionary; the response is not restored.
        /// </summary>
        public HttpException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
