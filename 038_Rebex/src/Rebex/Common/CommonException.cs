/*
 * An internal exception that carries a message and can wrap the exception that caused it.
 */
namespace Rebex.Common
{
    internal class CommonException : System.Exception
    {
        public CommonException(string message) : base(message)
        {
        }

        public CommonException(string message, System.Exception innerException) : base(message, innerException)
        {
        }
    }
}
