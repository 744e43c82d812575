/*
 * Internal exception that wraps another exception, copying the inner message unless one is
 * supplied.
 */
namespace Rebex.Common
{
    internal class InvalidDataException : System.Exception
    {
        /// <summary>
        /// Inner must be non-null, because its Message is read before chaining.
        /// </summary>
        public InvalidDataException(System.Exception inner) : this(inner.Message, inner)
        {
        }

        public InvalidDataException(string message, System.Exception inner) : base(message, inner)
        {
        }
    }
}
