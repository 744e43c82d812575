/*
 * Wraps another exception as a TCP exception, reusing its message when no separate message is
 * given.
 */
namespace Common.Net.Tcp
{
    internal class TcpException : System.Exception
    {
        /// <summary>
        /// A null innerException throws NullReferenceException here, because its Message is read
        /// before chaining.
        /// </summary>
        public TcpException(System.Exception innerException) : this(innerException.Message, innerException)
        {
        }

        public TcpException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
