/*
 * Wraps an exception as a distinct type, keeping the original as InnerException.
 */
namespace Rebex.Common
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Copies the inner exception's message; a null inner fails here with
        /// NullReferenceException.
        /// </summary>
        public WrappedException(System.Exception inner) : this(inner.Message, inner)
        {
        }
        public WrappedException(string message, System.Exception inner) : base(message, inner)
        {
        }
    }
}
