/*
 * Wraps another exception in a new one that copies its message and keeps the original as the inner
 * exception.
 */
namespace Rebex.Common
{
    internal class WrappedException : System.Exception
    {
        /// <summary>
        /// Reading e.Message throws if e is null.
        /// </summary>
        public WrappedException(System.Exception e) :
            this(e.Message, e)
        {
        }

        public WrappedException(string message, System.Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
