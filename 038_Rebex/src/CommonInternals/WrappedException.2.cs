/*
 * Wraps another exception, keeping it as the inner exception.
 */
namespace CommonInternals
{
	internal class WrappedException : System.Exception
	{
		/// <summary>
		/// Reads inner.Message, so a null inner throws here.
		/// </summary>
		public WrappedException(System.Exception inner) : this(inner.Message, inner) 
		{
		}
			
		public WrappedException(string message, System.Exception inner) : base(message, inner) 
		{
		}
	}
}
