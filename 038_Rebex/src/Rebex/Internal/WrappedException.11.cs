/*
 * Wraps an exception as its inner exception, with a message of its own or the wrapped one's.
 */
namespace Rebex.Internal
{
    internal class WrappedException : global::System.Exception
    {
        /// <summary>
        /// A null argument throws here, because its Message is read before the base constructor
        /// runs.
        /// </summary>
        public WrappedException(global::System.Exception innerException) : this(innerException.Message, innerException)
        {
        }

        public WrappedException(string message, global::System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
