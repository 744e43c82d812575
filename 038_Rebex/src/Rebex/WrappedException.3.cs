/*
 * Wraps another exception as its inner exception, copying its message unless one is given.
 */
namespace Rebex
{
	internal class WrappedException : System.Exception
	{
		/// <summary>
		/// innerException must not be null, because its Message is read first.
		/// </summary>
		public WrappedException(System.Exception innerException)
		:this(innerException.Message, innerException)
		{}
		
		public WrappedException(string message, System.Exception innerException)
		:base(message, innerException)
		{}
		
	}
}
