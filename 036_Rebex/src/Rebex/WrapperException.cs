/*
 * Wraps another exception in an internal exception type, keeping the original as the inner
 * exception.
 */
namespace Rebex
{
	internal class WrapperException : System.Exception
	{
		/// <summary>
		/// Reuses the wrapped exception's message, so innerException must not be null.
		/// </summary>
		public WrapperException(System.Exception innerException) : this(innerException.Message, innerException)
		{		
		}

		public WrapperException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
