/*
 * Wraps an exception, keeping it as InnerException.
 */
namespace Rebex.Common
{
    class WrappedException:System.Exception
    {
        /// <summary>
        /// Reuses inner's message; a null inner throws NullReferenceException.
        /// </summary>
        public WrappedException(System.Exception inner) : this(inner.Message, inner)
        {
        }

        public WrappedException(string msg, System.Exception inner) : base(msg, inner)
        {
        }
    }
}
